using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The Stick mini-game from the pet's mini-games panel and back.
public class StickTests : Play
{
	// Mini-games, Stick, confirm, the title (with its commands), then play.
	void PlayStick(params string[] onTitle)
	{
		Born();
		Do("click miniGamesButton", "click StickButton", "click playMiniGameButton", "wait 0.1");
		Assert.Equal("Stick", SceneManager.GetActiveScene().name);
		Do(onTitle);
		Do("click playButton", "wait 0.1");
	}

	static AudioSource Sound => Singleton<SoundManager>.GetInstance().mySources;

	// The stick grows 1 unit a second and the next stand is 2 units away: 2 s scores, 1 s or 3 s falls.
	void Hold(float seconds) => Do("press", "wait " + seconds, "release", "wait 3");

	[Fact]
	public void ScoreThenFallPaysTheScoreToThePet()
	{
		PlayStick("click soundOnButton");
		Assert.Equal(0f, Sound.volume);
		int coins = GameData.instance.coins;
		Hold(2);
		Assert.Equal("1", TextOf("scoreText"));
		Assert.Equal("score", Sound.LastPlayed.name);
		Assert.False(Shown("gameOverPanel"));
		Hold(1);
		Assert.Equal("dead", Sound.LastPlayed.name);
		Assert.Equal(MiniGameLanguageManager.SCORE + " 1", TextOf("finalScoreText"));
		Do("click backToPetButton", "wait 0.1");
		Assert.Equal("Main", SceneManager.GetActiveScene().name);
		Assert.Equal(coins + 1, GameData.instance.coins);
	}

	[Fact]
	public void RecordIsKeptAcrossRounds()
	{
		PlayStick();
		Hold(2);
		Hold(2);
		Hold(3);
		Assert.True(Shown("newRecordText"));
		Assert.Equal(MiniGameLanguageManager.HIGH_SCORE + " 2", TextOf("recordText"));
		Do("click playAgainButton", "wait 0.1");
		Assert.False(Shown("gameOverPanel"));
		Hold(2);
		Hold(1);
		Assert.Equal(MiniGameLanguageManager.SCORE + " 1", TextOf("finalScoreText"));
		Assert.Equal(MiniGameLanguageManager.HIGH_SCORE + " 2", TextOf("recordText"));
		Assert.False(Shown("newRecordText"));
	}
}
