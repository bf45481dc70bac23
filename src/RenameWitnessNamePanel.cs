using UnityEngine;
using UnityEngine.UI;
using System.Text.RegularExpressions;

public class RenameWitnessNamePanel : MonoBehaviour {//categoria renomeada de RenamePetName só é valido agora para as testemunhas ingame
	public int WitnessId;//qual testemunha irá rennomear de acordo com a posição do Array
	public InputField renameInput;//objeto responsável por alterar o nome no script
	public Text placeHolder;//placeHolder tipo aquele nome que aparece ao vivo no input

	void OnEnable(){//quando ativar o painel será chamada as informações da testemunha
		placeHolder.text = GameData.instance.pet.witness[WitnessId];//Mostra o nome atual da testemunha
	}

	public void Confirm(){//confirmação do botão no input field
		//abaixo tem uma regra para aceitar apenas alguns caracteres, regra simples para bloquear caracteres simbolos como @#)(^~*%.
		string regexString = Regex.Replace(renameInput.text, @"[^\w\._]", string.Empty );//comparação entre texto do input field apenas de acordo com o código de regera
		if(regexString != string.Empty){//se o valor do input field for diferente de vazio ou nulo
			GameData.instance.pet.witness[WitnessId] = regexString;//troca o nome atual para o nome digitado caso atenda a regra de comparação
			renameInput.text = null;//limpa o input field
		}
	}
}
