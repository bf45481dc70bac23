using UnityEngine;

/// <summary>
/// Keeps the Stick round: the sound flag, whether a stick may grow, the score and the record. It is
/// kept from the title into Game together with the SoundManager on its object.
/// </summary>
public class GameManager : Singleton<GameManager> {
	public bool soundOn = true;
	public bool isGrowable = false;
	public bool isGameOver = false;
	public int score;
	public int record;
	public bool isNewRecord;

	void Start()
	{
		DontDestroyOnLoad(gameObject);
	}

	public void NewRound()
	{
		score = 0;
		isGameOver = false;
		isGrowable = true;
	}

	public void Score()
	{
		score++;
	}

	public void GameOver()
	{
		isGameOver = true;
		// Only a higher score replaces the stored record; the round's score goes to the pet as coins.
		record = PlayerPrefs.GetInt("stickRecord", 0);
		isNewRecord = score > record;
		if (isNewRecord)
		{
			record = score;
			PlayerPrefs.SetInt("stickRecord", record);
		}
		GameData.instance.AddCoins(score);
	}
}
