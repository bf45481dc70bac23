using UnityEngine;
using UnityEngine.UI;

public class ResurrectionWitnessPanel : MonoBehaviour {//categoria renomeada para as testemunhas, só é valido agora para as testemunhas ingame
	public int WitnessId;//qual testemunha será revivida de acordo com a posição do Array
	public int cost;//custo que a testemunha será revivida
	public Text titleWitness;//apenas o nome da testemunha representado no blackPanel já em português e caso vc insira nova testemunha faça corretamente

	public GameObject confirmButton;//objeto que confirma a ação de revivendo escondido caso vc não possua dinheiro
	public GameObject NoMoneyResurrection;//objeto que mostra que não é possivel reviver a testemunha pois vc não possui o dinheiro
	public GameObject ResurrectionText;//objeto que mostra que é possivel reviver se vc possuir o dinheiro

	void OnEnable(){//quando ativar o painel será chamada as informações da testemunha
		titleWitness.text = GameData.instance.pet.witness[WitnessId];//nome da testemunha que irá ser utilizado
		if(GameData.instance.coins >= cost){//compara a quantia de dinheiro que vc possui com o custo de dinheiro passado acima
			//caso vc possui mostra isso abaixo
			confirmButton.SetActive (true);
			ResurrectionText.SetActive (true);
			NoMoneyResurrection.SetActive (false);
		} else {
			//caso vc não possui mostra isso abaixo
			confirmButton.SetActive (false);
			NoMoneyResurrection.SetActive (true);
			ResurrectionText.SetActive (false);
		}
	}

	public void Resurrect(){//sub-rotina para reviver a testemunha
		if(GameData.instance.coins >= cost){//valida se a vc possui dinheiro necessário para reviver a testemunha
			GameData.instance.pet.witnessStatus[WitnessId] = 1;//troca o status da lista no array para 1 que sinaliza que está viva
			GameData.instance.AddCoins(-cost);//adiciona o valor negativo dos coins podendo resultar em diminuir do total
			
			GameData.instance.pet.UpdateWitnessAliveCounter();//atualiza a quantidade de testemunhas vivas no jogo
		}

		//Atualiza os dados na interface do jogo mais especificamente no blackPanelWitness que normalmente mostro esses dados de ReanimateWitness
		if(GameObject.Find ("Interface") != null){
			GameObject.Find ("Interface").GetComponent<InterfaceUpdateData>().RefreshData();
		}
	}
}
