using UnityEngine;
using UnityEngine.UI;
using Soomla.Store;

public class StoreButtons : MonoBehaviour {
	public GameObject Loading;//objeto responsável por mostrar que está carregando
	public GameObject RemoveAdsBuy;
	public GameObject RemoveAdsBought;

	StoreManager storeManager;
	// Use this for initialization
	void Start () {

		if (GameObject.Find("MainGameControl") != null) {//verifica se existe o objeto do script dentro da cena aberta atual
			storeManager = GameObject.Find("MainGameControl").GetComponent<StoreManager>();//cria uma referencia do objeto já selecionando no inicio do scene para facilitar o desenvolvimento sem precisar repetir esse comando várias vezes
		}
        
        if(StoreManager.instance.CheckIfProductWasPurchased("access_all_features"))
        {
            RemoveAdsBought.SetActive(true);
            RemoveAdsBuy.SetActive(false);
        }
        else
        {
            RemoveAdsBought.SetActive(false);
            RemoveAdsBuy.SetActive(true);
        }
	}
	
	public void OnClickRemoveAdsButton(){
        storeManager.PurchaseProduct();
	}
}
