using UnityEngine;

public class OnStartScript : MonoBehaviour {//serve para mostrar ou esconder um objeto quando o painel é ativado
	public GameObject ObjectToShow;//qual objeto será modificado no inicio do painel
	public bool hideTheObject;//deve esconder o objeto informado

	void OnEnable(){//quando ativar o painel será chamada as informações
		//está ativado para funcionar em diversos cenários
		if (hideTheObject) {
			ObjectToShow.SetActive (false);
		} else {
			ObjectToShow.SetActive (true);
		}
	}
}
