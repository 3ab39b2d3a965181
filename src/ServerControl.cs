/*
 * Reads project data at call time, so each check logs the current version, channel and URL.
 */
using UnityEngine;

public class ServerControl : MonoBehaviour
{
    public static ServerControl m_pIns = null;

    void Awake()
    {
        m_pIns = this;
    }

    //版本服务器不在这里，只记下要问的版本
    public void ReCheckVersion()
    {
        ProjectDataManager data = Singleton<ProjectDataManager>.Instance;
        Debug.Log("ReCheckVersion " + data.VersionName + " channel " + data.ChannelID + " url " + data.URL);
    }
}
