/*
 * Activates the day, afternoon or night object for the device's local hour when the scene starts;
 * it only switches objects on, never off.
 */
using UnityEngine;
using System;

public class DayNight : MonoBehaviour
{
    int theTime;
    public GameObject DayGO, AfternoonGO, NightGO;
    // Start is called before the first frame update
    void Start()
    {
        
        ChangeIndicatorDayOrNight();
    }
    public void ChangeIndicatorDayOrNight(){
        // The hour is 0 to 23; at 19:30 it is 19, which is in the 18–19 band, so AfternoonGO is
        // shown.
        theTime = int.Parse(System.DateTime.Now.ToString("HH"));
        if(theTime >= 0 && theTime < 6){
            NightGO.SetActive(true);            
        }
        else if(theTime >= 6 && theTime < 8){
            AfternoonGO.SetActive(true);            
        }
        else if(theTime >= 8 && theTime < 18){            
            DayGO.SetActive(true);            
        }
        else if(theTime >= 18 && theTime < 20){
            AfternoonGO.SetActive(true);      
        }
        else if(theTime >= 20){
            NightGO.SetActive(true);      
        }

                
    }
}
