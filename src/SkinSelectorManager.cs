/*
 * Builds the visible pet from a chosen skin or from the evolution prefab for the pet's level. Its
 * Animator is exposed for PetManager and TouchElements to play on. The same class runs the skin
 * browser. The browser moves through SkinsImages by indexImagePosition, and ShowPositionSkin
 * caches that entry's SkinData, which SetSkin then uses to charge coins and record the purchase.
 * Start builds the pet only when it is not a first run; otherwise PetManager calls SkinInit after
 * the birth sequence.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkinSelectorManager : MonoBehaviour {

	public UIManager uiManager;
	public Transform evolutionContainer;
	public Transform SkinContainer;
	public GameObject[] evolutions;
	private int evolutionsMax;
	public GameObject[] skins;
	private int totalSkins;
	public Animator animator;
	private Pet _pet;
	private GameObject ActualPetObject;
	public GameObject[] SkinsImages;
	private int indexImagePosition;
	public Text description;
	public Text costSkin;
	public GameObject costSkinObject;
	public Text levelToUnlock;
	private SkinData skinData;
	public GameObject LockCharacter;
	public GameObject ConfirmBtn;
	public GameObject LockImage;


	void Start () {
		if (!GameData.instance.isFirstTime)
			SkinInit ();
	}

	public void SkinInit()
	{
		_pet = GameData.instance.pet;
		// Removes the previous pet object so that rebuilding does not stack copies.
		DestroyImmediate (ActualPetObject);

		evolutionsMax = evolutions.Length - 1;
		totalSkins = skins.Length;

		if (GameData.instance.pet.isSelectedSomeSkin == 1) {
			ActualPetObject = Instantiate (skins [GameData.instance.pet.SelectedSkin], new Vector3(0,0,0), Quaternion.identity);

			ActualPetObject.transform.SetParent (SkinContainer);
		} else {
			// Levels past the last evolution use the last one. With 4 evolutions, evolutionsMax is
			// 3, so level 5 uses evolutions[3].
			if (_pet.level <= evolutionsMax) {
				ActualPetObject = Instantiate (evolutions [_pet.level], new Vector3 (0, 0, 0), Quaternion.identity);
			} else {
				ActualPetObject = Instantiate (evolutions [evolutionsMax], new Vector3 (0, 0, 0), Quaternion.identity);
			}

			ActualPetObject.transform.SetParent (evolutionContainer);
		}
		// The animator must be taken again each time the pet object is replaced, because callers
		// play animations through this field.
		animator = ActualPetObject.GetComponent<Animator> ();

		indexImagePosition = 0;
		ShowPositionSkin ();
	}

	public void SetSkin(){
		// Coins are checked only for skins not yet bought, so an owned skin can be selected again
		// at no cost.
		if (GameData.instance.coins < skinData.CostSkin && !skinData.isPurchased) {
			uiManager.ShowNoMoneyPanel ();
		} else {
			GameData.instance.pet.SelectedSkin = indexImagePosition;
			GameData.instance.pet.isSelectedSomeSkin = 1;
			DestroyImmediate (ActualPetObject);

			ActualPetObject = Instantiate (skins [GameData.instance.pet.SelectedSkin], new Vector3(0,0,0), Quaternion.identity);
			ActualPetObject.transform.SetParent (SkinContainer);
			animator = ActualPetObject.GetComponent<Animator> ();

			// The new object starts in its default animation, so a sleeping pet gets its sleep
			// animation again.
			if(GameData.instance.pet.state == Pet.enState.sleeping)
				animator.Play ("sleep");

			uiManager.HomeScreen ();

			// Charges only the first time a skin is bought. It appends indexImagePosition with
			// '#', the format SkinData splits and compares against its indexPosition.
			if (!skinData.isPurchased) {
				uiManager.source.PlayOneShot (uiManager.buyItem);
				SkinsImages [indexImagePosition].GetComponent<SkinData> ().isPurchased = true; 
				GameData.instance.AddCoins (-skinData.CostSkin);
				GameData.instance.pet.skinsPurchased += GameData.instance.pet.SelectedSkin.ToString ()+"#";
			}
		}

	}
		

	/// <summary>
	/// Stops at the last entry and hides the current image before showing the next one.
	/// </summary>
	public void ShowNextSkin()
	{
		if (indexImagePosition == SkinsImages.Length - 1)
			return;

		indexImagePosition++;

		if(SkinsImages[indexImagePosition - 1] != null)
			SkinsImages [indexImagePosition - 1].SetActive(false);

		ShowPositionSkin ();
	}

	public void ShowPreviousSkin()
	{
		if (indexImagePosition > 0)
			indexImagePosition--;


		if(SkinsImages[indexImagePosition + 1] != null)
			SkinsImages [indexImagePosition + 1].SetActive(false);
		ShowPositionSkin ();
	}

	/// <summary>
	/// A skin is locked when LevelToUnlock is above the pet's level. For example, needing 3 at
	/// level 2 shows "Need L3" and hides the confirm button. The image is activated only when the
	/// skin is unlocked.
	/// </summary>
	public void ShowPositionSkin()
	{
		skinData = SkinsImages[indexImagePosition].GetComponent<SkinData>();
			
			if (skinData.LevelToUnlock <= _pet.level) {
					LockCharacter.SetActive (false);
					ConfirmBtn.SetActive (true);
					LockImage.SetActive (false);
					levelToUnlock.enabled = false;
					SkinsImages [indexImagePosition].SetActive(true);
				} else {
					LockCharacter.SetActive (true);
					levelToUnlock.enabled = true;
					levelToUnlock.text = "Need L"+skinData.LevelToUnlock.ToString();
					ConfirmBtn.SetActive (false);
					LockImage.SetActive (true);
				}
			
			if (skinData.isPurchased){
					costSkinObject.SetActive (false);
			} else {
					costSkinObject.SetActive (true);
					costSkin.text = skinData.CostSkin.ToString();
			}
			description.text = skinData.description;
		

	}

	public bool IsThisSkinUnlok(int index)
	{

		return true;
	}


}
