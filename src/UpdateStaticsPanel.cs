using UnityEngine;
/// <summary>
/// Statics panel.
/// This file is the talk of statistic panel
/// with all the RPG STATUS
/// </summary>
using UnityEngine.UI;

/// <summary>
/// Update the UI stasuts of every property
/// that we save in the cloud as points
/// thsi script get all the class of Pet data
/// identify the level and his properts
/// in the end show all in the game at the UI
/// </summary>
public class UpdateStaticsPanel : MonoBehaviour {

	private Pet _pet;
    /// <summary>
    /// Name of the cat as a label
    /// </summary>
	public Text name;

	public Text edad;

	public Text status;

	public Text level;

	public Text weight;
	
	public Text weightIdeal;

	public GameObject indicator;

	public GameObject weightObese;

	public GameObject weightSkinny;

	public GameObject stink;

	public GameObject poop;

	public GameObject sick;
	
	// Use this for initialization
	void Start () 
	{
		_pet = GameData.instance.pet;
		
		_pet.CheckWeight();
		
		// initialize the important variables at startApp
		name.text = _pet.namePet.ToUpper();
		
		edad.text = _pet.age.ToString();

		level.text = _pet.level.ToString();

		weight.text = _pet.weight.ToString();

		weightIdeal.text = ((_pet.weightHigh+_pet.weightLow)/2).ToString("0");


		switch (GameData.instance.pet.stage)
		{
			case Pet.enStage.Infancy:
				status.text = "infante";
				break;
			case Pet.enStage.Adolescence:
				status.text = "adolescente";
				break;		
			case Pet.enStage.Prime:
				status.text = "prime";
				break;
			case Pet.enStage.Elder:
				status.text = "sabio";
				break;		
			case Pet.enStage.God:
				status.text = "God";
				break;
			default:
				status.text = "none";
				break;
		}

		if (_pet.sick == 1 || _pet.weightState != "correct" || _pet.poopOnScreen == 1 || _pet.stinkOnScreen == 1)
		{
			indicator.SetActive(true);

			if (_pet.sick == 1)
			{
				sick.SetActive(true);
			}
			
			if (_pet.weightState == "obese")
			{
				weightObese.SetActive(true);
			}
			
			if (_pet.weightState == "skinny")
			{
				weightSkinny.SetActive(true);
			}
			
			if (_pet.poopOnScreen == 1)
			{
				poop.SetActive(true);
			}
			
			if (_pet.stinkOnScreen == 1)
			{
				stink.SetActive(true);
			}
			
		}
	}
}
