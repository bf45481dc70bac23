using UnityEngine;
using Soomla.Store;
using UnityEngine.UI;
using DG.Tweening;
using System;
using System.Text.RegularExpressions;

public class UIManager : MonoBehaviour
{
	public PetManager petManager;
	[HideInInspector] public MainGameManager mainGameManger;
	[HideInInspector] public LanguageManager language;
	public AdsManager adsManager;

	public bool inHomeScreen = true;

	private Pet _pet;

	// Text
	public Text hungerPercent;
	public Text energyPercent;
	public Text healthPercent;
	public Text happinessPercent;
	public Text weightValue;
	public Text witnessValue;
	public Text coinsValue;

	//Image bar
	public Image healthBarContainer;
	public Image hungerBarContainer;
	public Image energyBarContainer;

	//Images buttons header
	public Button headerButton;
	public Button witnessHeaderButton;
	public Button healHeaderButton;

	//Panel footer
	public GameObject footerButtons;

	//Images button footer
	public Image foodButton;
	public Image witnessButton;
	public Image activitiesButton;
	public Image miniGamesButton;
	public Image inventoryButton;
	public Image infoButton;
	public Image nameButton;
	public Slider levelBar;
	public Text level;

	//Containers
	public GameObject foodContainer;
	public GameObject miniGamesContainer;
	public GameObject activityContainer;
	public GameObject inventoryContainer;
	public GameObject infoContainer;

	//Images buttons container
	public GameObject shareButton;
	public GameObject editButton;
	public GameObject closeEditModeButton;
	public Image roguelikeButton;
	public Image bouncyButton;
	public Image stickButton;
	public Image lockButton;
	public Image brickUpButton;
	public Image circleButton;

	public Image cartButton;
	public Image achievementsButton;
	public Image helpButton;
	public Image languageButton;
	public Image skinButton;

	public Image staticsButton;
	public Image aboutButton;
	public Image settingsButton;

	public Image destroyCitiesButton;
	public Image nightmareButton;
	public Image praysButton;
	public Image sinkBoatButton;

	public Image tritonButton;
	public Image fishButton;
	public Image menButton;
	public Image womanButton;
	public Image witnessFoodButton;
	//Fav image
	public GameObject tritonFavImg;
	public GameObject fishFavImg;
	public GameObject menFavImg;
	public GameObject womanFavImg;
	public GameObject witnessFavImg;

	//Images background variables
	public GameObject blackBackground;

	//Witness
	public Text[] witnessNameText;
	public Image[] witnessButtonImg;
	public Sprite witnessAlive;
	public Sprite witnessDead;

	// Activity Panel
	public Text activityWeightText;
	public Text activityEnergyText;
	public Text activityHealthText;
	public Text activityCoinsText;
	public WhoCallMe confirmButtonActivityWho;

	public WhoCallMe confirmButtonFoodWho;
	public Text foodWeightText;
	public Text foodHungerText;
	public Text foodHappinessText;
	public Text foodCoinsText;

	private Pet.enState _lastStateChecked;

	public AudioSource source;
	public AudioClip buttonPressSound;
	public AudioClip randomPlaySound;
	public AudioClip buyItem;

	private void Awake()
	{
		// petManager must be assigned in the inspector, and a LanguageManager must sit on this
		// same GameObject; both are read in Start.
		mainGameManger = petManager.mainGameManager;
		language = this.GetComponent<LanguageManager>();
	}

	public void Start()
	{
		_pet = GameData.instance.pet;

		if(GameData.instance.isFirstTime)
		{
			// Written before ShowRewardPanel below, so the reward panel is skipped on a first run.
			PlayerPrefs.SetInt("reward", 1);
			// startGamePanel
			GameData.instance.AddCoins(1000);
			ShowStartGamePanel();
		}

		ShowRewardPanel();

		if(GameData.instance.areSoundsOn == 1)
		{
			language.soundsToggle.isOn = true;
		}
		else
		{
			language.soundsToggle.isOn = false;
		}

		if(GameData.instance.areNotificationsOn == 1)
		{
			language.notificationToggle.isOn = true;
		}
		else
		{
			language.notificationToggle.isOn = false;
		}

		// Seeded from the current state so the first Update does not treat it as a change.
		_lastStateChecked = _pet.state;
	}

	public void Update()
	{
		RefreshUI();

		// On Android the back button arrives as Escape: it quits from the home screen and
		// otherwise closes whatever is open.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			if(inHomeScreen)
			{
				Application.Quit();
			}
			else
			{
				CleanScreen();
			}
		}

		// Compared every frame so icons and interactability are refreshed only when the pet's
		// state actually changes.
		if(_lastStateChecked != _pet.state)
		{
			_lastStateChecked = _pet.state;
			ChangeSpriteWhenAction();
			SetAllButtonInteractable();
		}
	}

	public void RefreshUI()
	{
		hungerPercent.text = _pet.hungerBar + "%";
		energyPercent.text = _pet.energyBar + "%";
		healthPercent.text = _pet.healthBar + "%";
		happinessPercent.text = _pet.happinessBar + "%";
		weightValue.text = _pet.weight.ToString();

		witnessValue.text = (_pet.witnessAliveCounter * 10) + "%";

		coinsValue.text = GameData.instance.coins.ToString();

		levelBar.value = _pet.levelBar;
		level.text = "L" + _pet.level.ToString();
	}

	public void WitnessSetup()
	{
		// Fixed count of 10: witnessNameText, witnessButtonImg, witness and witnessStatus must
		// each hold at least 10 entries. Status 0 shows the dead sprite, any other value the alive
		// one.
		for(int i = 0; i < 10; i++)
		{
			witnessNameText[i].text = _pet.witness[i];
			if(_pet.witnessStatus[i] == 0)
			{
				witnessButtonImg[i].sprite = witnessDead;
			}
			else
			{
				witnessButtonImg[i].sprite = witnessAlive;
			}
		}
	}

	public void LoadSprite(Image imageP, string spriteName)
	{
		try
		{
			// Resources.Load returns null for an unknown name, leaving the button without a
			// sprite; any exception, such as from a null Image, is swallowed so one bad reference
			// does not stop a whole reset sequence.
			imageP.sprite = Resources.Load<Sprite>(spriteName);
		}
		catch
		{
		}
	}

	public void CleanScreen()
	{
		// Close all panels
		ClosePanels();

		// Close all containers
		CloseContainers();

		// Close edit mode
		CloseEditMode();

		// Change buttons images to default not-interactables
		SetToDefaultImageButtonOnContainers();
		SetToDefaultImageButtonFooter();

		// Hide black background
		blackBackground.SetActive(false);

		// Hide banner
		if(adsManager != null)
		{
			// Banners shown by InfoButtonToggle are hidden on every clean-up.
			adsManager.HideBanner();
			adsManager.HideBannerBottom();
		}
	}

	public void HomeScreen()
	{
		// Close all panels, containers and set default sprites buttons
		CleanScreen();

		inHomeScreen = true;

		//Hide black background
		blackBackground.SetActive(false);

		SetButtonInteractable(true);

		// Show edit and share buttons
		editButton.SetActive(true);
		shareButton.SetActive(true);
	}

	public void ClosePanels()
	{
		// Food panels
		language.SelectSkinPanel.SetActive(false);
		language.startMiniGamePanel.SetActive(false);

		// Inventory panels
		language.achievementsPanel.SetActive(false);
		language.IAPPanel.SetActive(false);
		language.helpPanel.SetActive(false);
		language.languagePanel.SetActive(false);

		// Info panels
		language.staticsPanel.SetActive(false);
		language.aboutPanel.SetActive(false);
		language.settingsPanel.SetActive(false);
		language.renameNamePanel.SetActive(false);
		language.resetGamePanel.SetActive(false);
		// Don't know if need this panel but don't want to change the value 
		// inside InApp function ShowPurchaseFailedPanel(). -
		language.waitForConnectionPanel.SetActive(false);
		language.purchaseFailedPanel.SetActive(false);
		language.thanksForPurchasePanel.SetActive(false);
		language.loadingPanel.SetActive(false);

		// Activities panels
		language.activitiesPanel.SetActive(false);

		// Foods panels
		language.foodPanel.SetActive(false);


		// Prayers panels
		language.witnessPanel.SetActive(false);
		language.renameWitnessPanel.SetActive(false);
		language.noMoneyPanel.SetActive(false);
		language.buyWitnessPanel.SetActive(false);
	}


	void CloseContainers()
	{
		foodContainer.SetActive(false);
		miniGamesContainer.SetActive(false);
		activityContainer.SetActive(false);
		inventoryContainer.SetActive(false);
		infoContainer.SetActive(false);
	}

	void SetToDefaultImageButtonOnContainers()
	{
		LoadSprite(staticsButton, "staticsIcon");
		LoadSprite(aboutButton, "aboutIcon");
		LoadSprite(settingsButton, "settingsIcon");
		LoadSprite(helpButton, "helpIcon");
		LoadSprite(languageButton, "langInactive");
		LoadSprite(cartButton, "cart");
		LoadSprite(achievementsButton, "achievements");
		LoadSprite(roguelikeButton, "gameIcon");
		LoadSprite(bouncyButton, "bouncyIcon");
		LoadSprite(stickButton, "stickIcon");
		LoadSprite(brickUpButton, "BrickUpIcon");
		LoadSprite(circleButton, "CircleDefault");
		LoadSprite(destroyCitiesButton, "cities");
		LoadSprite(nightmareButton, "nightmare");
		LoadSprite(praysButton, "prays");
		LoadSprite(sinkBoatButton, "sink");
		LoadSprite(tritonButton, "triton");
		LoadSprite(fishButton, "fish");
		LoadSprite(menButton, "men");
		LoadSprite(witnessFoodButton, "witnessDefault");
		LoadSprite(skinButton, "skinBtnDisabled");
		LoadSprite(lockButton, "lockIconInactive");
		LoadSprite(womanButton, "woman");
	}

	void SetToDefaultImageButtonFooter()
	{
		LoadSprite(foodButton, "foodIcon");
		LoadSprite(infoButton, "infoIcon");
		LoadSprite(activitiesButton, "activities");
		LoadSprite(miniGamesButton, "playIcon");
		LoadSprite(inventoryButton, "inventory");
		LoadSprite(witnessButton, "prays");
	}

	void SetToActiveImageButtonFooter()
	{
		LoadSprite(foodButton, "foodIconInactive");
		LoadSprite(infoButton, "infoIconInactive");
		LoadSprite(activitiesButton, "activitiesInactive");
		LoadSprite(miniGamesButton, "playIconInactive");
		LoadSprite(inventoryButton, "inventoryInactive");
		LoadSprite(witnessButton, "praysInactive");
	}

	//Common settings when you open a panel
	public void SetBackgroundPanels()
	{
		// Close all
		ClosePanels();
		SetToDefaultImageButtonOnContainers();

		// Active black background
		inHomeScreen = false;
		blackBackground.SetActive(true);

		//Edit and Share
		shareButton.SetActive(false);
		editButton.SetActive(false);

	}

	public void ShowStartGamePanel()
	{
		// Close all containers and background black
		SetBackgroundPanels();

		language.startGamePanel.SetActive(true);

		SetAllButtonInteractable();
	}

	public void ShowFoodPanel(string foodName, int weightValue, int energyValue, int hungerValue, int healthValue, int happinessValue, int coinsValue)
	{
		SetBackgroundPanels();


		// Favorite Food
		if(foodName == _pet.favoriteFood)
		{
			// The panel shows the bonus included, e.g. hunger 20 for the favourite food is shown
			// as "+25".
			hungerValue += 5;
			happinessValue += 10;
		}

		// Show info
		foodWeightText.text = weightValue > 0 ? "+" + weightValue : weightValue.ToString();
		foodHungerText.text = hungerValue > 0 ? "+" + hungerValue : hungerValue.ToString();
		foodHappinessText.text = happinessValue > 0 ? "+" + happinessValue : happinessValue.ToString();
		foodCoinsText.text = coinsValue > 0 ? "+" + coinsValue : coinsValue.ToString();
		language.foodPanel.SetActive(true);

		// The confirm button's WhoCallMe carries the chosen food name; names not listed below
		// still open the panel with default icons.
		confirmButtonFoodWho.who = foodName;

		//Update Button Image
		switch(foodName)
		{
			case "triton":
				LoadSprite(tritonButton, "tritonActive");
				break;

			case "fish":
				LoadSprite(fishButton, "fishActive");
				break;

			case "men":
				LoadSprite(menButton, "menActive");
				break;

			case "woman":
				LoadSprite(womanButton, "womanActive");
				break;
			
			case "witness":
				LoadSprite(witnessFoodButton, "witnessActive");
				break;

			default:
				break;
		}

	}

	public void ShowActivitiesPanel(string activityName, int weightValue, int energyValue, int hungerValue, int healthValue, int happinessValue, int coinsValue)
	{
		// Close all containers and background black
		SetBackgroundPanels();

		activityWeightText.text = weightValue > 0 ? "+" + weightValue : weightValue.ToString();
		activityEnergyText.text = energyValue > 0 ? "+" + energyValue : energyValue.ToString();
		activityHealthText.text = healthValue > 0 ? "+" + healthValue : healthValue.ToString();
		activityCoinsText.text = coinsValue > 0 ? "+" + coinsValue : coinsValue.ToString();
		language.activitiesPanel.SetActive(true);

		// The confirm button's WhoCallMe carries the chosen activity name.
		confirmButtonActivityWho.who = activityName;

		//Update Button Image
		switch(activityName)
		{
			case "DestroyCities":
				LoadSprite(destroyCitiesButton, "citiesActive");
				break;

			case "Nightmare":
				LoadSprite(nightmareButton, "nightmareActive");
				break;

			case "Prays":
				LoadSprite(praysButton, "praysActive");
				break;

			case "SinkBoats":
				LoadSprite(sinkBoatButton, "sinkActive");
				break;

			default:
				break;
		}
	}

	public void ShowWitnessPanel()
	{
		// CleanScreen hides the black background; SetBackgroundPanels then turns it back on, so
		// this order is needed.
		CleanScreen();
		SetBackgroundPanels();
		WitnessSetup();
		// Open witness container
		language.witnessPanel.SetActive(true);

		// Update % of total witness
		language.witnessPanelText.text = language.witnessPanelString + (_pet.witnessAliveCounter * 10) + "%";
	}

	public void ShowMiniGamePanel(string name)
	{
		// Close all containers and background black
		SetBackgroundPanels();

		language.startMiniGamePanel.SetActive(true);

		//Update button asset
		if(name == "RogueLike")
		{
			LoadSprite(roguelikeButton, "gameIconActive");

			language.startMiniGamePanelText.text = LanguageManager.ROGUELIKE_START_TEXT;
			language.confirmPlayMiniGameButton.GetComponent<WhoCallMe>().who = "RogueLike";
		}

		if(name == "Bouncy")
		{
			LoadSprite(bouncyButton, "bouncyIconActive");
			language.startMiniGamePanelText.text = LanguageManager.BOUNCY_START_TEXT;
			language.confirmPlayMiniGameButton.GetComponent<WhoCallMe>().who = "Bouncy";
		}

		if(name == "Stick")
		{
			LoadSprite(stickButton, "stickIconActive");
			language.startMiniGamePanelText.text = LanguageManager.STICK_START_TEXT;
			language.confirmPlayMiniGameButton.GetComponent<WhoCallMe>().who = "Stick";
		}

		if(name == "Lock")
		{
			LoadSprite(lockButton, "lockIconActive");
			language.startMiniGamePanelText.text = LanguageManager.LOCK_START_TEXT;
			language.confirmPlayMiniGameButton.GetComponent<WhoCallMe>().who = "Lock";
		}

		if (name == "BrickUp")
		{
			LoadSprite(brickUpButton, "BrickUpIconActive");
			language.startMiniGamePanelText.text = LanguageManager.BRICKUP_START_TEXT;
			language.confirmPlayMiniGameButton.GetComponent<WhoCallMe>().who = "BrickUp";
		}

		if (name == "Circle")
		{
			LoadSprite(circleButton, "CircleActive");
			language.startMiniGamePanelText.text = LanguageManager.CIRCLE_START_TEXT;
			language.confirmPlayMiniGameButton.GetComponent<WhoCallMe>().who = "Circle";
		}
	}

	public void PlayMiniGame()
	{
		// EmptyScene shows the loading text and then loads the scene named here.
		GameData.instance.loadScene = language.confirmPlayMiniGameButton.GetComponent<WhoCallMe>().who;
		GameData.instance.inMiniMode = true;
		UnityEngine.SceneManagement.SceneManager.LoadScene("EmptyScene");
	}

	public void ShowAchievementsPanel()
	{
		// Close all containers and set default sprites buttons
		SetBackgroundPanels();

		LoadSprite(achievementsButton, "achievementsActive");
		language.achievementsPanel.SetActive(true);
	}

	public void ShowIAPPanel()
	{
		// Close all containers, set default sprites buttons and set background
		SetBackgroundPanels();

		//Update button asset
		LoadSprite(cartButton, "cartActive");

		language.IAPPanel.SetActive(true);

		// Before checking the variables
		ClearAllButtonsOnIAPPanel();

		if (GameData.instance.removeAdsWasPurchased)
		{
			language.alreadyPurchasedButtonAds.SetActive(true);
		}
		else
		{
			language.removeAdsButton.SetActive(true);
		}

		language.restorePurchase.SetActive(false);
	}

	public void ShowSkinPanel()
	{
		// Close all containers, set default sprites buttons and set background
		SetBackgroundPanels();

		// ShowIAPPanel clean all panel. Needed this command here to disable begin RoguePanel 
		ClosePanels();

		language.SelectSkinPanel.SetActive(true);

		LoadSprite(skinButton, "skinBtnActive");

	}

	public void ShowLanguagePanel()
	{
		// Close all containers, set default sprites buttons and set background
		SetBackgroundPanels();

		// ShowIAPPanel clean all panel. Needed this command here to disable begin RoguePanel 
		ClosePanels();

		language.languagePanel.SetActive(true);
		
		LoadSprite(languageButton, "langActive");
	}

	public void ShowHelpPanel()
	{
		// Close all containers, set default sprites buttons and set background
		SetBackgroundPanels();

		// ShowIAPPanel clean all panel. Needed this command here to disable begin RoguePanel 
		ClosePanels();

		language.helpPanel.SetActive(true);

		LoadSprite(helpButton, "helpIconActive");

	}

	public void ShowStaticsPanel()
	{
		// Update info panel
		RefreshInfoPanel();

		// Close all containers, set default sprites buttons and set background
		SetBackgroundPanels();

		language.staticsPanel.SetActive(true);

		LoadSprite(staticsButton, "staticsIconActive");
	}

	public void ShowAboutUsPanel()
	{
		// Close all containers, set default sprites buttons and set background
		SetBackgroundPanels();

		//Update button asset
		LoadSprite(aboutButton, "aboutIconActive");

		language.aboutPanel.SetActive(true);
	}

	public void ShowSettingsPanel()
	{
		// Close all containers, set default sprites buttons and set background
		SetBackgroundPanels();

		LoadSprite(settingsButton, "settingsIconActive");

		language.settingsPanel.SetActive(true);
	}

	public void ShowRewardPanel()
	{
		// The mere presence of the key marks the reward as taken. Start writes it on a first run,
		// so a new player never sees this panel.
		if(PlayerPrefs.HasKey("reward"))
		{
			return;
		}

		// Close all containers, set default sprites buttons and set background
		SetBackgroundPanels();

		language.rewardPanel.SetActive(true);

		// Calculate reward
		int reward = Mathf.RoundToInt(PlayerPrefs.GetInt("population") / 200);

		// String stuff and formating
		string[] stringArray = language.rewardPanelString.Split('#');
		string part1 = stringArray[0];
		string part2 = stringArray[1];
		string part3 = stringArray[2];

		if(reward < 100){ reward = 100; }

		language.rewardPanelText.text = part1 + " " + PlayerPrefs.GetInt("population") + " " + part2 + " " + reward + " " + part3;

		// Buttons stay disabled until CloseRewardPanel runs HomeScreen, which enables them again.
		SetButtonInteractable(false);
	}

	public void ShowWaitingForConnectionPanel()
	{
		// Close all containers, set default sprites buttons and set background
		SetBackgroundPanels();

		language.waitForConnectionPanel.SetActive(true);
	}

	public void ShowThanksForPurchasePanel()
	{
		// Close all containers, set default sprites buttons and set background
		SetBackgroundPanels();

		language.waitForConnectionPanel.SetActive(false);
		language.thanksForPurchasePanel.SetActive(true);
	}

	public void ShowPurchaseFailedPanel()
	{
		// Close all containers, set default sprites buttons and set background
		SetBackgroundPanels();

		language.waitForConnectionPanel.SetActive(false);
		language.purchaseFailedPanel.SetActive(true);

		// All buttons disabled until the problem get solve
		SetButtonInteractable(false);
	}
	
	public void ShowResetGamePanel()
	{
		PlayPressedButtonSound();
		// Swaps settings for the reset panel without touching the background; CloseDeepSleepPanel
		// swaps them back.
		language.settingsPanel.SetActive(false);
		language.resetGamePanel.SetActive(true);
	}

	public void ShowRenamePanel()
	{
		// Close all containers, set default sprites buttons and set background
		SetBackgroundPanels();

		// ShowIAPPanel clean all panel. Needed this command here to disable begin resetGamePanel 
		ClosePanels();

		language.renameNamePanel.SetActive(true);
		SetActualNameOnInput();
	}

	public void ShowLoadingPanel()
	{
		// Close all containers, set default sprites buttons and set background
		SetBackgroundPanels();

		language.loadingPanel.SetActive(true);
	}

	public void ShowNoMoneyPanel()
	{
		SetBackgroundPanels();

		language.noMoneyPanel.SetActive(true);
	}
	
	//Activity
	public void ShowActivityContainer()
	{
		activityContainer.SetActive(true);

		//Update button Image
		LoadSprite(activitiesButton, "activitiesActive");
	}


	//For edit mode
	public void ShowEditMode()
	{
		if(GameData.instance.inEditMode)
		{
			petManager.indicatorManager.editElements.SetActive(true);
		}

		editButton.SetActive(false);
		closeEditModeButton.SetActive(true);
	}

	public void CloseEditMode()
	{
		//The edit mode is always close when you leave HomeScreen. Therefore if game close, there are no bools for indicators.  
		petManager.indicatorManager.editElements.SetActive(false);
		GameData.instance.inEditMode = false;

		// The edit button stays hidden on a first run.
		if(!GameData.instance.isFirstTime)
		{
			editButton.SetActive(true);
		}
		closeEditModeButton.SetActive(false);
	}

	public void CloseDeepSleepPanel()
	{
		PlayPressedButtonSound();

		language.resetGamePanel.SetActive(false);
		language.settingsPanel.SetActive(true);
	}

	public void CloseRewardPanel()
	{
		// The key is written before the coins are added, so the panel never opens again even if
		// the rest of this method stops partway.
		PlayerPrefs.SetInt("reward", 1);

		// Close the reward panel.
		language.rewardPanel.SetActive(false);

		// Calculate reward
		int reward = Mathf.RoundToInt(PlayerPrefs.GetInt("population") / 200);
		if(reward < 100)
		{
			GameData.instance.AddCoins(100);
		}
		else
		{	
			GameData.instance.AddCoins(reward);
		}

		HomeScreen();

		// Update Achievements Status
		GameData.instance.OldVersionsUpdates();
	}

	//Buttons on footer
	public void CloseButton()
	{
		PlayPressedButtonSound();

		// Back to original screen
		HomeScreen();
	}

	public void FoodButtonToggle()
	{
		PlayPressedButtonSound();

		if(foodContainer.activeSelf)
		{
			HomeScreen();

			// Change button image
			foodContainer.SetActive(false);
			LoadSprite(foodButton, "foodIcon");
		}
		else
		{
			//In case you clean the aquarium screen.
			CleanScreen();
			// Close all favorit image
			tritonFavImg.SetActive(false);
			fishFavImg.SetActive(false);
			menFavImg.SetActive(false);
			womanFavImg.SetActive(false);
			witnessFavImg.SetActive(false);

			foodContainer.SetActive(true);

			switch(_pet.favoriteFood)
			{
				case "triton":
					tritonFavImg.SetActive(true);
					break;
				case "fish":
					fishFavImg.SetActive(true);
					break;
				case "men":
					menFavImg.SetActive(true);
					break;
				case "woman":
					womanFavImg.SetActive(true);
					break;
				case "witness":
					witnessFavImg.SetActive(true);
					break;
			}

			// Change the Icon
			LoadSprite(foodButton, "foodIconActive");
		}
	}

	public void ActivityButtonToggle()
	{
		PlayPressedButtonSound();

		if(activityContainer.activeSelf)
		{
			HomeScreen();

			// Change button image
			activityContainer.SetActive(false);
			LoadSprite(activitiesButton, "activities");
		}
		else
		{
			//In case you clean the aquarium screen.
			CleanScreen();

			activityContainer.SetActive(true);

			// Change the Icon
			LoadSprite(activitiesButton, "activitiesActive");
		}
	}

	public void WitnessButtonToggle()
	{
		PlayPressedButtonSound();

		if(language.witnessPanel.activeSelf)
		{
			// Go back home
			HomeScreen();
		}
		else
		{
			// Prayers Panel
			ShowWitnessPanel();

			// Change the Icon
			LoadSprite(witnessButton, "praysActive");
		}
	}

	public void MiniGamesButtonToggle()
	{
		PlayPressedButtonSound();
	
		if(miniGamesContainer.activeSelf)
		{
			HomeScreen();

			// Change button image
			miniGamesContainer.SetActive(false);
			LoadSprite(miniGamesButton, "playIcon");
		}
		else
		{
			//In case you clean the aquarium screen.
			CleanScreen();

			miniGamesContainer.SetActive(true);

			// Change the Icon
			LoadSprite(miniGamesButton, "playIconActive");
		}
	}

	public void InventoryButtonToggle()
	{
		PlayPressedButtonSound();

		if(inventoryContainer.activeSelf)
		{
			HomeScreen();

			// Change button image
			inventoryContainer.SetActive(false);
			LoadSprite(inventoryButton, "inventory");
		}
		else
		{
			//In case you clean the aquarium screen.
			CleanScreen();

			inventoryContainer.SetActive(true);

			// New interface
			// Change the Icon
			LoadSprite(inventoryButton, "inventoryActive");

			// Change panel
			ShowIAPPanel();
		}
	}

	public void InfoButtonToggle()
	{
		PlayPressedButtonSound();

		if(infoContainer.activeSelf)
		{
			HomeScreen();

			// Change button image
			infoContainer.SetActive(false);
			LoadSprite(infoButton, "infoIcon");
		}
		else
		{
			//In case you clean the aquarium screen.
			CleanScreen();

			infoContainer.SetActive(true);

			// Change the Icon
			LoadSprite(infoButton, "infoIconActive");

			ShowStaticsPanel();

			adsManager.ShowBanner();
		}
	}

	// Be carefull when touch this function. Some things deppend of the result
	public void SetAllButtonInteractable()
	{
		if(_pet == null)
		{
			return;
		}

		// While sleeping the buttons keep whatever state they had; only idle enables them, and
		// every other state disables them.
		if(_pet.state == Pet.enState.sleeping)
		{
			return;
		}

		bool value = false;

		// Special state where buttons is interactable. Also analise the async behaviour with this function
		if(_pet.state == Pet.enState.idle)
		{
			value = true;
		}

		SetButtonInteractable(value);
	}

	public void SetButtonInteractable(bool value)
	{
		// Footer
		activitiesButton.GetComponent<Button>().interactable 	= value;
		// Each footer Image needs a Button component on the same GameObject.
		foodButton.GetComponent<Button>().interactable 			= value;
		miniGamesButton.GetComponent<Button>().interactable 	= value;
		infoButton.GetComponent<Button>().interactable 			= value;
		inventoryButton.GetComponent<Button>().interactable 	= value;
		nameButton.GetComponent<Button>().interactable 			= value;
		witnessButton.GetComponent<Button>().interactable 		= value;

		// Header
		headerButton.interactable = value;
		witnessHeaderButton.interactable = value;
		healHeaderButton.interactable = value;

		// Disabled buttons get the Inactive icons and enabled ones the defaults, so this
		// overwrites any Active icon set just before.
		if(!value)
		{
			SetToActiveImageButtonFooter();
		}
		else
		{
			SetToDefaultImageButtonFooter();
		}
	}

	//IAP
	public void OnClickRemoveAdsButton()
	{
		PlayPressedButtonSound();

		//Start the function with the ad removal
		StoreManager.instance.PurchaseProduct();
		// Buttons stay disabled after this call; among the methods here only HomeScreen and
		// OnClickAcceptButtonOnFailedPurchased enable them again.
		SetButtonInteractable(false);
		CloseContainers();
	}

	public void OnClickRestorePurchaseButton()
	{
		PlayPressedButtonSound();

		SetButtonInteractable(false);

		StoreManager.instance.RestorePurchasedProducts();
	}

	public void OnClickCoinsPack1000()
	{
		PlayPressedButtonSound();

		StoreManager.instance.PurchaseCoins();
		SetButtonInteractable(false);
		CloseContainers();
	}

	public void OnClickEditButton()
	{
		GameData.instance.inEditMode = true;
		ShowEditMode();
	}

	// Reset game -> Settings
	public void OnClickResetGameButton()
	{
		petManager.RestartGame();
	}

	public void ChangeSpriteWhenAction()
	{
		switch(_pet.state)
		{
			case Pet.enState.eating:
				LoadSprite(foodButton, "foodIconActive");
				break;
			case Pet.enState.healing:
			case Pet.enState.playing:
				LoadSprite(activitiesButton, "activitiesActive");
				break;
			default: break;
		}
	}

	public void RefreshInfoPanel()
	{
		language.nameOnStatics.text = _pet.namePet.ToUpper();
		language.staticsInfo.text = language.stringAge + _pet.age.ToString() + language.stringAges + "\n"
		+ language.stringLevel + _pet.level.ToString() + "\n"
		+ language.stringStage + language.stringStageSelected.ToUpper() + "\n"
		+ language.stringHealth + HealthStatus().ToUpper();
	}

	public string HealthStatus()
	{
		string healthMessage = string.Empty;

		if(_pet.sick == 1)
		{
			healthMessage += language.stringSick + ",";
		}
		if(_pet.poopOnScreen == 1 || _pet.stinkOnScreen == 1) 
		{
			healthMessage += language.stringStinky + ",";
		}
		// Weight exactly equal to weightHigh or weightLow counts as neither obese nor squalid.
		if(_pet.weight > _pet.weightHigh)
		{
			healthMessage += language.stringObese + ",";
		}
		if(_pet.weight < _pet.weightLow)
		{
			healthMessage += language.stringSqualid + ",";
		}
		if(healthMessage == string.Empty)
		{
			healthMessage = language.stringHealthy + ",";

		}
		// Every branch adds a trailing comma and the empty case falls back to healthy, so the
		// string is never empty and this only strips the last comma, e.g. sick and obese gives
		// "Sick,Obese".
		return healthMessage.Substring(0, healthMessage.Length - 1);
	}

	// Rename button
	public void UserInputName()
	{
		petManager.SetName(language.nameOnInput.text);
	}

	public void SetActualNameOnInput()
	{
		language.placeHolder.text = _pet.namePet;
	}

	public void UpdateName()
	{
		language.petName.text = _pet.namePet;
	}

	public void UpdateNameWitness()
	{
		// Remove forbidden characters
		string cleanWord = Regex.Replace(language.witnessNameOnInput.text, "[^\\w\\._]", string.Empty);
	
		// witnessSelectedID is set by WitnessButton.ShowPanel before this panel is opened.
		_pet.witness[language.witnessSelectedID] = cleanWord;

		WitnessSetup();
		ShowWitnessPanel();
	}

	public void ReviveWitness()
	{
		// The balance is checked first, so this call never pushes coins below zero.
		if(GameData.instance.coins >= 100)
		{
			_pet.witnessStatus[language.witnessSelectedID] = 1;
			GameData.instance.AddCoins(-100);
			source.PlayOneShot(buyItem);
			WitnessSetup();
			// Runs after the status change so the counter includes the revived follower.
			_pet.UpdateWitnessAliveCounter();

			ShowWitnessPanel();
		}
		else
		{
			language.noMoneyPanel.SetActive(true);
		}
	}

	public void PlayPressedButtonSound()
	{
		source.PlayOneShot(buttonPressSound);
	}

	public void Mute()
	{
		GameData.instance.areSoundsOn = language.soundsToggle.isOn ? 1 : 0;
		// The 1 or 0 stored flag is used directly as the volume: on means full volume, off means
		// silence.
		AudioListener.volume = GameData.instance.areSoundsOn;
	}

	public void Notifications()
	{
		GameData.instance.areNotificationsOn = language.notificationToggle.isOn ? 1 : 0;
	}

	public void OnClickRenameButton()
	{
		// Closes the panels first, then stores the typed name and refreshes the label from the
		// pet.
		CloseButton();
		UserInputName();
		UpdateName();
	}

	public void OnClickAcceptButtonOnFailedPurchased()
	{
		ShowIAPPanel();
		SetButtonInteractable(true);
	}

	private void ClearAllButtonsOnIAPPanel()
	{
		language.removeAdsButton.SetActive(false);
		language.alreadyPurchasedButtonAds.SetActive(false);
	}

	//Destroy and diable bars for EditMode
	public void CleanBarsContainersImages()
	{
		// Turns off only the Image components; the GameObjects stay active.
		hungerBarContainer.enabled = false;
		healthBarContainer.enabled = false;
		energyBarContainer.enabled = false;
	}

	// For testings
	public void GoToDeepSleepMode()
	{
		GameData.instance.EnterDeepSleepMode();
	}
}
