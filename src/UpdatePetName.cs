using UnityEngine;
using UnityEngine.UI;
using System.Text.RegularExpressions;

/// <summary>
/// script located at the go
/// that set the name of user pet in the
/// start of the game and when press the "ENTER"
/// </summary>
public class UpdatePetName : MonoBehaviour {

    /// <summary>
    /// Input of the user set the name of the pet
    /// </summary>
	public InputField namePet;

    /// <summary>
    /// Place holder 
    /// the UI Placeholder will only be BLACK when the Game name exactly the same of the user input.
    /// </summary>
    public Text placeHolder;

	/// <summary>
	/// Sets the name of the pet based on the current one in the data
	/// </summary>
	void Start () 
	{
		placeHolder.text = GameData.instance.pet.namePet;
	}

    /// <summary>
    /// Updates the name of the current pet
    /// </summary>
    public void UpdateName()
    {
        // when the user press the button
        // this function is activated to update the pet GAMEDATA
		string newPetName = Regex.Replace(namePet.text, @"[^\w\._]", string.Empty);
		if (newPetName != string.Empty) {
			// save
			GameData.instance.pet.namePet = newPetName.ToUpper ();
		}
		GameObject.Find("Interface").GetComponent<InterfaceUpdateData>().RefreshData();
    }
}
