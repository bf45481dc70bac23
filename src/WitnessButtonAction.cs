using UnityEngine;
using UnityEngine.UI;

public class WitnessButtonAction : MonoBehaviour {
	public int WitnessId;//posição da testemunha na array
	public GameObject RenameWitnessPanel;//painel para renomear a testemunha
	public GameObject ResurrectionPanel;//painel para reviver a testemunha
	public Text title;//titulo do botão

	public void ShowWindow(){//sub-rotina da classe
		if (GameData.instance.pet.witnessStatus[WitnessId] == 1) {//se a testemunha desejada estiver viva marcada por 1
			RenameWitnessPanel.GetComponent<RenameWitnessNamePanel> ().WitnessId = WitnessId;//passa a id da posição dela no array
			RenameWitnessPanel.SetActive (true);//ativa o painel
		} else {//se a testemunha desejada estiver morta marcada por 0
			ResurrectionPanel.GetComponent<ResurrectionWitnessPanel> ().WitnessId = WitnessId;//passa a id da posição dela no array
			ResurrectionPanel.SetActive (true);//ativa o painel
		}
	}
}
