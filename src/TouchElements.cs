/*
 * Sits on tappable scene objects. TouchManager sends OnTouchDown to the object under a finger, and
 * touchElements chooses the reaction. In edit mode, the lighthouse, lamp and city close edit mode
 * and open achievements. Outside edit mode, the pet reacts to taps, poop is cleaned, and the lamp
 * toggles sleep.
 */
using UnityEngine;
using System.Collections;

public class TouchElements : MonoBehaviour {

	public enum enTouchObjects{cthulhu, poop, lightHouse, lightLamp, city};
	public PetManager petManager;
	public enTouchObjects touchElements;


	public void OnTouchDown(){
		switch (touchElements) {
		case enTouchObjects.cthulhu:
			// A pet tap counts only when the pet is idle, the game is initialized and edit mode is
			// off.
			if (petManager.pet.state == Pet.enState.idle && petManager.uiManager.mainGameManger.isInitialize && !GameData.instance.inEditMode) {
				StartCoroutine (TouchPetCoroutine());
			}
			break;
		case enTouchObjects.poop:
			if(!GameData.instance.inEditMode){
				petManager.Clean ();
			}
			break;
		case enTouchObjects.lightHouse:
			if (GameData.instance.inEditMode) {
				petManager.uiManager.CloseEditMode ();
				petManager.uiManager.ShowAchievementsPanel ();			
			}
			break;
		case enTouchObjects.lightLamp:
			if (GameData.instance.inEditMode) {
				petManager.uiManager.CloseEditMode ();
				petManager.uiManager.ShowAchievementsPanel ();
			} else if (petManager.pet.state == Pet.enState.idle || petManager.pet.state == Pet.enState.sleeping) { 
				if (petManager.uiManager.mainGameManger.isInitialize) {
					petManager.Sleep();
				}
			}
			break;
		case enTouchObjects.city:
			if (GameData.instance.inEditMode) {
				petManager.uiManager.CloseEditMode ();
				petManager.uiManager.ShowAchievementsPanel ();
			}		
			break;
		}
	}

	/// <summary>
	/// A stinking pet is bathed instead of touched. Otherwise the state is touching for one second,
	/// which blocks actions and the mood replay in Update. Happiness rises by 1 only when the pet
	/// is not angry.
	/// </summary>
	IEnumerator TouchPetCoroutine()
	{
		if (petManager.pet.stinkOnScreen == 1) {
			petManager.Bath ();
			yield break;
		}

		petManager.pet.state = Pet.enState.touching;
		if (petManager.pet.moodState == Pet.enMoodState.angry) {
			petManager.skinSelectorManager.animator.Play ("surprise");
		} else {
			petManager.skinSelectorManager.animator.Play ("surprise");
			petManager.pet.AddHappiness(1);
		}

		yield return new WaitForSeconds (1f);

		petManager.pet.state = Pet.enState.idle;
	}
}
