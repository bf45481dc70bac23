/*
 * Each frame, keeps the poop object in step with poopOnScreen and the on/off light pair in step
 * with whether the pet is sleeping, read from the shared GameData pet.
 */
using UnityEngine;

public class IndicatorsController : MonoBehaviour
{
    public GameObject lightOn;
    public GameObject lightOff;
    public GameObject poop;
    GameData _gamedata;
    // Start is called before the first frame update
    void Start()
    {
        _gamedata = GameData.instance;
        checkLight();
    }

    // Update is called once per frame
    void Update()
    {
        // Only 1 or 0 changes the poop object; any other count leaves it as it is.
        if(_gamedata.pet.poopOnScreen == 1 && poop.activeSelf == false){
            poop.SetActive(true);
        }
        else if(_gamedata.pet.poopOnScreen == 0 && poop.activeSelf == true){
            poop.SetActive(false);
        }
        checkLight();
    }

    public void checkLight(){
        // The activeSelf checks mean the lights are toggled only when the state changes.
        if(_gamedata.pet.state == Pet.enState.sleeping && lightOff.activeSelf == false){
            lightOff.SetActive(true);
            lightOn.SetActive(false);
        }else if(_gamedata.pet.state != Pet.enState.sleeping && lightOn.activeSelf == false){
            lightOff.SetActive(false);
            lightOn.SetActive(true);
        }
    }

}
