using UnityEngine;

public class GameStartSetup : MonoBehaviour
{
    public GameObject StartPanel; //Painel para iniciar o jogo e colocar o nome do pet 
    public GameObject Interface;   //Menu de status
    public GameObject BlockInterface; //Objeto que bloqueia o menu impedindo o usuario de chamar operações (util para usar durante a animação)
    private Pet _pet;
    private void Start() {
        // 1 - Ao abrir o jogo pela primeira vez o jogador pode dar um nome para o seu pet, caso ele não faça, o nome padrão é Cthulhu
        _pet = GameData.instance.pet;
        GameData.instance.inMiniMode = false;
        if(GameData.instance.isFirstTime){
            StartPanel.SetActive(true);
            SetDefaultValues();
        }
        else{
            //2 -Ao entrar no jogo novamente, o jogo ira puxar as informações do ultimo save e os atuais níveis de status do pet
            StartInterface();            
        }

        if(PlayerPrefs.GetInt("areSoundsOn",1) == 1){
            AudioListener.volume = 1f;
        }
        else{
            AudioListener.volume = 0f;
        }

        if(GameObject.Find("BannerBottom") != null){
            GameObject.Find("BannerBottom").GetComponent<AdMobBanner>().HideBanner();
        }
    }

    //Reseta alguns status e update as witness
    public void SetDefaultValues(){
        _pet.hungerBar = 10;    //max value 100
        _pet.energyBar = 80;    //max value 100
        _pet.healthBar = 50;    //max value 100
        _pet.happinessBar = 10; //max value 100
        _pet.poopOnScreen = 1;  //max value 1 ==> max value 2 fli_fly monster
        _pet.stinkOnScreen = 1; //max value 1 ==> max value 2 fli_fly monster
        _pet.stage = Pet.enStage.Infancy;
        _pet.state = Pet.enState.none;
        _pet.state = Pet.enState.idle;
        _pet.age = 0;
        _pet.weight = 45.0f;
        _pet.namePet = "CTHULHU";
        _pet.sick = 0;
        _pet.weightAlert = 0;
        _pet.witnessAlert = 0;
        _pet.level = 0;
        _pet.levelBar = 0;
        _pet.ageTimeCounter = 0;
        GameData.instance.AddCoins(1000);
        _pet.RestartWitness();
        _pet.UpdateWitnessAliveCounter();
    }  
    
    public void StartInterface(){
        Interface.SetActive(true);
        Interface.GetComponent<InterfaceUpdateData>().RefreshData(); //Atualiza os dados da interface
    }

    public void EnableInterface(){
        BlockInterface.SetActive(false);
    }

    public void DisableInterface(){
        BlockInterface.SetActive(true);
    }
}
