/*
 * Builds the Main scene in code, the way a scene file would lay it out. Build creates the camera
 * and the manager components first, links them to each other, and then runs the builders for the
 * world, the HUD, the menu containers and the panels. The static tables at the top drive the
 * builders' loops. Each loop hands its objects to named fields by index, so a table's row order
 * has to match those tuple assignments. Fill runs last and gives every public engine-typed field
 * that is still empty a placeholder. Runner registers Build as the "Main" scene.
 */
using System;
using System.Reflection;
using Soomla.Store;
using UnityEngine;
using UnityEngine.UI;
using static Host.Scene;

namespace Host
{
	// The Main scene: the pet, its panels and buttons, as the scene file holds them.
	public static class MainScene
	{
		// name, weight, energy, hunger, health, happiness, cost
		static readonly (string name, int weight, int energy, int hunger, int health, int happiness, int cost)[] Foods = {
			("triton", 5, 0, 20, 0, 5, -10), ("fish", 3, 0, 15, 5, 0, -5), ("men", 8, 0, 30, 0, 10, -20),
			("woman", 6, 0, 25, 0, 15, -25), ("witness", 10, 0, 40, -5, 20, -40) };
		/// <summary>
		/// Activities use the same columns as Foods. Each row becomes an ActivityData, and its name
		/// plus "Activity" becomes the object name that click commands use.
		/// </summary>
		static readonly (string name, int weight, int energy, int hunger, int health, int happiness, int cost)[] Activities = {
			("DestroyCities", -5, -20, -10, 0, 20, -30), ("Nightmare", -2, -10, -5, 0, 10, -10),
			("Prays", 0, -5, 0, 10, 5, -5), ("SinkBoats", -4, -15, -8, 0, 15, -20) };
		// description, cost, level to unlock
		static readonly (string description, int cost, int level)[] Skins = {
			("Green Cthulhu", 0, 0), ("Red Cthulhu", 300, 0), ("Golden Cthulhu", 1000, 1), ("Shadow Cthulhu", 2000, 2) };
		/// <summary>
		/// Each entry is passed to Look, which loads a sprite by that name. The index of an entry
		/// is its index in skins.evolutions.
		/// </summary>
		static readonly string[] Evolutions = { "Infancy", "Adolescence", "Prime", "Elder", "God" };
		/// <summary>
		/// The order must match the six-field tuple after the loop, where index 0 goes to
		/// roguelikeButton and index 5 to circleButton. Each name plus "Button" is the object's
		/// name.
		/// </summary>
		static readonly string[] MiniGames = { "RogueLike", "Bouncy", "Stick", "Lock", "BrickUp", "Circle" };
		/// <summary>
		/// Each entry becomes a button named "lang" plus the entry, and a click passes the entry
		/// unchanged to SetLanguage.
		/// </summary>
		static readonly string[] Languages = { "English", "Spanish", "Romanian", "Polish", "German", "ChineseSimplified",
			"French", "Portuguese", "Italian", "Russian", "Japanese" };

		/// <summary>
		/// Run order matters here. The components must exist and be linked before the builders
		/// write through those links, and Fill comes last so it only sees what the builders left
		/// empty.
		/// </summary>
		public static void Build()
		{
			// An orthographic size of 5 is half the visible height. That gives a view 10 units
			// tall and 10 × 0.5625 = 5.625 units wide.
			MainCamera(5, 0.5625f);

			// GameData sits at the root, and Pet is its child.
			var gameData = Add<GameData>("GameData");
			var pet = Add<Pet>("Pet", gameData.transform);

			// Game is created inactive under VPContainer. Every manager and UI object below is
			// parented to it.
			var game = Obj("Game", Obj("VPContainer").transform, false).transform;
			// StoreManager stays at the root, outside Game.
			Add<StoreManager>("StoreManager");

			var mainGameManager = Add<MainGameManager>("MainGameManager", game);
			var skins = Add<SkinSelectorManager>("SkinSelectorManager", game);
			// UIManager starts before PetManager, whose Start uses what UIManager's Start sets.
			var ui = Add<UIManager>("UIManager", game);
			// LanguageManager shares the UIManager's object. That is why its placeholders are
			// later filled under ui.transform.
			var language = ui.gameObject.AddComponent<LanguageManager>();
			var petManager = Add<PetManager>("PetManager", game);
			// The IndicatorManager is fetched from the PetManager's object, not added. Every later
			// use of indicators depends on that object already carrying one.
			var indicators = petManager.GetComponent<IndicatorManager>();
			// The UIManager's audio source is created here because Fill would otherwise give it a
			// separate placeholder object.
			ui.source = ui.gameObject.AddComponent<AudioSource>();
			var ads = Add<AdsManager>("AdsManager", game);
			Add<TouchManager>("TouchManager", game);

			petManager.uiManager = ui;
			petManager.mainGameManager = mainGameManager;
			ui.petManager = petManager;
			ui.adsManager = ads;
			skins.uiManager = ui;
			// The three banners are children of AdsManager, and each gets its own object.
			ads.TopBanner = Add<AdMobBanner>("TopBanner", ads.transform);
			ads.BottomBanner = Add<AdMobBanner>("BannerBottom", ads.transform);
			ads.InterstitialBanner = Add<AdMobBanner>("Interstitial", ads.transform);

			// This link must be set before BuildWorld, which writes evolutionContainer and
			// SkinContainer through petManager.skinSelectorManager.
			petManager.skinSelectorManager = skins;
			BuildWorld(game, petManager, indicators);
			BuildHud(game, ui, petManager);
			BuildContainers(game, ui, petManager);
			BuildPanels(game, ui, language, petManager, mainGameManager, skins);

			// Fill on indicators has to come before the loop below. healContainer, cleanContainer
			// and bathContainer are not set by BuildWorld, so Fill creates them as inactive
			// objects under the indicator object.
			Fill(indicators, indicators.transform);
			// Each care container gets its own particle object as a child.
			foreach (var care in new[] { indicators.healContainer, indicators.cleanContainer, indicators.bathContainer })
				Add<ParticleLogic>("particles", care.transform);
			Fill(petManager, petManager.transform);
			Fill(ui, ui.transform);
			// The panel fields are already set by Panel in BuildPanels. Fill therefore skips them
			// and places the later fields inside the panel that precedes them.
			Fill(language, ui.transform);
			// The skin selector's leftover fields are placed inside SelectSkinPanel.
			Fill(skins, language.SelectSkinPanel.transform);
		}

		static void BuildWorld(Transform game, PetManager petManager, IndicatorManager indicators)
		{
			// Everything in the world is parented to this object under Game, so it shares Game's
			// active state.
			var world = Obj("World", game).transform;
			var background = Add<BackgroundScaling>("Background", world);
			background.gameObject.AddComponent<SpriteRenderer>();
			// The camera is at z = -10. A z of 10 puts the background behind the touchable
			// objects, which sit at z = 0.
			background.transform.position = new Vector3(0, 0, 10);
			background.background = background.gameObject;
			// Both backgrounds are loaded by name, and list index 0 is "background0".
			background.backgrounds = new System.Collections.Generic.List<Sprite> { Resources.Load<Sprite>("background0"), Resources.Load<Sprite>("background1") };
			var backgroundBox = background.gameObject.AddComponent<BoxCollider2D>();
			// The collider covers 10 × 20 units, more than the 5.625 × 10 view, and it starts
			// disabled.
			backgroundBox.size = new Vector2(10, 20);
			backgroundBox.enabled = false;

			Touchable("Cthulhu", world, TouchElements.enTouchObjects.cthulhu, petManager, 0, 0, 2, 2);
			// Poop starts hidden. The indicator code shows it through poopContainer.
			indicators.poopContainer = Touchable("Poop", world, TouchElements.enTouchObjects.poop, petManager, -1.5f, -3, 1, 1);
			indicators.poopContainer.SetActive(false);
			// The lamp is touchable, and its sprite renderer is what the indicators swap between
			// lightsOn and lightsOff. It starts with lightsOn.
			var lamp = Touchable("Lamp", world, TouchElements.enTouchObjects.lightLamp, petManager, 1.8f, 3, 0.8f, 1.2f);
			indicators.lampLightSprite = lamp.AddComponent<SpriteRenderer>();
			indicators.lightsOn = Resources.Load<Sprite>("lightsOn");
			indicators.lightsOff = Resources.Load<Sprite>("lightsOff");
			indicators.lampLightSprite.sprite = indicators.lightsOn;
			Touchable("Lighthouse", world, TouchElements.enTouchObjects.lightHouse, petManager, -2, 2, 1, 2);
			Touchable("City", world, TouchElements.enTouchObjects.city, petManager, 2, -1, 1, 1);
			// The Christmas tree is created inactive and is reachable only through
			// SpecialDays.treeChristmas.
			Add<SpecialDays>("SpecialDays", world).treeChristmas = Obj("ChristmasTree", world, false);
			Add<PetAndWorldAnimation>("PetAndWorld", world).petAndWorldAnimation = Add<Animator>("WorldAnimator", world);
			petManager.skinSelectorManager.evolutionContainer = Obj("evolutionContainer", world).transform;
			petManager.skinSelectorManager.SkinContainer = Obj("SkinContainer", world).transform;
		}

		/// <summary>
		/// Builds one tap target: a TouchElements of the given kind placed at (x, y, 0), with a w ×
		/// h box collider centred on that position. For example, "Lamp" is a 0.8 × 1.2 box at (1.8,
		/// 3). Runner's tap projects this position to the screen.
		/// </summary>
		static GameObject Touchable(string name, Transform parent, TouchElements.enTouchObjects kind, PetManager petManager, float x, float y, float w, float h)
		{
			var touch = Add<TouchElements>(name, parent);
			touch.touchElements = kind;
			touch.petManager = petManager;
			touch.transform.position = new Vector3(x, y, 0);
			touch.gameObject.AddComponent<BoxCollider2D>().size = new Vector2(w, h);
			return touch.gameObject;
		}

		static void BuildHud(Transform game, UIManager ui, PetManager petManager)
		{
			var hud = Obj("HUD", game).transform;
			// The header button and the info container's staticsButton both open the statics
			// panel.
			ui.headerButton = Button("headerButton", hud, ui.ShowStaticsPanel);
			// Both the header button and the footer's witnessButton call WitnessButtonToggle.
			ui.witnessHeaderButton = Button("witnessHeaderButton", hud, ui.WitnessButtonToggle);
			ui.healHeaderButton = Button("healHeaderButton", hud, petManager.Heal);
			// The footer buttons share one parent object, so the UI can hide or show them
			// together.
			ui.footerButtons = Obj("footerButtons", hud);
			var footer = ui.footerButtons.transform;
			ui.foodButton = ImageButton("foodButton", footer, ui.FoodButtonToggle);
			ui.witnessButton = ImageButton("witnessButton", footer, ui.WitnessButtonToggle);
			ui.activitiesButton = ImageButton("activitiesButton", footer, ui.ActivityButtonToggle);
			ui.miniGamesButton = ImageButton("miniGamesButton", footer, ui.MiniGamesButtonToggle);
			ui.inventoryButton = ImageButton("inventoryButton", footer, ui.InventoryButtonToggle);
			ui.infoButton = ImageButton("infoButton", footer, ui.InfoButtonToggle);
			ui.nameButton = ImageButton("nameButton", hud, ui.ShowRenamePanel);
			ui.shareButton = Obj("shareButton", hud);
			ui.editButton = Button("editButton", hud, ui.OnClickEditButton).gameObject;
			// This button starts hidden, while editButton starts shown. The two are swapped by the
			// edit-mode calls.
			ui.closeEditModeButton = Button("closeEditModeButton", hud, ui.CloseEditMode, false).gameObject;
			ui.levelBar = Add<Slider>("levelBar", hud);
			// The level bar runs from its default minimum to 100. Runner prints its value with up
			// to two decimals.
			ui.levelBar.maxValue = 100;
		}

		static void BuildContainers(Transform game, UIManager ui, PetManager petManager)
		{
			// Each menu container starts inactive. The toggle calls wired in BuildHud are what
			// show them.
			ui.foodContainer = Obj("foodContainer", game, false);
			var foods = new FoodData[Foods.Length];
			var favs = new GameObject[Foods.Length];
			var images = new Image[Foods.Length];
			// The index order is triton, fish, men, woman, witness. The three tuple assignments
			// after the loop rely on that order of Foods.
			for (int i = 0; i < Foods.Length; i++)
			{
				var f = Foods[i];
				var food = Add<FoodData>(f.name + "Food", ui.foodContainer.transform);
				(food.foodName, food.weight, food.energy, food.hunger, food.health, food.happiness, food.cost, food.uiManager) = (f.name, f.weight, f.energy, f.hunger, f.health, f.happiness, f.cost, ui);
				// A click on a food item calls that item's own ShowFoodPanelButton.
				food.gameObject.AddComponent<Button>().onClick.AddListener(food.ShowFoodPanelButton);
				images[i] = food.gameObject.AddComponent<Image>();
				// Each favourite marker is an inactive child of its food item.
				favs[i] = Obj(f.name + "Fav", food.transform, false);
				foods[i] = food;
			}
			(petManager.tritonData, petManager.fishData, petManager.menData, petManager.womanData, petManager.witnessData) = (foods[0], foods[1], foods[2], foods[3], foods[4]);
			(ui.tritonButton, ui.fishButton, ui.menButton, ui.womanButton, ui.witnessFoodButton) = (images[0], images[1], images[2], images[3], images[4]);
			(ui.tritonFavImg, ui.fishFavImg, ui.menFavImg, ui.womanFavImg, ui.witnessFavImg) = (favs[0], favs[1], favs[2], favs[3], favs[4]);

			// Activity items get buttons and images just as foods do. Their images are read back
			// with GetComponent in the tuple after the loop.
			ui.activityContainer = Obj("activityContainer", game, false);
			var activities = new ActivityData[Activities.Length];
			for (int i = 0; i < Activities.Length; i++)
			{
				var a = Activities[i];
				var activity = Add<ActivityData>(a.name + "Activity", ui.activityContainer.transform);
				(activity.ActivityName, activity.weight, activity.energy, activity.hunger, activity.health, activity.happiness, activity.cost, activity.uiManager) = (a.name, a.weight, a.energy, a.hunger, a.health, a.happiness, a.cost, ui);
				activity.gameObject.AddComponent<Button>().onClick.AddListener(activity.ShowActivitiesPanelButton);
				activity.gameObject.AddComponent<Image>();
				activities[i] = activity;
			}
			(petManager.destroyCitiesData, petManager.nightmareData, petManager.praysData, petManager.sinkBoatsData) = (activities[0], activities[1], activities[2], activities[3]);
			(ui.destroyCitiesButton, ui.nightmareButton, ui.praysButton, ui.sinkBoatButton) = (activities[0].GetComponent<Image>(), activities[1].GetComponent<Image>(), activities[2].GetComponent<Image>(), activities[3].GetComponent<Image>());

			ui.miniGamesContainer = Obj("miniGamesContainer", game, false);
			// The mini-game buttons are laid out by the grid component on their container.
			ui.miniGamesContainer.AddComponent<AutoGridLayout>();
			var games = new Image[MiniGames.Length];
			for (int i = 0; i < MiniGames.Length; i++)
			{
				// The name is copied into a fresh local on each pass. Without it, every lambda
				// would share the loop's i, and all six would read MiniGames[6] after the loop
				// ends.
				string name = MiniGames[i];
				games[i] = ImageButton(name + "Button", ui.miniGamesContainer.transform, () => ui.ShowMiniGamePanel(name));
			}
			(ui.roguelikeButton, ui.bouncyButton, ui.stickButton, ui.lockButton, ui.brickUpButton, ui.circleButton) = (games[0], games[1], games[2], games[3], games[4], games[5]);

			// The inventory buttons open the store, achievements, help, language and skin panels.
			ui.inventoryContainer = Obj("inventoryContainer", game, false);
			var inventory = ui.inventoryContainer.transform;
			ui.cartButton = ImageButton("cartButton", inventory, ui.ShowIAPPanel);
			ui.achievementsButton = ImageButton("achievementsButton", inventory, ui.ShowAchievementsPanel);
			ui.helpButton = ImageButton("helpButton", inventory, ui.ShowHelpPanel);
			ui.languageButton = ImageButton("languageButton", inventory, ui.ShowLanguagePanel);
			ui.skinButton = ImageButton("skinButton", inventory, ui.ShowSkinPanel);

			// The info container holds the statics, about and settings buttons.
			ui.infoContainer = Obj("infoContainer", game, false);
			ui.staticsButton = ImageButton("staticsButton", ui.infoContainer.transform, ui.ShowStaticsPanel);
			ui.aboutButton = ImageButton("aboutButton", ui.infoContainer.transform, ui.ShowAboutUsPanel);
			ui.settingsButton = ImageButton("settingsButton", ui.infoContainer.transform, ui.ShowSettingsPanel);
		}

		static void BuildPanels(Transform game, UIManager ui, LanguageManager language, PetManager petManager, MainGameManager mainGameManager, SkinSelectorManager skins)
		{
			var panels = Obj("Panels", game).transform;
			// Creates an inactive panel and stores it in the LanguageManager public field with
			// exactly the same name. A name with no matching field makes GetField return null, and
			// the SetValue call then throws. Unless closes is false, the panel also gets a
			// "<name>Close" button that calls ui.CloseButton.
			Transform Panel(string name, bool closes = true)
			{
				var panel = Obj(name, panels, false);
				typeof(LanguageManager).GetField(name).SetValue(language, panel);
				if (closes)
					Button(name + "Close", panel.transform, ui.CloseButton);
				return panel.transform;
			}

			// The start panel has no close button, so invoking is the only way out of it.
			var start = Panel("startGamePanel", false);
			var invoke = Button("invokeButton", start, petManager.Invoke);
			// Listeners run in the order they were added, so petManager.Invoke runs before the
			// panel hides.
			invoke.onClick.AddListener(() => language.startGamePanel.SetActive(false));
			language.startGamePanelButton = Text("invokeText", invoke.transform);

			var reward = Panel("rewardPanel", false);
			Button("rewardAccept", reward, ui.CloseRewardPanel);

			var witness = Panel("witnessPanel");
			language.witnessPanelTitle = Text("witnessPanelTitle", witness);
			language.witnessPanelText = Text("witnessPanelText", witness);
			// Both arrays are sized to match the ten buttons the loop makes. Their index i is also
			// the id that the button passes to ShowPanel.
			ui.witnessNameText = new Text[10];
			ui.witnessButtonImg = new Image[10];
			ui.witnessAlive = Resources.Load<Sprite>("witnessAlive");
			ui.witnessDead = Resources.Load<Sprite>("witnessDead");
			for (int i = 0; i < 10; i++)
			{
				var button = Add<WitnessButton>("witness" + i, witness);
				button.language = language;
				// The id is copied per pass so that each lambda keeps its own index instead of
				// sharing the final value of i, which is 10.
				int id = i;
				button.gameObject.AddComponent<Button>().onClick.AddListener(() => button.ShowPanel(id));
				ui.witnessButtonImg[i] = button.gameObject.AddComponent<Image>();
				ui.witnessNameText[i] = Text("witnessName" + i, button.transform);
			}
			var renameWitness = Panel("renameWitnessPanel");
			language.witnessNameOnInput = Add<InputField>("witnessNameInput", renameWitness);
			Button("witnessRenameConfirm", renameWitness, ui.UpdateNameWitness);
			// The buy panel's only extra button revives the witness.
			Button("reviveButton", Panel("buyWitnessPanel"), ui.ReviveWitness);

			var rename = Panel("renameNamePanel");
			language.nameOnInput = Add<InputField>("nameInput", rename);
			language.placeHolder = Text("placeHolder", rename);
			Button("renameConfirm", rename, ui.OnClickRenameButton);
			// The pet's name text is a child of the HUD's name button, not of a panel.
			language.petName = Text("petName", ui.nameButton.transform);
			language.nameOnStatics = Text("nameOnStatics", Panel("staticsPanel"));

			var miniGame = Panel("startMiniGamePanel");
			var play = Button("playMiniGameButton", miniGame, ui.PlayMiniGame);
			// WhoCallMe is added to the play button, the same way the food and activity confirm
			// buttons get one.
			play.gameObject.AddComponent<WhoCallMe>();
			language.confirmPlayMiniGameButton = play.gameObject;

			var store = Panel("IAPPanel");
			language.removeAdsButton = Button("removeAdsButton", store, ui.OnClickRemoveAdsButton).gameObject;
			language.removeAdsBtnEnabledText = Text("removeAdsText", language.removeAdsButton.transform);
			// The "already purchased" state is a separate inactive object next to the remove-ads
			// button, each with its own text.
			language.alreadyPurchasedButtonAds = Obj("alreadyPurchasedButtonAds", store, false);
			language.removeAdsBtnDisabledText = Text("adsRemovedText", language.alreadyPurchasedButtonAds.transform);
			Button("coinsButton", store, ui.OnClickCoinsPack1000);
			Button("restoreButton", store, ui.OnClickRestorePurchaseButton);
			Button("failedAccept", Panel("purchaseFailedPanel", false), ui.OnClickAcceptButtonOnFailedPurchased);
			// These panels get only their close button, or no button at all for loadingPanel.
			Panel("waitForConnectionPanel");
			Panel("thanksForPurchasePanel");
			Panel("noMoneyPanel");
			Panel("loadingPanel", false);
			Panel("achievementsPanel");
			Panel("aboutPanel");

			// SocialMedia sits directly under Game, and the help buttons call into it.
			var social = Add<SocialMedia>("SocialMedia", game);
			social.urlStringLang = "https://www.facebook.com/CthulhuVirtualPet";
			language.socialUrl = social;
			var help = Panel("helpPanel");
			Button("helpLink", help, () => social.GoToURL(""));
			Button("rateButton", help, social.RateUsURL);

			var languages = Panel("languagePanel");
			// A foreach variable is a fresh copy on every pass, so each lambda keeps its own
			// language name.
			foreach (string name in Languages)
			{
				var button = Add<SetLanguageButton>("lang" + name, languages);
				button.gameObject.AddComponent<Button>().onClick.AddListener(() => button.SetLanguage(name));
			}

			var settings = Panel("settingsPanel");
			language.soundsToggle = Add<Toggle>("soundsToggle", settings);
			// The toggle's new value is ignored. Mute runs on every change, whether the toggle
			// goes on or off.
			language.soundsToggle.onValueChanged.AddListener(on => ui.Mute());
			language.notificationToggle = Add<Toggle>("notificationsToggle", settings);
			// As with sounds, Notifications runs on every change regardless of the new value.
			language.notificationToggle.onValueChanged.AddListener(on => ui.Notifications());
			// The "deep sleep" button opens resetGamePanel, whose confirm button calls
			// GoToDeepSleepMode.
			Button("deepSleepButton", settings, ui.ShowResetGamePanel);
			Button("resetGameButton", settings, ui.OnClickResetGameButton);
			Button("quitButton", settings, mainGameManager.QuitGame);
			// The reset panel has no close button and is left only through confirm or back.
			var deepSleep = Panel("resetGamePanel", false);
			Button("deepSleepConfirm", deepSleep, ui.GoToDeepSleepMode);
			Button("deepSleepBack", deepSleep, ui.CloseDeepSleepPanel);

			var activity = Panel("activitiesPanel");
			// The confirm button's WhoCallMe is what ui keeps; the button itself calls
			// petManager.DoActivities.
			ui.confirmButtonActivityWho = Button("activityConfirm", activity, petManager.DoActivities).gameObject.AddComponent<WhoCallMe>();
			ui.activityWeightText = Text("activityWeightText", activity);
			ui.activityEnergyText = Text("activityEnergyText", activity);
			ui.activityHealthText = Text("activityHealthText", activity);
			ui.activityCoinsText = Text("activityCoinsText", activity);
			var food = Panel("foodPanel");
			// The food panel mirrors the activity panel, with petManager.Feed as the confirm
			// action.
			ui.confirmButtonFoodWho = Button("foodConfirm", food, petManager.Feed).gameObject.AddComponent<WhoCallMe>();
			ui.foodWeightText = Text("foodWeightText", food);
			ui.foodHungerText = Text("foodHungerText", food);
			ui.foodHappinessText = Text("foodHappinessText", food);
			ui.foodCoinsText = Text("foodCoinsText", food);

			// Panel also stores this in language.SelectSkinPanel, which is where Build later fills
			// the skin selector's leftover fields.
			var skinPanel = Panel("SelectSkinPanel");
			Button("skinPrevious", skinPanel, skins.ShowPreviousSkin);
			Button("skinNext", skinPanel, skins.ShowNextSkin);
			skins.ConfirmBtn = Button("skinConfirm", skinPanel, skins.SetSkin).gameObject;
			skins.costSkinObject = Obj("costSkinObject", skinPanel);
			skins.costSkin = Text("costSkin", skins.costSkinObject.transform);
			// Both arrays are sized by the Skins table, so index i holds the same skin in both.
			skins.SkinsImages = new GameObject[Skins.Length];
			skins.skins = new GameObject[Skins.Length];
			for (int i = 0; i < Skins.Length; i++)
			{
				// The skin images start inactive, and each record carries its own index in
				// indexPosition.
				var data = Add<SkinData>("skinImage" + i, skinPanel, false);
				(data.description, data.CostSkin, data.LevelToUnlock, data.indexPosition) = (Skins[i].description, Skins[i].cost, Skins[i].level, i);
				data.gameObject.AddComponent<Image>().sprite = Resources.Load<Sprite>("skin" + i);
				skins.SkinsImages[i] = data.gameObject;
				// Beside its image, each skin gets a look built from the sprite named "skin" plus
				// its index.
				skins.skins[i] = Look("skin" + i);
			}
			skins.evolutions = new GameObject[Evolutions.Length];
			for (int i = 0; i < Evolutions.Length; i++)
				skins.evolutions[i] = Look(Evolutions[i]);
		}

		// A look of the pet (an evolution or a skin): a prefab with its animator and sounds.
		static GameObject Look(string name)
		{
			// The look is created at the root, with no parent.
			var look = Obj(name);
			look.AddComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(name);
			look.AddComponent<Animator>();
			look.AddComponent<AudioSource>();
			look.AddComponent<AnimationSound>();
			// The look is handed to EngineLoop.MakeAsset, in the same way the Stick game's Stand
			// template is.
			EngineLoop.MakeAsset(look);
			return look;
		}

		// The inspector's references that nothing above set: a plain object, UI element or placeholder
		// for each empty field of an engine type. Panels come in inactive, like the other objects
		// that the code shows when needed, and the fields after a panel go inside it.
		static void Fill(Component component, Transform parent)
		{
			// Fields start out placed under parent until a panel field moves them elsewhere.
			Transform under = parent;
			// DeclaredOnly limits the pass to fields declared on the component's own class. Public
			// fields it inherits are left alone.
			foreach (var field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
			{
				var value = field.GetValue(component) as UnityEngine.Object;
				Type type = field.FieldType;
				// The panel check runs before the skip below, so it also applies to panels that
				// are already set. A panel that is still null sends the fields after it back under
				// parent, even though Fill then creates that panel itself.
				if (type == typeof(GameObject) && field.Name.EndsWith("Panel"))
					under = value ? ((GameObject)value).transform : parent;
				// Set references are skipped because an engine object tests as false when it is
				// null. So are fields whose type lies outside the UnityEngine namespaces, such as
				// strings, numbers and the project's own classes. UnityEngine.UI types like Text
				// and Image still pass this check.
				if (value || type.Namespace == null || !type.Namespace.StartsWith("UnityEngine"))
					continue;
				// An empty GameObject field becomes an inactive child object. A Transform field
				// becomes an active child. A Sprite is loaded by the field's name. An AudioClip is
				// constructed with that name. Any other component type is added to a new active
				// child named after the field.
				if (type == typeof(GameObject))
					field.SetValue(component, Obj(field.Name, under, false));
				else if (type == typeof(Transform))
					field.SetValue(component, Obj(field.Name, under).transform);
				else if (type == typeof(Sprite))
					field.SetValue(component, Resources.Load<Sprite>(field.Name));
				else if (type == typeof(AudioClip))
					field.SetValue(component, new AudioClip(field.Name));
				else if (typeof(Component).IsAssignableFrom(type))
					field.SetValue(component, Obj(field.Name, under).AddComponent(type));
			}
		}
	}
}
