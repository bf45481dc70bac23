/*
 * Plays the pet's first start, its ageing over time, and saving and resuming. Each test begins
 * either from a fresh start or from a born pet. It then moves time forward with waits and checks
 * the pet state, the HUD text and the scheduled notifications.
 */
using System;
using Area730.Notifications;
using Host;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// First start, living, save and resume.
public class StartTests : Play
{
	[Fact]
	public void FirstStartInvokesThePet()
	{
		Start();
		Assert.True(Shown("startGamePanel"));
		Assert.False(GameObject.Find("foodButton").GetComponent<Button>().interactable);

		// After 2.5 seconds the start panel is gone and the birth sprite and an interstitial are
		// shown; two more seconds end the birth with 1000 coins and an infancy body.
		Do("click invokeButton", "wait 2.5");
		Assert.False(Shown("startGamePanel"));
		Assert.True(Shown("bornSprite"));
		Assert.True(GameObject.Find("Interstitial").GetComponent<AdMobBanner>().IsShown);

		Do("wait 2");
		Assert.False(Shown("bornSprite"));
		Assert.Equal(Pet.enState.idle, Pet.state);
		Assert.False(GameData.instance.isFirstTime);
		Assert.Equal(1000, GameData.instance.coins);
		Assert.True(GameObject.Find("foodButton").GetComponent<Button>().interactable);
		Assert.NotNull(GameObject.Find("Infancy(Clone)"));
	}

	[Fact]
	public void LivingMovesTheBarsShownOnTheHud()
	{
		Born();
		int hunger = Pet.hungerBar, energy = Pet.energyBar;
		// 251 seconds lower hunger and energy by exactly one each, and the HUD percentages follow
		// them.
		Do("wait 251");
		Assert.Equal(hunger - 1, Pet.hungerBar);
		Assert.Equal(energy - 1, Pet.energyBar);
		Assert.Equal(Pet.hungerBar + "%", TextOf("hungerPercent"));
		Assert.Equal(Pet.energyBar + "%", TextOf("energyPercent"));
	}

	[Fact]
	public void AnAngryPetEatsAFollower()
	{
		Born();
		(Pet.hungerBar, Pet.energyBar, Pet.healthBar, Pet.happinessBar) = (0, 10, 10, 0);
		// With these bars the pet turns angry within 1.1 seconds and eats follower 0, leaving 9 of
		// 10 alive and the HUD at 90%.
		Do("wait 1.1");
		Assert.Equal(Pet.enMoodState.angry, Pet.moodState);
		Assert.Equal(9, Pet.witnessAliveCounter);
		Assert.Equal(0, Pet.witnessStatus[0]);
		Assert.Equal("90%", TextOf("witnessValue"));
	}

	[Fact]
	public void QuitSavesAndTheNextStartCatchesUpAndSchedulesNotifications()
	{
		Born();
		Pet.namePet = "Dagon";
		int hunger = Pet.hungerBar = 50;
		Do("quit");
		Assert.True(Runner.Quit);

		// An hour away: the save is dated back.
		PlayerPrefs.SetString("timeLapseOff", DateTime.Now.AddHours(-1).ToBinary().ToString());
		Start();
		Assert.Equal("Dagon", Pet.namePet);
		// An hour away costs 14 or 15 hunger on restart, and the range accepts either.
		Assert.InRange(Pet.hungerBar, hunger - 15, hunger - 14);
		Assert.True(Shown("Infancy(Clone)"));
		Do("click foodButton", "click fishFood", "click foodConfirm");
		Assert.Equal(Pet.enState.eating, Pet.state);

		Do("pause");
		Assert.Contains(AndroidNotifications.Scheduled, n => n.Title == LanguageManager.HUNGRY);
	}

	[Fact]
	public void NoNotificationsWhenTheyAreOff()
	{
		Born();
		// With notifications off, a pause schedules none.
		Do("click infoButton", "click settingsButton", "toggle notificationsToggle off", "pause");
		Assert.Equal(0, GameData.instance.areNotificationsOn);
		Assert.Empty(AndroidNotifications.Scheduled);
	}
}
