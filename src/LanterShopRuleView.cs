/*
 * Returns the rule scroll view to its start, then toggles its object off and on to redraw it.
 */
using UnityEngine;

public class LanterShopRuleView : MonoBehaviour
{
    [SerializeField]
    protected UIScrollView scrollView;

	void Start () {
		
	}

    public void RefreshShow()
    {
        scrollView.ResetPosition();
        scrollView.gameObject.SetActive(false);
        scrollView.gameObject.SetActive(true);
    }
}
