/*
 * Drives the pet's care features through the Main scene as a player would: each test starts from a
 * freshly born pet via Born, then issues click, tap, type and wait commands through Do. Results
 * are read back from the pet state on GameData.instance, from UI text and visibility, and from
 * whether buttons are interactable. Several tests set pet fields directly before a command to
 * force a branch such as sickness, full hunger or low coins, so the order of assignments and
 * commands within a test matters. The last test calls pet and UI rules directly to check clamping,
 * mood thresholds and which follower is eaten.
 */
using System.Linq;
using Area730.Notifications;
using Host;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The pet's care and its panels, played from the Main scene.
public class CareTests : Play
{
	/// <summary>
	/// Throws if no active object has that name, since GameObject.Find then returns null.
	/// </summary>
	static bool Interactable(string name) => GameObject.Find(name).GetComponent<Button>().interactable;

	[Fact]
	public void FeedingPaysAndAppliesWhatThePanelShows()
	{
		Born();
		// With woman as the favorite, feeding it leaves the panel's woman button showing the
		// sprite named woman.
		Pet.favoriteFood = "woman";
		Do("click foodButton", "click womanFood", "click foodPanelClose");
		Assert.Equal("woman", Object.FindObjectOfType<UIManager>().womanButton.sprite.name);
		// Once the favorite switches to fish, the panel marks fish, not woman, as the favorite;
		// the baseline values are taken before the panel opens.
		Pet.favoriteFood = "fish";
		int coins = GameData.instance.coins, hunger = Pet.hungerBar, happiness = Pet.happinessBar;
		Do("click foodButton");
		Assert.True(Shown("fishFav"));
		Assert.False(Shown("womanFav"));
		Do("click fishFood");
		// The fish card previews +20 hunger and +10 happiness, and the asserts after confirming
		// check that exactly these gains are applied.
		Assert.Equal("+20", TextOf("foodHungerText"));
		Assert.Equal("+10", TextOf("foodHappinessText"));

		// Confirming charges 5 coins and locks the food button while the pet eats; after 3.5
		// seconds the pet is idle and the button works again.
		Do("click foodConfirm");
		Assert.Equal(Pet.enState.eating, Pet.state);
		Assert.Equal(coins - 5, GameData.instance.coins);
		Assert.Equal(hunger + 20, Pet.hungerBar);
		Assert.Equal(happiness + 10, Pet.happinessBar);
		Assert.False(Interactable("foodButton"));
		Do("wait 3.5");
		Assert.Equal(Pet.enState.idle, Pet.state);
		Assert.True(Interactable("foodButton"));
	}

	[Fact]
	public void FeedingIsRefusedWithoutCoinsOrWhenFullOrSick()
	{
		Born();
		// Three coins is below the fish's 5-coin price, so confirming opens the no-money panel and
		// leaves the coins untouched.
		GameData.instance.coins = 3;
		Do("click foodButton", "click fishFood", "click foodConfirm");
		Assert.True(Shown("noMoneyPanel"));
		Assert.Equal(3, GameData.instance.coins);

		// At a full hunger bar of 100, the pet refuses the triton food with its negative answer,
		// which is over within 3.5 seconds.
		Pet.hungerBar = 100;
		Do("click noMoneyPanelClose", "click foodButton", "click tritonFood", "click foodConfirm");
		Assert.Equal(Pet.enState.negativeAnswer, Pet.state);
		Do("wait 3.5");
		Assert.Equal(Pet.enState.idle, Pet.state);

		(Pet.hungerBar, Pet.sick) = (50, 1);
		// A sick pet refuses food even at hunger 50, and the bar stays at 50; healing it then
		// clears the sickness indicator.
		Do("click foodButton", "click tritonFood", "click foodConfirm");
		Assert.Equal(Pet.enState.negativeAnswer, Pet.state);
		Assert.Equal(50, Pet.hungerBar);
		Assert.True(Shown("sicknessIndicator"));
		Do("wait 3.5", "click healHeaderButton", "wait 3.5");
		Assert.False(Shown("sicknessIndicator"));
	}

	[Fact]
	public void ActivitiesCostCoinsAndEnergyAndAreRefusedWhenTired()
	{
		Born();
		int coins = GameData.instance.coins, energy = Pet.energyBar;
		// Praying previews -5 energy; confirming costs 5 coins and 5 energy and shows the prayer
		// animation, whose container is gone after 3.5 seconds.
		Do("click activitiesButton", "click PraysActivity");
		Assert.Equal("-5", TextOf("activityEnergyText"));
		Do("click activityConfirm");
		Assert.Equal(Pet.enState.playing, Pet.state);
		Assert.True(Shown("playPray"));
		Assert.Equal(coins - 5, GameData.instance.coins);
		Assert.Equal(energy - 5, Pet.energyBar);
		Do("wait 3.5");
		Assert.False(Shown("playContainer"));

		// With 20 coins, destroying cities is unaffordable.
		GameData.instance.coins = 20;
		Do("click activitiesButton", "click DestroyCitiesActivity", "click activityConfirm");
		Assert.True(Shown("noMoneyPanel"));

		// At energy 10 the pet refuses prayer even though prayer costs only 5 energy, so the
		// refusal comes from tiredness rather than from the cost.
		Pet.energyBar = 10;
		Do("click noMoneyPanelClose", "click activitiesButton", "click PraysActivity", "click activityConfirm");
		Assert.Equal(Pet.enState.negativeAnswer, Pet.state);
	}

	[Fact]
	public void TheLampPutsThePetToSleepAndWakesIt()
	{
		Born();
		// The lamp toggles sleep: the first tap switches the lamp sprite to lightsOff and shows
		// the sleep marks, and the second wakes the pet.
		Do("tap Lamp");
		Assert.Equal(Pet.enState.sleeping, Pet.state);
		Assert.True(Shown("Sleepzzz"));
		Assert.Equal("lightsOff", GameObject.Find("Lamp").GetComponent<SpriteRenderer>().sprite.name);
		Do("tap Lamp");
		Assert.Equal(Pet.enState.idle, Pet.state);
		Assert.False(Shown("Sleepzzz"));

		// A pet at hunger 0 refuses to sleep.
		Pet.hungerBar = 0;
		Do("tap Lamp");
		Assert.Equal(Pet.enState.negativeAnswer, Pet.state);
	}

	[Fact]
	public void HealCleanAndBath()
	{
		Born();
		// Healing a pet that is not sick is refused; the wait lets the refusal end before the next
		// step.
		Do("click healHeaderButton");
		Assert.Equal(Pet.enState.negativeAnswer, Pet.state);
		Do("wait 3.5");

		(Pet.sick, Pet.healthBar) = (1, 0);
		// Healing a sick pet at health 0 cures it and leaves health at 50.
		Do("click healHeaderButton", "wait 3.5");
		Assert.Equal(0, Pet.sick);
		Assert.Equal(50, Pet.healthBar);

		// Setting only the poop counter makes a poop appear after a short wait; tapping it clears
		// both the counter and the object.
		Pet.poopOnScreen = 1;
		Do("wait 0.1");
		Assert.True(Shown("Poop"));
		Do("tap Poop", "wait 3.5");
		Assert.Equal(0, Pet.poopOnScreen);
		Assert.False(Shown("Poop"));

		Pet.stinkOnScreen = 1;
		// With stink present, tapping the pet starts a bath that clears the stink within 3.5
		// seconds.
		Do("tap Cthulhu");
		Assert.Equal(Pet.enState.bathing, Pet.state);
		Do("wait 3.5");
		Assert.Equal(0, Pet.stinkOnScreen);

		int happiness = Pet.happinessBar;
		// Without stink, a tap adds 1 happiness and plays the surprise animation instead.
		Do("tap Cthulhu");
		Assert.Equal(happiness + 1, Pet.happinessBar);
		Assert.Equal("surprise", Object.FindObjectOfType<SkinSelectorManager>().animator.CurrentState);
	}

	[Fact]
	public void FollowersAreRenamedAndRevived()
	{
		Born();
		Do("click witnessButton");
		Assert.Equal("George", TextOf("witnessName0"));
		// Renaming the first follower to Bob! stores and shows Bob, so the exclamation mark is
		// dropped.
		Do("click witness0", "type witnessNameInput Bob!", "click witnessRenameConfirm");
		Assert.Equal("Bob", Pet.witness[0]);
		Assert.Equal("Bob", TextOf("witnessName0"));

		Pet.witnessStatus[1] = 0;
		// The alive counter is refreshed after follower 1 is killed by hand; with 150 coins the
		// revival costs 100 and the panel is back at 100%.
		Pet.UpdateWitnessAliveCounter();
		int coins = GameData.instance.coins = 150;
		Do("click witness1", "click reviveButton");
		Assert.Equal(1, Pet.witnessStatus[1]);
		Assert.Equal(coins - 100, GameData.instance.coins);
		Assert.EndsWith("100%", TextOf("witnessPanelText"));

		Pet.witnessStatus[1] = 0;
		// This time only 50 coins are left, so the revival is refused and follower 1 stays dead.
		Do("click witness1", "click reviveButton");
		Assert.True(Shown("noMoneyPanel"));
		Assert.Equal(0, Pet.witnessStatus[1]);

		Pet.witnessStatus = new int[10];
		// With all ten followers dead and the counter refreshed, the HUD shows 0% after a short
		// wait.
		Pet.UpdateWitnessAliveCounter();
		Do("wait 0.1");
		Assert.Equal("0%", TextOf("witnessValue"));
	}

	[Fact]
	public void RenameKeepsAnEmptyNameOut()
	{
		Born();
		Do("click nameButton", "type nameInput Dagon", "click renameConfirm");
		Assert.Equal("Dagon", TextOf("petName"));
		// An empty name is rejected, and the earlier name Dagon stays.
		Do("click nameButton", "type nameInput", "click renameConfirm");
		Assert.Equal("Dagon", Pet.namePet);
	}

	[Fact]
	public void StatisticsShowAgeLevelStageAndHealth()
	{
		Born();
		(Pet.sick, Pet.weight, Pet.poopOnScreen, Pet.stinkOnScreen) = (1, 500, 0, 0);
		// A sick pet of weight 500 shows SICK,OBESE as its health at age 0, level 0 and infancy;
		// the top banner is shown only while the statistics panel is open.
		Do("click infoButton");
		Assert.Equal("AGE: 0 CENTURIES\nLEVEL: 0\nSTATE: INFANCY\nHEALTH: SICK,OBESE", TextOf("staticsInfo"));
		Assert.True(GameObject.Find("TopBanner").GetComponent<AdMobBanner>().IsShown);
		Do("click staticsPanelClose");
		Assert.False(GameObject.Find("TopBanner").GetComponent<AdMobBanner>().IsShown);
	}

	[Fact]
	public void SkinsAreBrowsedLockedBoughtAndWorn()
	{
		Born();
		// The first skin after the current one costs 300 and highlights the skin tab; the next one
		// needs level 1, so it offers no confirm button.
		Do("click inventoryButton", "click skinButton", "click skinNext");
		Assert.Equal("skinBtnActive", GameObject.Find("skinButton").GetComponent<Image>().sprite.name);
		Assert.Equal("300", TextOf("costSkin"));
		Do("click skinNext");
		Assert.Equal("Need L1", TextOf("levelToUnlock"));
		Assert.False(Shown("skinConfirm"));

		// Back on the 300-coin skin, 100 coins is not enough; with 1000 coins the purchase leaves
		// 700, replaces the infancy body with skin1 and records 1# as purchased.
		Do("click skinPrevious");
		GameData.instance.coins = 100;
		Do("click skinConfirm");
		Assert.True(Shown("noMoneyPanel"));

		GameData.instance.coins = 1000;
		Do("click noMoneyPanelClose", "click inventoryButton", "click skinButton", "click skinConfirm");
		Assert.Equal(700, GameData.instance.coins);
		Assert.True(Shown("skin1(Clone)"));
		Assert.False(Shown("Infancy(Clone)"));
		Assert.Equal("1#", Pet.skinsPurchased);
	}

	[Fact]
	public void LanguagesChangePanelsStatisticsAndNotifications()
	{
		Born();
		// Spanish changes the static hunger text, the settings title and the statistics, which
		// start with EDAD.
		Do("click inventoryButton", "click languageButton", "click langSpanish");
		Assert.Equal("¡Tengo hambre!", LanguageManager.HUNGRY);
		Assert.Equal("Ajustes", Object.FindObjectOfType<LanguageManager>().settingsPanelTitleText.text);
		Do("click infoButton");
		Assert.StartsWith("EDAD", TextOf("staticsInfo").ToUpper());
		// With hunger at 1, pausing schedules a hunger notification whose title is already in
		// Spanish.
		Pet.hungerBar = 1;
		Do("pause");
		Assert.Contains(AndroidNotifications.Scheduled, n => n.Title == "¡Tengo hambre!");

		Do("resume", "click inventoryButton", "click languageButton", "click langEnglish");
		Assert.Equal("Settings", Object.FindObjectOfType<LanguageManager>().settingsPanelTitleText.text);
	}

	[Fact]
	public void SettingsSoundDeepSleepAndReset()
	{
		Born();
		// Turning sounds off stores 0 and mutes the audio listener; turning them back on restores
		// full volume.
		Do("click infoButton", "click settingsButton", "toggle soundsToggle off");
		Assert.Equal(0, GameData.instance.areSoundsOn);
		Assert.Equal(0f, AudioListener.volume);
		Do("toggle soundsToggle on");
		Assert.Equal(1f, AudioListener.volume);

		// Resetting and waiting 5 seconds gives a fresh pet with hunger 10, the name Cthulhu and a
		// single body sprite across the two containers.
		Do("click resetGameButton", "wait 5");
		Assert.Equal(10, Pet.hungerBar);
		Assert.Equal("Cthulhu", Pet.namePet);
		Assert.Equal(1, GameObject.Find("evolutionContainer").transform.childCount + GameObject.Find("SkinContainer").transform.childCount);

		int hunger = Pet.hungerBar = 50;
		// Deep sleep quits the game; a restart with the save dated five hours back leaves hunger
		// at 50, so the time asleep costs no hunger.
		Do("click infoButton", "click settingsButton", "click deepSleepButton", "click deepSleepConfirm");
		Assert.True(Runner.Quit);
		PlayerPrefs.SetString("timeLapseOff", System.DateTime.Now.AddHours(-5).ToBinary().ToString());
		Start();
		Assert.Equal(hunger, Pet.hungerBar);
	}

	[Fact]
	public void TheStoreAnswersUnpaidAndTheButtonsComeBack()
	{
		Born();
		Do("click inventoryButton");
		Assert.True(Shown("removeAdsButton"));
		// Remove-ads fails and locks the food button until the failure is accepted, which returns
		// to the store panel and unlocks it.
		Do("click removeAdsButton");
		Assert.True(Shown("purchaseFailedPanel"));
		Assert.False(Interactable("foodButton"));
		Do("click failedAccept");
		Assert.True(Shown("IAPPanel"));
		Assert.True(Interactable("foodButton"));
		Assert.False(GameData.instance.removeAdsWasPurchased);

		int coins = GameData.instance.coins;
		// Buying coins fails the same way and leaves the balance; restoring shows the thanks panel
		// yet leaves remove-ads unpurchased.
		Do("click coinsButton");
		Assert.True(Shown("purchaseFailedPanel"));
		Assert.Equal(coins, GameData.instance.coins);
		Do("click failedAccept", "click restoreButton");
		Assert.True(Shown("thanksForPurchasePanel"));
		Assert.False(GameData.instance.removeAdsWasPurchased);
	}

	[Fact]
	public void OldPlayersGetTheirRewardOnce()
	{
		// A save with a population and an age but no reward key opens the reward panel at start,
		// with the food button locked.
		PlayerPrefs.FilePath = prefs;
		PlayerPrefs.SetString("timeLapseOff", System.DateTime.Now.ToBinary().ToString());
		PlayerPrefs.SetInt("population", 50000);
		PlayerPrefs.SetInt("age", 7);
		Start();
		Assert.Equal("Cthulhu want only 10 witness, he exchanges the other  50000  for  250  pieces", TextOf("rewardPanelText"));
		Assert.False(Interactable("foodButton"));
		int coins = GameData.instance.coins;
		// Accepting pays 250 coins for 50000 followers, moves age 7 to adolescence and keeps 10
		// followers alive; after quitting, the next start shows no reward.
		Do("click rewardAccept");
		Assert.Equal(coins + 250, GameData.instance.coins);
		Assert.Equal(Pet.enStage.Adolescence, Pet.stage);
		Assert.Equal(10, Pet.witnessAliveCounter);
		Assert.True(Interactable("foodButton"));
		Do("quit");
		Start();
		Assert.False(Shown("rewardPanel"));

		// Fewer than 20000 followers still earn 100 pieces.
		PlayerPrefs.DeleteKey("reward");
		// Deleting the reward key lets the reward come again.
		PlayerPrefs.SetInt("population", 3000);
		Start();
		coins = GameData.instance.coins;
		Do("click rewardAccept");
		Assert.Equal(coins + 100, GameData.instance.coins);
	}

	[Fact]
	public void EditModeInfoPanelsLinksAndTheBackKey()
	{
		Born();
		// Edit mode opens after two clicks on the food button; tapping the lighthouse there opens
		// achievements and leaves edit mode.
		Do("click foodButton", "click foodButton", "click editButton");
		Assert.True(Shown("editElements"));
		Do("tap Lighthouse");
		Assert.True(Shown("achievementsPanel"));
		Assert.False(Shown("editElements"));

		// Back closes an open panel; the help and rate links print their URLs; with no panel open,
		// back quits the game.
		Do("back");
		Assert.False(Shown("achievementsPanel"));
		Do("click inventoryButton", "click helpButton");
		Assert.Contains("open url: https://www.facebook.com/CthulhuVirtualPet", Do("click helpLink"));
		Assert.Contains("open url: https://play.google.com/", Do("click rateButton"));
		Do("click infoButton", "click aboutButton");
		Assert.True(Shown("aboutPanel"));
		Do("click aboutPanelClose", "back");
		Assert.True(Runner.Quit);
	}

	[Fact]
	public void RulesOfTheBarsMoodAndFollowers()
	{
		Born();
		// Every value clamps: hunger stops at 100, health at 0, and spending 5 more coins than are
		// held leaves 0.
		Pet.AddHunger(500);
		Assert.Equal(100, Pet.hungerBar);
		Pet.AddHealth(-500);
		Assert.Equal(0, Pet.healthBar);
		GameData.instance.AddCoins(-GameData.instance.coins - 5);
		Assert.Equal(0, GameData.instance.coins);

		// Equal bars of 85, 60, 55, 34 and 33 give exited, happy, none, sad and angry, so sad ends
		// at 34 and angry begins at 33.
		foreach (var (bars, mood) in new[] { (85, Pet.enMoodState.exited), (60, Pet.enMoodState.happy), (55, Pet.enMoodState.none), (34, Pet.enMoodState.sad), (33, Pet.enMoodState.angry) })
		{
			(Pet.hungerBar, Pet.energyBar, Pet.healthBar, Pet.happinessBar) = (bars, bars, bars, bars);
			Pet.MoodLogic();
			Assert.Equal(mood, Pet.moodState);
		}

		var ui = Object.FindObjectOfType<UIManager>();
		(Pet.sick, Pet.poopOnScreen, Pet.stinkOnScreen, Pet.weight) = (0, 0, 0, 100);
		Assert.Equal("healthy", ui.HealthStatus());
		(Pet.stinkOnScreen, Pet.weight) = (1, 10);
		Assert.Equal("stinky,skinny", ui.HealthStatus());

		// The follower eaten is the first alive from the hunger's last digit on.
		Pet.hungerBar = 13;
		Pet.witnessStatus[3] = 0;
		Pet.SacrificeWitness(0);
		Assert.Equal(0, Pet.witnessStatus[4]);
		Assert.Equal(8, Pet.witnessStatus.Count(s => s == 1));
	}
}
