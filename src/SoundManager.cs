/*
 * Plays every game sound through one AudioSource, so starting any clip cuts off whatever was
 * playing. Setting the volume to 0 or 1 is the sound toggle, and the state is mirrored into
 * GameManager.soundOn.
 */
using UnityEngine;

public class SoundManager : Singleton<SoundManager> {
	public AudioClip clickSound;
	public AudioClip gameOverSound;
	public AudioClip fallSound;
	public AudioClip deadSound;
	public AudioClip scoreSound;
	public AudioClip growSound;
	public AudioClip landingSound;

	public AudioSource mySources;

	public void EnableSound()
	{
		MakeClickSound();
		mySources.volume = 1;
		Singleton<GameManager>.GetInstance().soundOn = true;
	}

	public void DisableSound()
	{
		// Sound is silenced by volume rather than by stopping, so play calls still run.
		mySources.volume = 0;
		Singleton<GameManager>.GetInstance().soundOn = false;
	}

	public void MakeClickSound()
	{
		mySources.clip = clickSound;
		MakeSound();
	}

	public void MakeGameOverSound()
	{
		mySources.clip = gameOverSound;
		MakeSound();
	}

	public void MakeFallSound()
	{
		mySources.clip = fallSound;
		MakeSound();
	}

	public void MakeDeadSound()
	{
		mySources.clip = deadSound;
		MakeSound();
	}

	public void MakeScoreSound()
	{
		mySources.clip = scoreSound;
		MakeSound();
	}

	public void MakeLandingSound()
	{
		mySources.clip = landingSound;
		MakeSound();
	}

	public void MakeGrowSound()
	{
		mySources.clip = growSound;
		// Looping keeps the grow sound going while the touch is held; StopGrowSound clears it so
		// that later one-shot clips don't repeat.
		mySources.loop = true;
		mySources.Play();
	}

	public void StopGrowSound()
	{
		StopSound();
		mySources.loop = false;
	}

	void MakeSound()
	{
		mySources.Play();
	}

	void StopSound()
	{
		mySources.Stop();
	}
}
