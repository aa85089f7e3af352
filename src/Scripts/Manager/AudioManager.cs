using UnityEngine;

namespace Scripts.Manager
{
    /// <summary>
    /// Plays the sound effects and applies the player's mute flags to the BGM and SE sources.
    /// </summary>
    public class AudioManager : MonoBehaviour
    {
        public static string selectOKSE = "Sound/select_ok";
        public static string selectNOSE = "Sound/select_no";

        public AudioSource bgmSource;
        public AudioSource seSource;

        void Awake()
        {
            RefManager.audioManager = this;
            bgmSource = gameObject.AddComponent<AudioSource>();
            seSource = gameObject.AddComponent<AudioSource>();
            ReCheckMute();
        }

        public void ReCheckMute()
        {
            bgmSource.mute = RefManager.player.bgmMute;
            seSource.mute = RefManager.player.seMute;
        }

        public void PlaySEAudio(string se)
        {
            seSource.PlayOneShot(Resources.Load<AudioClip>(se));
        }
    }
}
