/*
 * Publishes itself on Awake. ForceClick moves the guide finger to a local position, shows it, and
 * logs the animation name with the position.
 */
using UnityEngine;

public class DialogManager : MonoBehaviour
{
    public static DialogManager m_pIns = null;
    public GameObject Finger;       //引导的手指

    void Awake()
    {
        m_pIns = this;
    }

    //手指点在那里
    public void ForceClick(Vector3 _pos, string _animName)
    {
        Finger.transform.localPosition = _pos;
        Finger.SetActive(true);
        Debug.Log("ForceClick " + _animName + " at " + _pos);
    }
}
