/*
 * Hides the witness panel and records the chosen index, then opens the rename panel for a living
 * witness (status 1) or the buy panel otherwise.
 */
using UnityEngine;

public class WitnessButton : MonoBehaviour
{
	public LanguageManager language;

	public void ShowPanel(int witnessID)
	{
		language.witnessPanel.SetActive(false);

		language.witnessSelectedID = witnessID;

		if(GameData.instance.pet.witnessStatus[witnessID] == 1)
		{
			language.witnessNameOnInput.text = GameData.instance.pet.witness[witnessID];
			language.renameWitnessPanel.SetActive(true);
		}
		else
		{
			//Show for buy prayer	
			language.buyWitnessPanel.SetActive(true);
		}
	}
}
