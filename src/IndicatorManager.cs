/*
 * Shows or hides the scene objects that reflect the pet's state. These are the poop pile, the
 * sickness, weight and witness icons, the activity and eating visuals, and a sun, mid sun or moon
 * picked from the local clock. Start takes the PetManager on the same GameObject and reaches the
 * Pet through its main game manager. Update refreshes only the poop pile each frame; the other
 * methods act only when called. Most toggles check activeSelf first, so SetActive runs only when
 * the shown state has to change.
 */
using UnityEngine;

public class IndicatorManager : MonoBehaviour {
	[HideInInspector]
	public PetManager petManager;
	[HideInInspector]
	Pet pet;
	[HideInInspector]
	public MainGameManager mainGameManger;

	public GameObject foodContainer;



	public Animator foodController;
	public GameObject actionContainer;
	public GameObject playContainer;
	public GameObject playPray;
	public GameObject playDestroyCity;
	public GameObject playSinkBoat;
	public GameObject playNightmare;
	public GameObject playVirus;


	public GameObject healContainer;

	public GameObject poopContainer;

	public GameObject cleanContainer;

	public GameObject bathContainer;

	public GameObject weightIndicator;

	public GameObject sicknessIndicator;

	public GameObject witnessIndicator;

	public GameObject Sleepzzz;

	public GameObject sun;
	public GameObject midSun;
	public GameObject moon;
	public SpriteRenderer lampLightSprite;
	public Sprite lightsOn;
	public Sprite lightsOff;
	public int theTime;



	public GameObject coinContainer;



	private SpriteRenderer indicatorSprite;

	Pet.enStage _lastStageChecked;

	public GameObject editElements;

	/// <summary>
	/// Each lookup reads from the one before it, so the order matters. The sky is set once here and
	/// keeps the start hour until ChangeIndicatorDayOrNight is called again.
	/// </summary>
	void Start () {

		petManager = GetComponent<PetManager>();
		mainGameManger = petManager.mainGameManager;
		pet = mainGameManger.pet;
		ChangeIndicatorDayOrNight ();
		_lastStageChecked = pet.stage;
	
	}
	
	// Update is called once per frame
	void Update () {
		LogicScreenElements ();

		if (_lastStageChecked != this.pet.stage) {
			_lastStageChecked = this.pet.stage;
		}
	}

	public void LogicScreenElements(){

		// poopOnScreen is read as a 0/1 flag; any other value leaves the pile as it is.
		if (pet.poopOnScreen == 1 && poopContainer.activeSelf != true) {
			poopContainer.SetActive (true);
		} else if(pet.poopOnScreen == 0 && poopContainer.activeSelf == true){
				poopContainer.SetActive (false);
		}
	}

	public void TopIndicators(){
		// Nothing changes until the main game manager reports it is initialized, so an early call
		// leaves every top icon as it was.
		if (mainGameManger.isInitialize == false) {
			return;
		}
		if (pet.sick == 1 && sicknessIndicator.activeSelf != true) {
			sicknessIndicator.SetActive (true);
		}else if(pet.sick == 0 && sicknessIndicator.activeSelf != false){
			sicknessIndicator.SetActive (false);
		}

		// The limits are strict, so a weight equal to weightLow or weightHigh shows no icon: with
		// limits 20 and 200, a weight of 200 is fine and 200.5 is flagged.
		if (pet.weight > pet.weightHigh || pet.weight < pet.weightLow) {
			weightIndicator.SetActive (true);
		} else {
			weightIndicator.SetActive (false);
		}

		if (pet.witnessAlert == 1 && witnessIndicator.activeSelf != true) {
			witnessIndicator.SetActive (true);
		}else if(pet.witnessAlert == 0 && witnessIndicator.activeSelf != false){
			witnessIndicator.SetActive (false);
		}
		
	}



	public void HideAllObjectsOnScreen(){
		poopContainer.SetActive (false);
		sicknessIndicator.SetActive (false);
		witnessIndicator.SetActive (false);
		weightIndicator.SetActive (false);
	}

	/// <summary>
	/// An unmatched name turns on only the container with nothing inside it; PlayHideActivity
	/// clears it again.
	/// </summary>
	public void PlayShowActivity(string activityName){
		playContainer.SetActive (true);
		switch (activityName) {
		case "DestroyCities": 
			playDestroyCity.SetActive (true);
			break;
		case "Nightmare": 
			playNightmare.SetActive (true);
			break;
		case "Prays": 
			playPray.SetActive (true);
			break;
		case "SinkBoats": 
			playSinkBoat.SetActive (true);
			break;

		default: 

			break;
		}
	}

	public void PlayHideActivity(){
		playDestroyCity.SetActive (false);
		playPray.SetActive (false);
		playSinkBoat.SetActive (false);
		playVirus.SetActive (false);
		playNightmare.SetActive (false);
		playContainer.SetActive (false);
	}

	/// <summary>
	/// An unmatched food name turns on the container without playing a state, so the animator stays
	/// in whatever state it is in.
	/// </summary>
	public void PlayEatingAnimation(string foodName){
		foodContainer.SetActive (true);
		switch (foodName) {
		case "triton": 
			foodController.Play ("food_chicken");
			break;
		case "fish": 
			foodController.Play ("food_fish");
			break;
		case "men": 
			foodController.Play ("food_men");
			break;
		case "woman": 
			foodController.Play ("food_woman");
			break;
		case "witness": 
			foodController.Play ("food_witness"); 
			break;
		default: 

			break;
		}

	}

	/// <summary>
	/// Reads the local hour on the 24-hour clock: 0–5 gives the moon, 6–7 the mid sun, 8–17 the
	/// sun, 18 the mid sun and 19–23 the moon. For example, 18:30 reads as 18 and shows the mid
	/// sun. Each branch clears all three first, so only one shows.
	/// </summary>
	public void ChangeIndicatorDayOrNight(){
		theTime = int.Parse(System.DateTime.Now.ToString("HH"));
		if (theTime >= 0 && theTime < 6) {
			DisableDayOrNightObj ();
			moon.SetActive (true);
		
		} else if (theTime >= 6 && theTime < 8) {
			DisableDayOrNightObj ();
			midSun.SetActive (true);
		
		} else if (theTime >= 8 && theTime < 18) {
			DisableDayOrNightObj ();
			sun.SetActive (true);
		
		} else if (theTime >= 18 && theTime < 19) {
			DisableDayOrNightObj ();
			midSun.SetActive (true);
		
		} else if (theTime >= 19) {
			DisableDayOrNightObj ();
			moon.SetActive (true);
		}


	}

	public void DisableDayOrNightObj(){
		midSun.SetActive (false);
		sun.SetActive (false);
		moon.SetActive (false);
	}
}
