using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Shows the score during the round, and at its end the game-over panel with the score and the
/// record in the player's language.
/// </summary>
public class GameUI : MonoBehaviour {
	public Text scoreText;
	public GameObject gameOverPanel;
	public Text gameOverText;
	public Text finalScoreText;
	public Text recordText;
	public Text newRecordText;

	GameManager gameManager;

	void Start()
	{
		// The GameManager outlives this scene, so every load of Game, play again included, starts a
		// fresh round.
		gameManager = Singleton<GameManager>.GetInstance();
		gameManager.NewRound();
	}

	void Update()
	{
		scoreText.text = gameManager.score.ToString();
	}

	public void GameOver()
	{
		gameOverText.text = MiniGameLanguageManager.GAMEOVER;
		finalScoreText.text = MiniGameLanguageManager.SCORE + " " + gameManager.score;
		recordText.text = MiniGameLanguageManager.HIGH_SCORE + " " + gameManager.record;
		newRecordText.text = MiniGameLanguageManager.NEW_HIGH_SCORE;
		newRecordText.gameObject.SetActive(gameManager.isNewRecord);
		gameOverPanel.SetActive(true);
	}

	public void PlayAgain()
	{
		Util.ReloadCurrentLevel();
	}

	public void BackToPet()
	{
		SceneManager.LoadScene("Main");
	}
}
