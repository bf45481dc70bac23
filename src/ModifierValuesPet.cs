using UnityEngine;
using System.Collections;

public class ModifierValuesPet : MonoBehaviour {//código sendo usado no botão de ação
	public int idModifier;//qual modificador vai utilizar da base de dados
	public int waitToStart;//tempo de espera para começar até aplicar os modificadores
	public bool autoStart;//inicia automaticamente quando ative o objeto

	private int _coinCost;//custo que será descontado quando aperte o botão
	private int _hungerValue;//quanto de comida será adicionado
	private int _energyValue;//quanto de energia será adicionado
	private int _healthValue;//quanto de saúde será adicionado
	private int _happinessValue;//quanto de felicidade será adicionado
	private int _weightValue;//quanto de altura possira o Pet adicionado
	
	private ModifiersDatabase _modifiersDatabase;//comunicação como modificador
    public enum enEventAction { eating, playing, negative, injection };
    public enEventAction ActionType = enEventAction.eating;

    AdsManager adsManager;

	// Use this for initialization
	void Start () {
        
         if (PlayerPrefs.GetInt("removeAdsWasPurchased") == 0 && GameObject.Find("AdsManager") != null && !GameData.instance.isFirstTime)
         {
             adsManager = GameObject.Find("AdsManager").GetComponent<AdsManager>();
             adsManager.TopBanner.HideBanner();
             adsManager.InterstitialBanner.ShowBanner();
         }
        

		_modifiersDatabase = GameObject.Find("PetControl").GetComponent<ModifiersDatabase>();//criando conexão com o modificador
		if (autoStart) {
			StartCoroutine ("ApplyCoroutine");//inicia a rotina com aplicação dos modificadores
        }

        switch(ActionType)
        {
            case enEventAction.eating:

                GameObject.Find("PetControl").GetComponent<PetControl>().Eating();

                break;
            case enEventAction.playing:

                GameObject.Find("PetControl").GetComponent<PetControl>().Playing();

                break;
            case enEventAction.negative:

                GameObject.Find("PetControl").GetComponent<PetControl>().Negative();

                break;
            case enEventAction.injection:

                GameObject.Find("PetControl").GetComponent<PetControl>().Healing();
                GameData.instance.pet.sick = 0;
                break;
        }
	}
	
	public IEnumerator ApplyCoroutine(){//rotina responsável por aplicar os modificadores
		
		_modifiersDatabase = GameObject.Find("PetControl").GetComponent<ModifiersDatabase>();//criando conexão com o modificador
		
		_coinCost = _modifiersDatabase.Modifiers [idModifier].coinCost;//acessando o valor na database de acordo com a posição do Array
		_hungerValue = _modifiersDatabase.Modifiers [idModifier].hungerValue;//acessando o valor na database de acordo com a posição do Array
		_energyValue = _modifiersDatabase.Modifiers [idModifier].energyValue;//acessando o valor na database de acordo com a posição do Array
		_healthValue = _modifiersDatabase.Modifiers [idModifier].healthValue;//acessando o valor na database de acordo com a posição do Array
		_happinessValue = _modifiersDatabase.Modifiers [idModifier].happinessValue;//acessando o valor na database de acordo com a posição do Array
		_weightValue = _modifiersDatabase.Modifiers [idModifier].weightValue;//acessando o valor na database de acordo com a posição do Array

		if (waitToStart >= 0) {//se houver espera para aplicar os modificadores
			yield return new WaitForSeconds(waitToStart);//que irá esperar
		}

		if(_coinCost != 0){//se algum valor for diferente de 0
			GameData.instance.AddCoins(_coinCost);//aplica os modificadores mencionando o valor que foi alterado. para AddCoins é necessário passar o valor negativo.
		}

		if(_hungerValue != 0){//se algum valor for diferente de 0
			GameData.instance.pet.AddHunger(_hungerValue);//aplica os modificadores mencionando o valor que foi alterado
			//Aplica o efeito gráfico do canvas do pop comumente sendo aplicado na começa mais específico
			GameObject.Find("Interface").GetComponent<InterfaceAnimation>().IncreaseFood();
			yield return new WaitForSeconds(1);//espera 1 segundo para da sequência de códigos com isso é provocado uma espec de animação entre cada código
		}

		if(_energyValue != 0){
			GameData.instance.pet.AddEnergy(_energyValue);//aplica os modificadores mencionando o valor que foi alterado
			//Aplica o efeito gráfico do canvas do pop comumente sendo aplicado na começa mais específico
			GameObject.Find("Interface").GetComponent<InterfaceAnimation>().IncreaseEnergy();
			yield return new WaitForSeconds(1);//espera 1 segundo para da sequência de códigos com isso é provocado uma espec de animação entre cada código
		}

		if(_healthValue != 0){
			GameData.instance.pet.AddHealth(_healthValue);//aplica os modificadores mencionando o valor que foi alterado
			//Aplica o efeito gráfico do canvas do pop comumente sendo aplicado na começa mais específico
			GameObject.Find("Interface").GetComponent<InterfaceAnimation>().IncreaseHealth();
			yield return new WaitForSeconds(1);//espera 1 segundo para da sequência de códigos com isso é provocado uma espec de animação entre cada código
		}

		if(_happinessValue != 0){
			GameData.instance.pet.AddHappiness(_happinessValue);//aplica os modificadores mencionando o valor que foi alterado
			//Aplica o efeito gráfico do canvas do pop comumente sendo aplicado na começa mais específico
			GameObject.Find("Interface").GetComponent<InterfaceAnimation>().IncreaseHappiness();
			yield return new WaitForSeconds(1);//espera 1 segundo para da sequência de códigos com isso é provocado uma espec de animação entre cada código
		}

		if(_weightValue != 0){
			GameData.instance.pet.AddWeight(_weightValue);//aplica os modificadores mencionando o valor que foi alterado
			//Aplica o efeito gráfico do canvas do pop comumente sendo aplicado na começa mais específico
			GameObject.Find("Interface").GetComponent<InterfaceAnimation>().IncreaseWeigth();
			yield return new WaitForSeconds(1);//espera 1 segundo para da sequência de códigos com isso é provocado uma espec de animação entre cada código
		}
	}

	public void ApplyModifier(){
		StartCoroutine ("ApplyCoroutine");
	}
}
