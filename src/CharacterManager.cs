/*
 * Publishes itself on Awake and holds the serialized role models, indexed from zero; HideAll
 * switches every model off. In the scene that Scene builds, index 0 is Role1.
 */
using UnityEngine;

public class CharacterManager : MonoBehaviour
{
    public static CharacterManager m_pIns = null;
    [SerializeField]
    private GameObject[] roleModels;

    void Awake()
    {
        m_pIns = this;
    }

    public GameObject this[int _index]
    {
        get
        {
            return roleModels[_index];
        }
    }

    public void HideAll()
    {
        foreach (GameObject model in roleModels)
        {
            model.SetActive(false);
        }
    }
}
