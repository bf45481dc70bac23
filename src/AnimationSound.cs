/*
 * Plays short sound effects: each public method sends one assigned clip to the AudioSource on the
 * same GameObject through PlayOneShot, so calls can overlap without cutting each other off.
 */
using UnityEngine;

public class AnimationSound : MonoBehaviour {

	private  AudioSource source;
	public AudioClip eatSound;
	public AudioClip screemSound;
	public AudioClip girlScreamSound;
	public AudioClip blinkSound;
	public AudioClip breathSound;
	public AudioClip bitSound;
	public AudioClip punchSound;
	public AudioClip negativeSound;

	/// <summary>
	/// Awake caches the AudioSource, so every Play method needs an AudioSource on this same object.
	/// </summary>
	void Awake () {
		source = gameObject.GetComponent<AudioSource>();
	}

	public void PlayBlinkSound () {
		source.PlayOneShot(blinkSound);
	}

	public void PlayBitSound () {
		source.PlayOneShot(bitSound);
	}

	public void PlayPunchSound () {
		source.PlayOneShot(punchSound);
	}

	public void PlayBreathSound () {
		source.PlayOneShot(breathSound);
	}
	
	public void PlayEatSound () {
		source.PlayOneShot(eatSound);
	}

	public void PlayScreemSound () {
		source.PlayOneShot(screemSound);
	}

	public void PlayFemaleScream () {
		source.PlayOneShot(girlScreamSound);
	}

	public void PlayNegativeSound () {
		source.PlayOneShot(negativeSound);
	
	}

}
