/*
 * At Awake, marks a skin as purchased when its indexPosition appears among the '#'-separated
 * indices in the pet's skinsPurchased string.
 */
using UnityEngine;

public class SkinData : MonoBehaviour {

	public string description;
	public int CostSkin;
	public int LevelToUnlock;
	public int indexPosition;
	public bool isEvolution;
	public bool isPurchased;

	public void Awake(){

		string[] notes = GameData.instance.pet.skinsPurchased.Split('#');

		for (int i = 0; i < notes.Length; i++) {
			if(notes[i] == indexPosition.ToString()){
				isPurchased = true;
				return;
			}
		}
	}
}
