/*
 * Plays one-shot sounds on soundSource and a looping clip with a delayed start on loopSource,
 * whose pitch and volume can then be changed. Instance holds the last SoundPlayer whose Awake ran
 * and is null until one has.
 */
using UnityEngine;

public class SoundPlayer : MonoBehaviour {

    public static SoundPlayer Instance;

    public AudioSource soundSource;
    public AudioSource loopSource;

    void Awake() {
        Instance = this;
    }

    public void PlaySound(AudioClip clip) {
        soundSource.PlayOneShot(clip);
    }

    public void PlayLoopSound(AudioClip clip, float delay) {
        loopSource.clip = clip;
        loopSource.loop = true;
        loopSource.PlayDelayed(delay);
    }

    public void StopLoopSound() {
        loopSource.Stop();
    }

    public void SetLoopPitch(float pitch) {
        loopSource.pitch = pitch;
    }

    public void SetLoopVolume(float volume) {
        loopSource.volume = volume;
    }
}
