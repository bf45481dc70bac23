/*
 * Turns the first touch into stick growth while the game is not over and GameManager allows
 * growing. A touch that begins starts the looping grow sound and stick.ToScale once, and sets
 * isClicked so that only its release stops them.
 */
using UnityEngine;

public class OnClick : MonoBehaviour {
	public StickController stick;
	public Rotator rotator;
	public PlayerController player;
	Transform nextStand;
	bool isClicked = false;

	void Update () {
		if (!Singleton<GameManager>.GetInstance().isGameOver)
		{
			if (Singleton<GameManager>.GetInstance().isGrowable)
			{
				if (Input.touchCount > 0)
				{
					// Only the first touch is read, and other fingers are ignored.
					Touch touch = Input.touches[0];
					if (touch.phase == TouchPhase.Began)
					{
						if (isClicked == false)
						{
							isClicked = true;
							Singleton<SoundManager>.GetInstance().MakeGrowSound();
							stick.ToScale();
						}
					}
					if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
					{
						// Only a release (or a cancel) that follows a started grow stops the stick and tips it.
						if (isClicked)
						{
							isClicked = false;
							Singleton<SoundManager>.GetInstance().StopGrowSound();
							stick.StopScale();
						}
					}
				}
			}
		} 		
	}
}
