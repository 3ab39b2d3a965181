/*
 * Plays one named sound from a Sound folder under Resources on its own AudioSource. A new call
 * replaces any clip still playing and returns the loaded clip.
 */
using UnityEngine;

public class SoundController : MonoBehaviour
{
    public static SoundController m_pIns = null;
    private AudioSource audioSource;

    void Awake()
    {
        m_pIns = this;
        audioSource = gameObject.AddComponent<AudioSource>();
    }

    public AudioClip PlaySoundByName(string _name, bool _loop = false)
    {
        AudioClip clip = Resources.Load<AudioClip>("Sound/" + _name);
        audioSource.clip = clip;
        audioSource.loop = _loop;
        audioSource.Play();
        return clip;
    }
}
