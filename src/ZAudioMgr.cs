/*
 * Owns one AudioSource, added on Awake, through which PlaySFX plays each clip as a one-shot.
 */
using UnityEngine;

public class ZAudioMgr : ZSingleton<ZAudioMgr>
{
    AudioSource m_audioSource;

    void Awake()
    {
        m_audioSource = gameObject.AddComponent<AudioSource>();
    }

    public void PlaySFX(AudioClip p_clip)
    {
        m_audioSource.PlayOneShot(p_clip);
    }
}
