using UnityEngine;
using System.Collections;
using UnityEngine.UI;


public class SettingControl : MonoBehaviour {

    public Slider notifications;
    public Slider notificationsSound;
    public Slider generalSound;
    public Slider cloudSaveEnable;
    public GameObject enableCloudSaveButton;

    private UnionSaveManager _saveManager;


	// Use this for initialization
	void Start () {
        //when START menu config
        // defining the slider as the player configurations
        generalSound.value = PlayerPrefs.GetInt ("areSoundsOn", 1);
        notifications.value = PlayerPrefs.GetInt ("areNotificationsOn", 1);
        notificationsSound.value = PlayerPrefs.GetInt ("arenotificationsSoundOn", 1);

        // When menu it self get initialized
        // get the save manager and the Google Play connection status

        if (GameObject.Find("MainGameControl") != null) {
            _saveManager = GameObject.Find("MainGameControl").GetComponent<UnionSaveManager>();
        }

        //Option of the CLOUD is between this
        //Active for UPDATE in the "Save" Button
        if (GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED )
        {
            cloudSaveEnable.value = 1;
            enableCloudSaveButton.SetActive(true);

        } else
        {
            cloudSaveEnable.value = 0;
            enableCloudSaveButton.SetActive(false);
        }

	}

    public void SetNotifications()
    {
        //When slide this will activate (here we can turn ON and OFF in the local save)
        PlayerPrefs.SetInt("areNotificationsOn", Mathf.FloorToInt(notifications.value));
        
    }

    public void SetNotificationsSounds()
    {
        //When slide this will actiavte (bla bla)
        PlayerPrefs.SetInt("arenotificationsSoundOn", Mathf.FloorToInt(notificationsSound.value));
        
    }

    public void SetGeneralSound()
    {
        //Grab the slide when its setted up enabled/disabled
        //Enable Audios in all the game
        //Working close to the PlayerControl
        PlayerPrefs.SetInt("areSoundsOn", Mathf.FloorToInt(generalSound.value));

        if (Mathf.FloorToInt(generalSound.value) == 1)

        {
            AudioListener.volume = 1;
            
        }
        else
        {
            AudioListener.volume = 0;

        }
        
    }

    public void SetEnableCloudSave()
    {
        //Option of the cloud is a bool (enable or disable)
        //this will connect to Google Play to save the game
        // to the google cloud

        //Slider active
        if (Mathf.FloorToInt(cloudSaveEnable.value) == 1)
        {
            //int as boolean
            PlayerPrefs.SetInt("initCloudSave", 1);

            //call the login in GOOGLE PLAY Services
            SA.Common.Pattern.Singleton<GooglePlayConnection>.Instance.Connect();
            //Active the "enable" save Cloud button 
            StartCoroutine("EnableButtonCloudSaveCoroutine");

        }
        else
        {
            StopCoroutine("EnableButtonCloudSaveCoroutine");
            //Hide THE "enable" save Cloud button, because it should be enabled after login
            enableCloudSaveButton.SetActive(false);

            //also SAVE LOCALLY
            PlayerPrefs.SetInt("initCloudSave", 0);

            //call the logout in GOOGLE PLAY Services
            SA.Common.Pattern.Singleton<GooglePlayConnection>.Instance.Disconnect();

        }
    }

    public void SaveGameUI()
    {
        //Call the Google Play UI that allow the cloud save/Load
        _saveManager.ShowSavedGamesUI();

    }


    public void DeepSleep()
    {
        //This deactivate the phone (sleep)
        //and doeasnt produce the messy GUI reload of the awake function

        GameData.instance.EnterDeepSleepMode();

    }

    public void ShutdownApp()
    {
        //When user clicks in "Exit" button
        // the application will go to background (Android) or quit
        // Called in the button EXIT

        if (Application.platform == RuntimePlatform.Android)
        {
            //Andorid packages, to close the game
            AndroidJavaClass activityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject activity = activityClass.GetStatic<AndroidJavaObject>("currentActivity");
            activity.Call<bool>("moveTaskToBack", true);


        }
        else
        {
            Application.Quit();

        }
    }

    public IEnumerator EnableButtonCloudSaveCoroutine()
    {
        while (true)
        {
            //Active the "enable" save Cloud button 
            //This is called when "saveOption" became active (when log on)
            if (GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED)
            {
                enableCloudSaveButton.SetActive(true);
                break;
            } else
            {
                enableCloudSaveButton.SetActive(false);
            }

            yield return new WaitForSeconds(1);


        }
    }



}
