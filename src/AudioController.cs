/*
 * Plays clips through one AudioSource: Awake publishes the instance in the static Instance, and
 * the parameterless PlayAudio plays the first clip of Clip.
 */
using UnityEngine;

public class AudioController : MonoBehaviour
{
    public static AudioController Instance;
    public AudioSource audio;
    public AudioClip[] Clip;

    private void Awake()
    {
        Instance = this;
    }

    public void PlayAudio(AudioClip clip)
    {
        audio.PlayOneShot(clip);
    }

    // The button click
    public void PlayAudio()
    {
        PlayAudio(Clip[0]);
    }
}
