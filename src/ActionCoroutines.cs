/*
 * Runs the timed parts of the pet's actions. Each coroutine sets the pet's state, waits
 * actionTimeSec and then returns the pet to idle, refreshing the top indicators. Eating and
 * activities apply their stat changes at the start, before the wait. The three care actions share
 * CareCoroutine and apply their effect only after the wait, while their container is still shown.
 * All of them read the pet through GameData.instance.
 */
using UnityEngine;
using System.Collections;

public class ActionCoroutines : MonoBehaviour {

	IndicatorManager indicatorManager;

	void Awake(){
		// The IndicatorManager has to be on this same object, because Awake looks it up only here.
		indicatorManager = GetComponent<IndicatorManager> ();
	}

	/// <summary>
	/// The food's stats apply at once, the eating animation plays for actionTimeSec, and then the
	/// food container is hidden.
	/// </summary>
	public IEnumerator EatingCoroutine(int weight, int energy, int hunger, int health, int happiness, int cost, string foodName){
		Pet pet = GameData.instance.pet;
		pet.state = Pet.enState.eating;
		indicatorManager.PlayEatingAnimation (foodName);

		// The favourite food gives the bonus that ShowFoodPanel announces.
		if (foodName == pet.favoriteFood) {
			// For example, fish gives hunger 15 and happiness 0. As the favourite food, that
			// becomes 20 and 10.
			hunger += 5;
			happiness += 10;
		}
		ApplyValues (weight, energy, hunger, health, happiness, cost);

		yield return new WaitForSeconds (pet.actionTimeSec);

		indicatorManager.foodContainer.SetActive (false);
		BackToIdle ();
	}

	public IEnumerator ActivitiesCoroutine(int weight, int energy, int hunger, int health, int happiness, int cost, string activityName){
		Pet pet = GameData.instance.pet;
		pet.state = Pet.enState.playing;
		indicatorManager.PlayShowActivity (activityName);
		// Activity stats apply before the wait, just like food stats, and the activity is hidden
		// afterwards.
		ApplyValues (weight, energy, hunger, health, happiness, cost);

		yield return new WaitForSeconds (pet.actionTimeSec);

		indicatorManager.PlayHideActivity ();
		BackToIdle ();
	}

	/// <summary>
	/// Holds the negative-answer state for one action time and then returns to idle.
	/// </summary>
	public IEnumerator NegativeAnswerCoroutine(string bar){
		GameData.instance.pet.state = Pet.enState.negativeAnswer;
		yield return new WaitForSeconds (GameData.instance.pet.actionTimeSec);
		BackToIdle ();
	}

	public IEnumerator HealingCoroutine(){
		// After the wait, healing clears sickness and adds 50 health.
		return CareCoroutine (Pet.enState.healing, indicatorManager.healContainer, pet => {
			pet.sick = 0;
			pet.AddHealth (50);
		});
	}

	public IEnumerator CleaningCoroutine(){
		return CareCoroutine (Pet.enState.cleaning, indicatorManager.cleanContainer, pet => pet.poopOnScreen = 0);
	}

	public IEnumerator BathingCoroutine(){
		return CareCoroutine (Pet.enState.bathing, indicatorManager.bathContainer, pet => pet.stinkOnScreen = 0);
	}

	// Shows the care while its animation plays, then applies it.
	IEnumerator CareCoroutine(Pet.enState state, GameObject container, System.Action<Pet> apply){
		Pet pet = GameData.instance.pet;
		pet.state = state;
		// The container is shown before the wait and hidden after the effect is applied.
		container.SetActive (true);
		yield return new WaitForSeconds (pet.actionTimeSec);

		apply (pet);
		container.SetActive (false);
		BackToIdle ();
	}

	/// <summary>
	/// Each value is added as given, including the cost. A negative cost, like those in the Main
	/// scene's tables, therefore lowers the coins.
	/// </summary>
	void ApplyValues(int weight, int energy, int hunger, int health, int happiness, int cost){
		Pet pet = GameData.instance.pet;
		pet.AddWeight (weight);
		pet.AddEnergy (energy);
		pet.AddHunger (hunger);
		pet.AddHealth (health);
		pet.AddHappiness (happiness);
		GameData.instance.AddCoins (cost);
	}

	/// <summary>
	/// Idle is set before the indicators refresh, so the refresh sees the final state.
	/// </summary>
	void BackToIdle(){
		GameData.instance.pet.state = Pet.enState.idle;
		indicatorManager.TopIndicators ();
	}
}
