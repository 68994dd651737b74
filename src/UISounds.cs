/*
 * Plays the named clip from Sounds under Resources through the last-awakened instance's
 * AudioSource; source must be assigned before PlaySound is called.
 */
using UnityEngine;

namespace Survival
{
    public class UISounds : MonoBehaviour
    {
        private static UISounds instance;

        public AudioSource source;

        private void Awake()
        {
            instance = this;
        }

        public static void PlaySound(string _name)
        {
            instance.source.PlayOneShot(Resources.Load<AudioClip>("Sounds/" + _name));
        }
    }
}
