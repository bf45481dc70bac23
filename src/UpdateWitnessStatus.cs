/*
 * Mirrors ten pet flags onto ten UI entries. Each entry takes its label from
 * GameData.instance.pet.witness and its state from witnessStatus at the same index, so witness1
 * pairs with index 0 and witness10 with index 9. An entry counts as met only when its status is
 * exactly 1, and any other value adds a (!) to the label. RefreshStatus runs from Start and sets
 * both toggled children in either branch, so calling it again simply re-applies the current data.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Update cats status
/// this script is just a final indicator
/// while the user is playing the game,
/// this method check every status CHANGE
/// in the cats visual "point-system" changes
/// it will verify is the points it activates or DEactivate an incigator (a red or exclamation point near the visual point )
/// </summary>
public class UpdateWitnessStatus : MonoBehaviour {

	/// <summary>
	/// Each entry needs at least three children: child 0 holding a Text label, child 1 shown when
	/// the flag is unmet, and child 2 shown when it is met.
	/// </summary>
	public GameObject witness1; 
	public GameObject witness2; 
	public GameObject witness3; 
	public GameObject witness4; 
	public GameObject witness5; 
	public GameObject witness6;
	public GameObject witness7; 
	public GameObject witness8; 
	public GameObject witness9; 
	public GameObject witness10; 
	// Use this for initialization
	void Start () {

        // Fills all ten entries from the data as it stands when this object starts; later changes
        // show only after RefreshStatus runs again.
        RefreshStatus();

	}

    /// <summary>
    /// Reads GameData.instance.pet again for every entry rather than caching it, so whatever pet
    /// GameData holds at call time is shown.
    /// </summary>
    public void RefreshStatus()
    {
        //Game Objects
        // that can be default active or deactivated
        // if the points of the given pet point was achived or not

        if (GameData.instance.pet.witnessStatus[0] == 1)
        {
            // A met flag shows the bare label; for example status 1 with label A shows A, child 2
            // on and child 1 off.
            witness1.transform.GetChild(0).gameObject.GetComponent<Text>().text = GameData.instance.pet.witness[0];
            witness1.transform.GetChild(2).gameObject.SetActive(true);
            witness1.transform.GetChild(1).gameObject.SetActive(false);

        }
        else
        {
            // Status 0, or any value other than 1, gives A (!) with child 1 on and child 2 off.
            witness1.transform.GetChild(0).gameObject.GetComponent<Text>().text = GameData.instance.pet.witness[0] + " (!)";
            witness1.transform.GetChild(1).gameObject.SetActive(true);
            witness1.transform.GetChild(2).gameObject.SetActive(false);

        }

        // Both arrays must hold at least ten items, since indexes up to 9 are read without a
        // bounds check.
        if (GameData.instance.pet.witnessStatus[1] == 1)
        {
            witness2.transform.GetChild(0).gameObject.GetComponent<Text>().text = GameData.instance.pet.witness[1];
            witness2.transform.GetChild(2).gameObject.SetActive(true);
            witness2.transform.GetChild(1).gameObject.SetActive(false);

        }
        else
        {
            witness2.transform.GetChild(0).gameObject.GetComponent<Text>().text = GameData.instance.pet.witness[1] + " (!)";
            witness2.transform.GetChild(1).gameObject.SetActive(true);
            witness2.transform.GetChild(2).gameObject.SetActive(false);

        }

        if (GameData.instance.pet.witnessStatus[2] == 1)
        {
            // The label is rebuilt from the data on every call, so an earlier (!) suffix never
            // piles up.
            witness3.transform.GetChild(0).gameObject.GetComponent<Text>().text = GameData.instance.pet.witness[2];
            witness3.transform.GetChild(2).gameObject.SetActive(true);
            witness3.transform.GetChild(1).gameObject.SetActive(false);

        }
        else
        {
            witness3.transform.GetChild(0).gameObject.GetComponent<Text>().text = GameData.instance.pet.witness[2] + " (!)";
            witness3.transform.GetChild(1).gameObject.SetActive(true);
            witness3.transform.GetChild(2).gameObject.SetActive(false);

        }

        // Blocks are independent; one entry's status does not change another entry's display.
        if (GameData.instance.pet.witnessStatus[3] == 1)
        {
            witness4.transform.GetChild(0).gameObject.GetComponent<Text>().text = GameData.instance.pet.witness[3];
            witness4.transform.GetChild(2).gameObject.SetActive(true);
            witness4.transform.GetChild(1).gameObject.SetActive(false);

        }
        else
        {
            // A missing Text on child 0 makes this line throw, which stops the entries after it
            // from updating.
            witness4.transform.GetChild(0).gameObject.GetComponent<Text>().text = GameData.instance.pet.witness[3] + " (!)";
            witness4.transform.GetChild(1).gameObject.SetActive(true);
            witness4.transform.GetChild(2).gameObject.SetActive(false);

        }

        if (GameData.instance.pet.witnessStatus[4] == 1)
        {
            witness5.transform.GetChild(0).gameObject.GetComponent<Text>().text = GameData.instance.pet.witness[4];
            witness5.transform.GetChild(2).gameObject.SetActive(true);
            witness5.transform.GetChild(1).gameObject.SetActive(false);

        }
        else
        {
            witness5.transform.GetChild(0).gameObject.GetComponent<Text>().text = GameData.instance.pet.witness[4] + " (!)";
            witness5.transform.GetChild(1).gameObject.SetActive(true);
            witness5.transform.GetChild(2).gameObject.SetActive(false);

        }

        // The same two-child toggle repeats here; both children are set each time, so a flipped
        // status clears the earlier display.
        if (GameData.instance.pet.witnessStatus[5] == 1)
        {
            witness6.transform.GetChild(0).gameObject.GetComponent<Text>().text = GameData.instance.pet.witness[5];
            witness6.transform.GetChild(2).gameObject.SetActive(true);
            witness6.transform.GetChild(1).gameObject.SetActive(false);

        }
        else
        {
            witness6.transform.GetChild(0).gameObject.GetComponent<Text>().text = GameData.instance.pet.witness[5] + " (!)";
            witness6.transform.GetChild(1).gameObject.SetActive(true);
            witness6.transform.GetChild(2).gameObject.SetActive(false);

        }

        // Text is set before the toggles, but the order among the three steps has no effect since
        // each touches a different child.
        if (GameData.instance.pet.witnessStatus[6] == 1)
        {
            witness7.transform.GetChild(0).gameObject.GetComponent<Text>().text = GameData.instance.pet.witness[6];
            witness7.transform.GetChild(2).gameObject.SetActive(true);
            witness7.transform.GetChild(1).gameObject.SetActive(false);

        }
        else
        {
            witness7.transform.GetChild(0).gameObject.GetComponent<Text>().text = GameData.instance.pet.witness[6] + " (!)";
            witness7.transform.GetChild(1).gameObject.SetActive(true);
            witness7.transform.GetChild(2).gameObject.SetActive(false);
        }

        // If an entry has fewer than three children, GetChild fails here and the remaining entries
        // keep their old state.
        if (GameData.instance.pet.witnessStatus[7] == 1)
        {
            witness8.transform.GetChild(0).gameObject.GetComponent<Text>().text = GameData.instance.pet.witness[7];
            witness8.transform.GetChild(2).gameObject.SetActive(true);
            witness8.transform.GetChild(1).gameObject.SetActive(false);

        }
        else
        {
            witness8.transform.GetChild(0).gameObject.GetComponent<Text>().text = GameData.instance.pet.witness[7] + " (!)";
            witness8.transform.GetChild(1).gameObject.SetActive(true);
            witness8.transform.GetChild(2).gameObject.SetActive(false);
        }

        if (GameData.instance.pet.witnessStatus[8] == 1)
        {
            witness9.transform.GetChild(0).gameObject.GetComponent<Text>().text = GameData.instance.pet.witness[8];
            witness9.transform.GetChild(2).gameObject.SetActive(true);
            witness9.transform.GetChild(1).gameObject.SetActive(false);

        }
        else
        {
            witness9.transform.GetChild(0).gameObject.GetComponent<Text>().text = GameData.instance.pet.witness[8] + " (!)";
            witness9.transform.GetChild(1).gameObject.SetActive(true);
            witness9.transform.GetChild(2).gameObject.SetActive(false);
        }

        // The last entry reads index 9, the highest index this method uses.
        if (GameData.instance.pet.witnessStatus[9] == 1)
        {
            witness10.transform.GetChild(0).gameObject.GetComponent<Text>().text = GameData.instance.pet.witness[9];
            witness10.transform.GetChild(2).gameObject.SetActive(true);
            witness10.transform.GetChild(1).gameObject.SetActive(false);

        }
        else
        {
            witness10.transform.GetChild(0).gameObject.GetComponent<Text>().text = GameData.instance.pet.witness[9] + " (!)";
            witness10.transform.GetChild(1).gameObject.SetActive(true);
            witness10.transform.GetChild(2).gameObject.SetActive(false);
        }

           }
}
