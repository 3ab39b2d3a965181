/*
 * Publishes itself as the static instance on Awake, and moves the camera's local position back to
 * the serialized run position when asked.
 */
using UnityEngine;

public class CameraController : MonoBehaviour
{
    public static CameraController m_pIns = null;
    [SerializeField]
    private Vector3 runPosition = new Vector3(0, 3f, -6f);

    void Awake()
    {
        m_pIns = this;
    }

    //从角色界面回到跑酷的位置
    public void CharacterPanelRoleResetCamera()
    {
        transform.localPosition = runPosition;
    }
}
