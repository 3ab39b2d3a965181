/*
 * Background music on its own AudioSource. It stops the current track, then loads the named one
 * from Sound and loops it.
 */
using UnityEngine;

//背景音乐
public class SoundPlayerController : MonoBehaviour
{
    public static SoundPlayerController m_pIns = null;
    private AudioSource audioSource;

    void Awake()
    {
        m_pIns = this;
        audioSource = gameObject.AddComponent<AudioSource>();
    }

    //换成名为_type的音乐，空则停止
    public void FadeSoundByType(string _type)
    {
        audioSource.Stop();
        if (!string.IsNullOrEmpty(_type))
        {
            audioSource.clip = Resources.Load<AudioClip>("Sound/" + _type);
            audioSource.loop = true;
            audioSource.Play();
        }
    }
}
