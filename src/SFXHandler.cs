/*
 * Plays its clip once through the shared ZAudioMgr's audio source.
 */
using UnityEngine;

public class SFXHandler : MonoBehaviour
{
    public AudioClip m_audioClip;

    public void PlaySFX()
    {
        ZSingleton<ZAudioMgr>.Instance.PlaySFX(m_audioClip);
    }
}
