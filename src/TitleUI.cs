/*
 * Title screen: shows the sound button that matches GameManager.soundOn, wires both toggles to
 * SoundManager, and has the play button load the Game scene with growing enabled.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TitleUI : MonoBehaviour {
	public Button playButton;
	public Button soundOn;
	public Button soundOff;
	void Start()
	{
		soundOn.gameObject.SetActive(Singleton<GameManager>.GetInstance().soundOn);
		soundOff.gameObject.SetActive(!Singleton<GameManager>.GetInstance().soundOn);
		soundOn.onClick.AddListener(Singleton<SoundManager>.GetInstance().DisableSound);
		soundOff.onClick.AddListener(Singleton<SoundManager>.GetInstance().EnableSound);
		playButton.onClick.AddListener(PlayGame);
	}

	void PlayGame()
	{
		Singleton<SoundManager>.GetInstance().MakeClickSound();
		// Set before loading so that the first touch in Game can grow the stick.
		Singleton<GameManager>.GetInstance().isGrowable = true;
		SceneManager.LoadScene("Game");
	}
}
