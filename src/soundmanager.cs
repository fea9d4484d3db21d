/*
 * Plays every effect through the one shared AudioSource by swapping its clip, so starting a sound
 * restarts the source and cuts off the one already playing.
 */
using UnityEngine;
public class soundmanager : MonoBehaviour
{
    public AudioSource colliderSound;
    public AudioClip colliderClip;
    public AudioClip gameovered;
    public AudioClip buttonsound;

    public void PlayColliderSound()
    {
        colliderSound.clip = colliderClip;
        colliderSound.Play();
    }

    public void gameover()
    {
        colliderSound.clip = gameovered;
        colliderSound.Play();
    }

    public void button()
    {
        colliderSound.clip = buttonsound;
        colliderSound.Play();
    }
}
