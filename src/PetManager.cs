/*
 * Runs the pet's main game loop and turns player commands into stat changes and animations. Awake
 * takes the pet from GameData, finds the sibling components and resets stats on a first run. Start
 * runs InitializeGame when it is not a first run; on a first run, Invoke or RestartGame later
 * plays the birth sequence in WaitForAnimationToPlay, which ends by calling InitializeGame and
 * starting the pet's life. Feed, DoActivities, Heal, Clean and Bath wake a sleeping pet and then
 * act only when the pet is idle. They start coroutines on ActionCoroutines and play states on the
 * animator that SkinSelectorManager exposes. Every frame, Update replays the mood or negative
 * animation from pet.state.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// These attributes make sure both components exist, so the GetComponent calls in Awake find them.
/// </summary>
[RequireComponent(typeof (ActionCoroutines))]
[RequireComponent(typeof (IndicatorManager))]
public class PetManager : MonoBehaviour {

	public UIManager uiManager;
	public MainGameManager mainGameManager;

	[HideInInspector] public ActionCoroutines actionCoroutines;
	[HideInInspector] public Pet pet;
	[HideInInspector] public IndicatorManager indicatorManager;
	
	public GameObject bornSprite;
	public Animator petAnimations;
	public Animator petBorn;
	public Animator sleepBarIcon;
	public bool isInitialize;
	public GameObject petLevel0Active;

	/// <summary>
	/// Stats and cost for each dish. Feed picks one by the string in
	/// uiManager.confirmButtonFoodWho.who.
	/// </summary>
	public FoodData fishData;
	public FoodData tritonData;
	public FoodData menData;
	public FoodData womanData;
	public FoodData witnessData;

	/// <summary>
	/// Stats and cost for each activity. DoActivities picks one by the string in
	/// uiManager.confirmButtonActivityWho.who.
	/// </summary>
	public ActivityData destroyCitiesData;
	public ActivityData nightmareData;
	public ActivityData praysData;
	public ActivityData sinkBoatsData;

	public SkinSelectorManager skinSelectorManager;

	/// <summary>
	/// Awake runs before any Start, so on a first run the default stats are in place before other
	/// components read the pet.
	/// </summary>
	void Awake()
	{
		pet = GameData.instance.pet;
		indicatorManager = GetComponent<IndicatorManager> ();
		actionCoroutines = GetComponent<ActionCoroutines> ();

		if(GameData.instance.isFirstTime)
		{
			SetDefaultValues();
		}
	}

	/// <summary>
	/// On a first run InitializeGame is skipped here and runs only when the birth sequence
	/// finishes. inMiniMode is cleared on every start.
	/// </summary>
	void Start() {
		GameData.instance.inMiniMode = false;
		if(!GameData.instance.isFirstTime)
			InitializeGame ();
	}

	void Update () 
	{
		UpdateLastState ();
	}


	/// <summary>
	/// Only the idle and negativeAnswer states play an animation here. States such as touching or
	/// none leave the running animation alone until the state changes back.
	/// </summary>
	void UpdateLastState(){

		if (pet.state == Pet.enState.idle) {
			PlayMood ();
		}

		if(pet.state == Pet.enState.negativeAnswer){
			skinSelectorManager.animator.Play ("negative");
		}
	}

	/// <summary>
	/// Sets the initialized flag in PlayerPrefs and on MainGameManager. TouchElements checks that
	/// flag before a tap on the pet or lamp does anything.
	/// </summary>
	public void InitializeGame()
	{
		PlayerPrefs.SetInt ("isInitializeGame", 1);

		mainGameManager.isInitialize = true;

		pet.CheckWeight ();
		uiManager.UpdateName ();
		PlayMood ();

		// A pet saved while asleep gets its lamp, sleep icon and animation restored.
		if (pet.state == Pet.enState.sleeping) {
			indicatorManager.lampLightSprite.sprite = indicatorManager.lightsOff;
			indicatorManager.Sleepzzz.SetActive(true);
			skinSelectorManager.animator.Play ("sleep");
			sleepBarIcon.SetBool ("isSleeping", true);
		}

		// A pet with an empty hunger bar is woken here, just as Sleep refuses to put it to bed
		// when hungerBar is 0.
		if (pet.hungerBar == 0) {
			WakeUpIfSleeping ();
		}

		uiManager.UpdateName ();
		uiManager.SetActualNameOnInput ();
		// Random.Range with int arguments excludes the upper bound, so 5 foods give an index from
		// 0 to 4. An empty foodsArray makes Random.Range(0, 0) return 0, and indexing that empty
		// array throws.
		pet.favoriteFood = pet.foodsArray[UnityEngine.Random.Range(0, pet.foodsArray.Length)]; 
		pet.setNewWeightValues ();
		indicatorManager.TopIndicators ();
	}



	/// <summary>
	/// Birth sequence. Setting the state to none and stopping the pet's coroutines keeps actions
	/// and the mood replay in Update from running while the birth sprite shows for animLenght
	/// seconds.
	/// </summary>
	IEnumerator WaitForAnimationToPlay(float animLenght)
	{
		pet.state = Pet.enState.none;
		pet.StopAllPetCoroutines ();

		uiManager.blackBackground.SetActive (false);
		uiManager.shareButton.SetActive (false);
		uiManager.editButton.SetActive (false);

		bornSprite.SetActive (true);

		indicatorManager.HideAllObjectsOnScreen ();
		yield return new WaitForSeconds (animLenght);

		bornSprite.SetActive (false);

		// This is checked before the flag is cleared on the next line, so notifications are set up
		// only on the first birth and not after RestartGame.
		if(GameData.instance.isFirstTime)
		{
			GameData.instance.NotificationsInit ();
		}
		GameData.instance.isFirstTime = false;

		// SkinInit must come before InitializeGame. InitializeGame calls PlayMood, which needs the
		// animator that SkinInit takes from the new pet object, and on a first run
		// SkinSelectorManager.Start skipped SkinInit.
		skinSelectorManager.SkinInit ();
		InitializeGame ();
		pet.StartLiving();
		// Set last, so Update resumes mood animations only after everything above is done.
		pet.state = Pet.enState.idle;
	}

	/// <summary>
	/// Does nothing unless the pet is asleep. It undoes the sleep visuals set by Sleep and
	/// InitializeGame.
	/// </summary>
	void WakeUpIfSleeping()
	{
		if (pet.state == Pet.enState.sleeping) {
			pet.state = Pet.enState.idle;
			sleepBarIcon.SetBool ("isSleeping", false);
			indicatorManager.lampLightSprite.sprite = indicatorManager.lightsOn;
			indicatorManager.Sleepzzz.SetActive (false);
		}
	}

	public void SetName(string value)
	{
		// An empty string keeps the old name. null does not equal string.Empty, so a null value is
		// stored.
		if (value == string.Empty)
			return;
		
		pet.namePet = value;
	}

	/// <summary>
	/// True only when the pet is idle. Touching, none, negativeAnswer and sleeping all block
	/// actions, but callers wake a sleeping pet before asking.
	/// </summary>
	bool CanDoAction()
	{
		if (pet.state == Pet.enState.idle) {
			return true;
		}
		return false;
	}







	public void Feed()
	{
		WakeUpIfSleeping ();
		uiManager.CleanScreen ();

		if(!CanDoAction()){
			return;
		}

		// Eating needs hunger below 100 and the pet not sick (sick == 1). Otherwise the negative
		// answer names the hunger bar.
		if (pet.hungerBar < 100 && pet.sick != 1) {
			string food = uiManager.confirmButtonFoodWho.who;

			switch (food) {
			case "triton":
				// The coin check uses the absolute cost, so a cost stored as -20 still needs 20
				// coins. The raw cost is passed on to EatingCoroutine.
				if (GameData.instance.coins >= Mathf.Abs (tritonData.cost)) {
					StartCoroutine(actionCoroutines.EatingCoroutine(tritonData.weight, tritonData.energy, 
						tritonData.hunger, tritonData.health, tritonData.happiness, 
						tritonData.cost, tritonData.foodName));
					skinSelectorManager.animator.Play ("eat");
					uiManager.source.PlayOneShot (uiManager.buyItem);
				}
				else {
					uiManager.ShowNoMoneyPanel ();
				}
				break;
			case "fish":
				if (GameData.instance.coins >= Mathf.Abs (fishData.cost)) {
					StartCoroutine(actionCoroutines.EatingCoroutine(fishData.weight, fishData.energy, 
						fishData.hunger, fishData.health, fishData.happiness, 
						fishData.cost, fishData.foodName));
					skinSelectorManager.animator.Play ("eat");
					uiManager.source.PlayOneShot (uiManager.buyItem);
				}
				else {
					uiManager.ShowNoMoneyPanel ();
				}

				break;
			case "men":
				if (GameData.instance.coins >= Mathf.Abs (menData.cost)) {
					StartCoroutine(actionCoroutines.EatingCoroutine(menData.weight, menData.energy, 
						menData.hunger, menData.health, menData.happiness, 
						menData.cost, menData.foodName));
					skinSelectorManager.animator.Play ("eat");
					uiManager.source.PlayOneShot (uiManager.buyItem);
				}
				else {
					uiManager.ShowNoMoneyPanel ();
				}

				break;
			case "woman":
				if (GameData.instance.coins >= Mathf.Abs (womanData.cost)) {
					StartCoroutine(actionCoroutines.EatingCoroutine(womanData.weight, womanData.energy, 
						womanData.hunger, womanData.health, womanData.happiness, 
						womanData.cost, womanData.foodName));
					skinSelectorManager.animator.Play ("eat");
					uiManager.source.PlayOneShot (uiManager.buyItem);
				}
				else {
					uiManager.ShowNoMoneyPanel ();
				}

				break;
			case "witness":
				if (GameData.instance.coins >= Mathf.Abs (witnessData.cost)) {
					StartCoroutine(actionCoroutines.EatingCoroutine(witnessData.weight, witnessData.energy, 
						witnessData.hunger, witnessData.health, witnessData.happiness, 
						witnessData.cost, witnessData.foodName));
					skinSelectorManager.animator.Play ("eat");
					uiManager.source.PlayOneShot (uiManager.buyItem);
				}
				else {
					uiManager.ShowNoMoneyPanel ();
				}

				break;
			// An unknown food name starts nothing, but the indicators below still refresh.
			default:
				break;
			}

		} else {
			StartCoroutine(actionCoroutines.NegativeAnswerCoroutine("hungerBar"));
		}
		// This runs on both branches of the hunger check, but not when CanDoAction returned early.
		indicatorManager.TopIndicators ();
	}


	/// <summary>
	/// Works like Feed. It needs energyBar above 10, so exactly 10 is refused, and it starts
	/// ActivitiesCoroutine with the happy animation.
	/// </summary>
	public void DoActivities()
	{
		WakeUpIfSleeping ();
		uiManager.CleanScreen ();

		if(!CanDoAction()){
			return;
		}

		if (pet.energyBar > 10 && pet.sick != 1) {

			string activity = uiManager.confirmButtonActivityWho.who;

			switch (activity) {
			case "DestroyCities":
				if (GameData.instance.coins >= Mathf.Abs (destroyCitiesData.cost)) {
					StartCoroutine(actionCoroutines.ActivitiesCoroutine(destroyCitiesData.weight, destroyCitiesData.energy, 
						destroyCitiesData.hunger, destroyCitiesData.health, destroyCitiesData.happiness, 
						destroyCitiesData.cost, destroyCitiesData.ActivityName));
					skinSelectorManager.animator.Play ("happy");
					uiManager.source.PlayOneShot (uiManager.buyItem);
				}
				else {
					uiManager.ShowNoMoneyPanel ();
				}

				break;
			case "Nightmare":
				if (GameData.instance.coins >= Mathf.Abs (nightmareData.cost)) {
					StartCoroutine(actionCoroutines.ActivitiesCoroutine(nightmareData.weight, nightmareData.energy, 
						nightmareData.hunger, nightmareData.health, nightmareData.happiness, 
						nightmareData.cost, nightmareData.ActivityName));
					skinSelectorManager.animator.Play ("happy");
					uiManager.source.PlayOneShot (uiManager.buyItem);
				}
				else {
					uiManager.ShowNoMoneyPanel ();
				}
				break;
			case "Prays":
				if (GameData.instance.coins >= Mathf.Abs (praysData.cost)) {
					StartCoroutine(actionCoroutines.ActivitiesCoroutine(praysData.weight, praysData.energy, 
						praysData.hunger, praysData.health, praysData.happiness, 
						praysData.cost, praysData.ActivityName));
					skinSelectorManager.animator.Play ("happy");
					uiManager.source.PlayOneShot (uiManager.buyItem);
				}
				else {
					uiManager.ShowNoMoneyPanel ();
				}
				break;
			case "SinkBoats":
				if (GameData.instance.coins >= Mathf.Abs (sinkBoatsData.cost)) {
					StartCoroutine(actionCoroutines.ActivitiesCoroutine(sinkBoatsData.weight, sinkBoatsData.energy, 
						sinkBoatsData.hunger, sinkBoatsData.health, sinkBoatsData.happiness, 
						sinkBoatsData.cost, sinkBoatsData.ActivityName));
					skinSelectorManager.animator.Play ("happy");
					uiManager.source.PlayOneShot (uiManager.buyItem);
				}
				else {
					uiManager.ShowNoMoneyPanel ();
				}
				break;
			default:
				break;
			}

		}else {
			// Low energy or sickness gives a negative answer that names the energy bar.
			StartCoroutine(actionCoroutines.NegativeAnswerCoroutine("energyBar"));
		}
		indicatorManager.TopIndicators ();
	}


	/// <summary>
	/// Toggles sleep and does not check CanDoAction. A sleeping pet is woken. Any other pet goes to
	/// sleep whatever its state, as long as hungerBar is not 0 and it is not sick. A starving or
	/// sick pet gets the lights on and a hunger negative answer.
	/// </summary>
	public void Sleep()
	{
		uiManager.CleanScreen ();

		if (pet.state == Pet.enState.sleeping) {
			WakeUpIfSleeping ();
			uiManager.HomeScreen ();
		} 
		else if (pet.hungerBar != 0 && pet.sick != 1){

			pet.state = Pet.enState.sleeping;
			indicatorManager.lampLightSprite.sprite = indicatorManager.lightsOff;
			skinSelectorManager.animator.Play ("sleep");
			sleepBarIcon.SetBool ("isSleeping", true);
			indicatorManager.Sleepzzz.SetActive (true);
		} 
		else {
			indicatorManager.lampLightSprite.sprite = indicatorManager.lightsOn;
			uiManager.HomeScreen ();
			StartCoroutine(actionCoroutines.NegativeAnswerCoroutine("hungerBar"));
			indicatorManager.Sleepzzz.SetActive (false);
		}
	}

	/// <summary>
	/// Healing starts only when sick == 1. A healthy pet gets a negative answer that names the
	/// health bar.
	/// </summary>
	public void Heal()
	{
		WakeUpIfSleeping ();
		uiManager.CleanScreen ();

		if (!CanDoAction ()) {
			return;
		}

		if (pet.sick == 1) {
			StartCoroutine(actionCoroutines.HealingCoroutine());
			skinSelectorManager.animator.Play ("surprise");
		}else {
			StartCoroutine(actionCoroutines.NegativeAnswerCoroutine("healthBar"));
		}
	}


	/// <summary>
	/// Cleaning depends on the poopOnScreen flag. With no poop, the negative answer gets an empty
	/// bar name.
	/// </summary>
	public void Clean() 
	{
		WakeUpIfSleeping ();
		uiManager.CleanScreen ();

		if (!CanDoAction ()) {
			return;
		}

		if (pet.poopOnScreen == 1) {
			StartCoroutine(actionCoroutines.CleaningCoroutine());
			skinSelectorManager.animator.Play ("happy");
		}else {
			StartCoroutine(actionCoroutines.NegativeAnswerCoroutine(""));
		}
	}


	/// <summary>
	/// Apart from the idle check, bathing has no condition on the pet's stats. TouchElements calls
	/// it when a tapped pet stinks.
	/// </summary>
	public void Bath() {
		WakeUpIfSleeping ();
		uiManager.CleanScreen ();

		if (!CanDoAction ()) {
			return;
		}


			StartCoroutine(actionCoroutines.BathingCoroutine());
			skinSelectorManager.animator.Play ("bath");

	}

	/// <summary>
	/// A stink flag overrides the mood. exited and happy share the happy animation, and none or any
	/// other mood plays idle.
	/// </summary>
	public void PlayMood()
	{
		if (pet.stinkOnScreen == 1) {
			skinSelectorManager.animator.Play ("stink");
			return;
		}

		switch (pet.moodState) {
		case Pet.enMoodState.angry:
			skinSelectorManager.animator.Play ("angry");
			break;

		case Pet.enMoodState.exited:
			skinSelectorManager.animator.Play ("happy");
			break;

		case Pet.enMoodState.happy:
			skinSelectorManager.animator.Play ("happy");
			break;

		case Pet.enMoodState.none:
			skinSelectorManager.animator.Play ("idle");
			break;

		case Pet.enMoodState.sad:
			skinSelectorManager.animator.Play ("sad");
			break;

		default:
			skinSelectorManager.animator.Play ("idle");
			break;
		}	
	}

	/// <summary>
	/// Starts the 4-second birth sequence and, alongside it, the interstitial ad coroutine.
	/// </summary>
	public void Invoke()
	{
		indicatorManager.HideAllObjectsOnScreen ();
		StartCoroutine (WaitForAnimationToPlay (4f));
		AdsManager.instance.StartInterstitialCoroutine ();
	}

	/// <summary>
	/// Resets stats before the birth sequence, so the InitializeGame call at its end sees the
	/// defaults. No ad is started here.
	/// </summary>
	public void RestartGame()
	{
		SetDefaultValues ();
		uiManager.CleanScreen ();
		indicatorManager.HideAllObjectsOnScreen ();
		StartCoroutine (WaitForAnimationToPlay (4f));
	}
	/// <summary>
	/// Starting stats for a new infant pet. InitializeGame later picks the favorite food again at
	/// random.
	/// </summary>
	public void SetDefaultValues()
	{		
		pet.favoriteFood = pet.foodsArray[UnityEngine.Random.Range(0, pet.foodsArray.Length)];
		pet.hungerBar = 10;
		pet.energyBar = 80;
		pet.healthBar = 50;
		pet.happinessBar = 10;
		pet.poopOnScreen = 0;
		pet.stinkOnScreen = 0;

		pet.stage = Pet.enStage.Infancy ;  
		pet.state = Pet.enState.none;

		pet.age = 0;
		pet.weight = 45;
		pet.namePet = "Cthulhu";
		pet.sick = 0;
		pet.weightAlert = 0;
		pet.witnessAlert = 0;

		pet.level = 0;
		pet.levelBar = 0;
		pet.ageTimeCounter = 0;

		pet.RestartWitness ();
		pet.UpdateWitnessAliveCounter ();
	}
}
