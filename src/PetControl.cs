using UnityEngine;
using System.Collections;


public class PetControl : MonoBehaviour
{
    public Pet pet;													//Reference to class PET that contains every status

    public Transform evolutionContainer;							//Transform container that will store the pet
    												//empty a container will act like a UI panel
    public GameObject invokePanel;									//UI panel with the text "An unkown dimension..."
    public GameObject petBorn;										//First version of the pet
    public GameObject[] evolutions;									//Array with all evolution that the pet will have trought the progress
    private GameObject _actualPetObject;							//Current GameObject of the pet, this will be instantiate-ad, so it can be alredy playing the animations
    public Animator animator;										//Animator of the pet
    public InterfaceUpdateData interfaceUpdateData;					//Reference to Interface Script
    public AudioSource audioSource;									//Audiosource of the pet "mouth"
    public AudioClip negativeSound;									//AudioClip that has the same Sound used in "envy" state (no chemistry)

    void Start()
    {
        pet = GameData.instance.pet;

        if (GameData.instance.isFirstTime == false)
        {
            pet.StartLiving();
            LoadPetInit();												//Load actual Pet (based in their current status after the Pet.StartLiving())
            interfaceUpdateData.RefreshData();
            StartCoroutine(RefreshInterface());

        }

    }

    public void invokeCthulhu()
    {
        //Called in Intro of game in the end
        // instantiate the petBorn (this start inactive)

    	Transform mainGameControl = GameObject.Find("MainGameControl").transform;
		GameStartSetup gameSetup = mainGameControl.GetComponent<GameStartSetup>();
        gameSetup.DisableInterface();
        _actualPetObject = Instantiate(petBorn, petBorn.transform.position, petBorn.transform.rotation);
        _actualPetObject.transform.SetParent(evolutionContainer, false);

        //Set first time to false
        PlayerPrefs.SetInt("isInitializeGame", 1);
        GameData.instance.isFirstTime = false;
        interfaceUpdateData.RefreshData();
        StartCoroutine(RefreshInterface());

    }

    public void LoadPetInit()
    {
        //Called in Start of "MainGameControl"
        // if its not the first time of the user
        // load the pet based in their data level
        //Every Pet get a different GameObject
        pet = GameData.instance.pet;
        //Pet limit de 0 a 4
        int petLimit = 4;

        //If the player want a pet
        if (GameData.instance.pet.isSelectedSomeSkin == 1)
        {
            _actualPetObject = Instantiate(evolutions[GameData.instance.pet.SelectedSkin], evolutions[GameData.instance.pet.SelectedSkin].transform.position, evolutions[GameData.instance.pet.SelectedSkin].transform.rotation);
        }
        //based in the level
        // instantiate the correct GameObject (with his respective level animations)
        else if (pet.level <= petLimit)
        {
            _actualPetObject = Instantiate(evolutions[pet.level], evolutions[pet.level].transform.position, evolutions[pet.level].transform.rotation);

        }
        else
        {
            Debug.Log(petLimit);
            _actualPetObject = Instantiate(evolutions[petLimit], evolutions[petLimit].transform.position, evolutions[petLimit].transform.rotation);

        }


        _actualPetObject.transform.SetParent(evolutionContainer, false);

        //Because all the pets "evolution" GameObject have an animator
        //set this script animator as THAT new pet the game object specif animator
        animator = _actualPetObject.GetComponent<Animator>();

    }

    public void Clean()
    {
        //Clean
        //start when the player press the button "clean" (the one with the rubber)
        pet.poopOnScreen = 0;
        GameObject.Find("Interface").GetComponent<InterfaceUpdateData>().LevelBarIncreace();
        GameObject.Find("Interface").GetComponent<InterfaceUpdateData>().RefreshData();

    }


    public void Sleep()
    {
        //Sleep everi time the player press the button "sleep" (the one with the moon)
        // It will turn the sleepin on and off

        // if the kitty is sick, kitty does not wanna sleep (Negative Animation)
        if (pet.sick == 1)
        {
            Negative();
            StartCoroutine(GoToIdleInSeconds(3));
            return;
        }

        if (pet.state == Pet.enState.idle)
        {
            pet.state = Pet.enState.sleeping;
        }
        else if (pet.state == Pet.enState.sleeping)
        {
            pet.state = Pet.enState.idle;
        }
        GameObject.Find("Interface").GetComponent<InterfaceUpdateData>().RefreshData();

    }

    public void Bath()
    {
        //start when the player press the button "owl shapped bathe"
        // Bathe will turn smell to zero
        pet.state = Pet.enState.bathing;
        pet.stinkOnScreen = 0;
        GameObject.Find("Interface").GetComponent<InterfaceUpdateData>().LevelBarIncreace();

        StartCoroutine(GoToIdleInSeconds(3));
    }

    public void Eating()
    {
        //Start when the player press the button "eat" (icon with a "treats"
        // if the kitty is sick, kitty does not wanna eat (Negative Animation)
        if (pet.sick == 1)
        {
            Negative();
            StartCoroutine(GoToIdleInSeconds(3));
            return;
        }

        pet.state = Pet.enState.eating;
        GameObject.Find("Interface").GetComponent<InterfaceUpdateData>().LevelBarIncreace();

        StartCoroutine(GoToIdleInSeconds(3));
    }

    public void Playing()
    {
        //Start when the player press the "play" button (icon with a mouse toy)
        // if the kitty is sick, kitty does not wanna play (Negative Animation)
        if (pet.sick == 1)
        {
            Negative();
            StartCoroutine(GoToIdleInSeconds(3));
            return;
        }

        pet.state = Pet.enState.playing;
        StartCoroutine(GoToIdleInSeconds(3));
    }

    public void Healing()
    {
        pet.state = Pet.enState.healing;
        StartCoroutine(GoToIdleInSeconds(3));
    }

    public void Negative()
    {
        //This is called when player do something ilogical to the pet's state
        // Example: when user press "Eat" but pet is sick
        // this will cause a negative action 
        // And will call the animation that does not want to do something and play the negative sound

        pet.state = Pet.enState.negativeAnswer;
        audioSource.clip = negativeSound;
        audioSource.Play();

        Debug.Log ("Play Negative");

        StartCoroutine(GoToIdleInSeconds(2));
    }

    public void Touch()
    {
        //This stater almost the same thing of Negative, but it will work as a "positive"
        // ("positive" because it will let the player do something)
        pet.state = Pet.enState.touching;
        pet.AddHappiness(1);
        StartCoroutine(GoToIdleInSeconds(1));
    }

    IEnumerator GoToIdleInSeconds(int seconds)
    {
        
        //called after some seconds of any state
        // (Is a good practise to stop action after finishing anim)

        //Called when some boring "non-doing" animation is playing
        // Like sleeping, negative, surprise and others
        // It will stop the animation and back to the idle action state
        yield return new WaitForSeconds(seconds);
		GameObject.Find("Interface").GetComponent<InterfaceUpdateData>().RefreshData();
		pet.state = Pet.enState.idle;

    }

    IEnumerator RefreshInterface()
    {
        //Each 5 seconds
        // refresh the interface (to verify the cats states, like low hunger, etc..)
        while (true)
        {
            yield return new WaitForSeconds(5);
            interfaceUpdateData.RefreshData();
        }
    }

}
