/*
 * Keeps one persistent object that owns the pet on its first child and moves the pet's stats,
 * settings and coins to and from PlayerPrefs. Awake loads saved data, clears the deep-sleep flag
 * and starts the pet if an earlier save exists; pausing saves and stops the pet's coroutines, and
 * resuming loads again and restarts the pet. Load measures the seconds since the last save and
 * replays the pet's LivingLogics in 10-second steps to catch up. Save ends by running a throwaway
 * copy of the pet through the next 24 hours. Android notification and analytics calls are wrapped
 * so that their exceptions do not stop the game.
 */
using DG.Tweening;
using UnityEngine;
using Area730.Notifications;

public class GameData : MonoBehaviour
{
    /// <summary>
    /// Set by the first GameData to wake; other classes such as FoodData and EmptyScene read shared
    /// state through it.
    /// </summary>
    public static GameData instance = null;

    // Variáveis que serão Serializadas para Salvar no persistent location
    public Pet pet;

    public bool isFirstTime = false;
    public bool clearPref = false;
    public bool removeAdsWasPurchased = false;

	[HideInInspector]
    public GoogleAnalyticsV4 googleAnalytics;

    private int _logOffSeconds;

    public System.DateTime currentDate;    // Time at current frame
    private System.DateTime _oldDate;        // Time at previous frame
    /// <summary>
    /// Seconds between the saved timeLapseOff stamp and now, set in Load; it is 0 after a deep
    /// sleep, so no offline time is replayed.
    /// </summary>
    private double _totalSecond;

    public string version = "2.0.3";
    public string loadScene;
    public int areSoundsOn;
    public int areNotificationsOn;
    public int coins;
    public bool inEditMode;
    public bool inMiniMode;

    /// <summary>
    /// Once-guard for Load: 0 lets Load run and Load raises it to 1; a pause sets it back to 0 so
    /// the Load on resume works again.
    /// </summary>
    public int executionTime;

    private int _loopOptimizer = 10; // Quantidade de segundos para a verificação do reinado offline. Ex.: a cada 10 segundos _totalSecond/_loopOptimizer vezes será executada a coroutine de verificação das etapas de vida.

    void Awake()
    {
        Application.runInBackground = false;
        googleAnalytics = GoogleAnalyticsV4.instance;

        // The pet is read from child 0 before the singleton check, so the Pet component must stay
        // on the first child.
        pet = transform.GetChild(0).gameObject.GetComponent<Pet>();
        // A later GameData, e.g. one in a reloaded scene, destroys its own object and the first
        // instance is kept.
        if (instance == null)
            instance = this;
        else if (instance != this)
            Destroy(gameObject);
        DontDestroyOnLoad(gameObject);
        // Load runs before WakeUpDeepSleepMode: it still sees inDeepSleep as 1 after a deep-sleep
        // quit and skips the offline catch-up, and only then is the flag reset to 0.
        Load();
        WakeUpDeepSleepMode();

        // isFirstTime is true when no earlier save exists, and in that case the pet is not started
        // here.
        if (!isFirstTime)
            pet.StartLiving();

        StartGoogleAnalytics();
        SetGoogleAnalyticsScreen("Main Menu");
    }

    // Use this for initialization
    void Start()
    {
        Application.runInBackground = false;
        // If a save exists, notifications left from the last session are cleared and cancelled.
        if (!isFirstTime)
            NotificationsInit();
    }

    public void NotificationsInit()
    {
        ClearAllNotifications();
        CancelAllNotifications();
    }

    void OnApplicationQuit()
    {
        Debug.Log("-------------------- QUIT -------------------- ");
        // isInitializeGame is not written in this class; until it reads 1, quitting saves nothing.
        if (PlayerPrefs.GetInt("isInitializeGame") == 1)
        {
            StopGoogleAnalytics();
            Save();
            pet.StopAllPetCoroutines();
        }
    }

    public void OnApplicationPause(bool paused)
    {
        if (paused)
        {
            Debug.Log("-------------------- PAUSA -------------------- ");
            // Resetting the once-guard lets the Load on resume run.
            executionTime = 0;
            if (PlayerPrefs.GetInt("isInitializeGame") == 1)
            {
                Save();
                pet.StopAllPetCoroutines();
            }
        }
        else
        {
            Debug.Log("-------------------- RESUME -------------------- ");
            // On resume the saved data is read back, so the time since the pause is replayed
            // before the pet restarts.
            if (!isFirstTime)
            {
                Load();
                pet.StartLiving();
            }
        }
    }

    public void Save()
    {
        Debug.Log("-------------------- SAVE -------------------- ");
        // With clearPref set nothing is written, and Load wipes all keys instead.
        if (clearPref == false)
        {
            PlayerPrefs.DeleteKey("population");

            PlayerPrefs.SetInt("coins", coins);

            PlayerPrefs.SetInt("isFirstSacrifice", pet.isFirstSacrifice);

            PlayerPrefs.SetInt("areSoundsOn", areSoundsOn);

            PlayerPrefs.SetInt("areNotificationsOn", areNotificationsOn);

            PlayerPrefs.SetString("version", version);
            PlayerPrefs.SetString("namePet", pet.namePet);
            PlayerPrefs.SetFloat("levelBar", pet.levelBar);
            PlayerPrefs.SetInt("level", pet.level);

            PlayerPrefs.SetInt("hungerBar", pet.hungerBar);
            PlayerPrefs.SetInt("energyBar", pet.energyBar);
            PlayerPrefs.SetInt("healthBar", pet.healthBar);
            PlayerPrefs.SetInt("happinessBar", pet.happinessBar);
            PlayerPrefs.SetInt("poopOnScreen", pet.poopOnScreen);
            PlayerPrefs.SetInt("stinkOnScreen", pet.stinkOnScreen);
            PlayerPrefs.SetInt("stage", (int)pet.stage);
            PlayerPrefs.SetInt("age", pet.age);
            PlayerPrefs.SetFloat("weight", pet.weight);

            PlayerPrefs.SetString("favoriteFood", pet.favoriteFood);
            PlayerPrefs.SetInt("sick", pet.sick);
            PlayerPrefs.SetInt("weightAlert", pet.weightAlert);

            PlayerPrefs.SetInt("logOffSeconds", _logOffSeconds);

            PlayerPrefs.SetInt("hungerTimeCounter", pet.hungerTimeCouter);
            PlayerPrefs.SetInt("healthTimeCounter", pet.healthTimeCounter);
            PlayerPrefs.SetInt("energyTimeCounter", pet.energyTimeCounter);
            PlayerPrefs.SetInt("happinessTimeCounter", pet.happinessTimeCounter);
            PlayerPrefs.SetInt("poopOnScreenTimeCounter", pet.poopOnScreenTimeCounter);
            PlayerPrefs.SetInt("stinkOnScreenTimeCounter", pet.stinkOnScreenTimeCounter);
            PlayerPrefs.SetInt("ageTimeCounter", pet.ageTimeCounter);

            PlayerPrefs.SetInt("eatWitnessCounter", pet.eatWitnessCounter);

            PlayerPrefs.SetInt("SelectedSkin", pet.SelectedSkin);

            PlayerPrefs.SetInt("isSelectedSomeSkin", pet.isSelectedSomeSkin);

            PlayerPrefs.SetString("skinsPurchased", pet.skinsPurchased);

            // The ten witness names are joined with '#' and the trailing '#' is cut, e.g. a, b, …,
            // j become "a#b#…#j"; pet.witness must hold at least ten entries, and Load splits the
            // string on '#'.
            string witnessName = string.Empty;
            
            for (int i = 0; i < 10; i++)
            {
                witnessName += pet.witness[i] + "#";
            }
            witnessName = witnessName.Substring(0, witnessName.Length - 1);
            
            PlayerPrefs.SetString("witnessName", witnessName);

            string witnessStatus = string.Empty;
            
            for (int i = 0; i < 10; i++)
            {
                witnessStatus += pet.witnessStatus[i] + "#";
            }
            witnessStatus = witnessStatus.Substring(0, witnessStatus.Length - 1);
            
            PlayerPrefs.SetString("witnessStatusString", witnessStatus);


            // Only sleeping is kept across a save; any other state is stored as idle.
            if (pet.state == Pet.enState.sleeping)
            {
                PlayerPrefs.SetInt("state", (int)pet.state);
            }
            else
            {
                PlayerPrefs.SetInt("state", (int)Pet.enState.idle);
            }

            // The save time is stored as the binary form of DateTime.Now written as a string; Load
            // turns it back into a DateTime to measure the time away.
            PlayerPrefs.SetString("timeLapseOff", System.DateTime.Now.ToBinary().ToString());

            // The forecast runs after every key is set, and any exception from it is swallowed, so
            // the values written above remain saved.
            try
            {
                PredictiveCoroutineStates();
            }
            catch (System.Exception)
            {
            }
        }
    }

    public void Load()
    {
        // Only the first call after startup or after a pause does any work; other calls return at
        // once.
        if(executionTime != 0) return;
        executionTime++;

        // clearPref deletes every PlayerPrefs key and treats the run as a first start, without
        // changing the pet.
        if (clearPref == true)
        {
            isFirstTime = true;
            PlayerPrefs.DeleteAll();
            return;
        }

        // A stored timeLapseOff shows that Save has run before; without it the game is treated as
        // new, with sounds and notifications on.
        if (PlayerPrefs.GetString("timeLapseOff", string.Empty) != string.Empty)
        {
            if (PlayerPrefs.GetInt("inDeepSleep") == 1)
            {
                // After a deep sleep no offline seconds are counted, so the pet is not advanced
                // for the time away.
                _totalSecond = 0;
            }
            else
            {
                _logOffSeconds = PlayerPrefs.GetInt("logOffSeconds");
                currentDate = System.DateTime.Now;

                // E.g. a stamp saved one hour ago gives a difference of 3600 seconds.
                long timeLapseOff = System.Convert.ToInt64(PlayerPrefs.GetString("timeLapseOff"));
                System.DateTime oldOutDate = System.DateTime.FromBinary(timeLapseOff);

                System.TimeSpan difference = currentDate.Subtract(oldOutDate);
                _totalSecond = difference.TotalSeconds;
            }

            isFirstTime = false;

            // Sound and notification flags default to 1, while other missing int keys read as 0.
            areSoundsOn = PlayerPrefs.GetInt("areSoundsOn",1);

            areNotificationsOn = PlayerPrefs.GetInt("areNotificationsOn",1);

            coins = PlayerPrefs.GetInt("coins");

            pet.isFirstSacrifice = PlayerPrefs.GetInt("isFirstSacrifice",0);
            pet.namePet = PlayerPrefs.GetString("namePet");
            pet.levelBar = PlayerPrefs.GetFloat("levelBar");
            pet.level = PlayerPrefs.GetInt("level");
            
            pet.hungerBar = PlayerPrefs.GetInt("hungerBar");
            pet.energyBar = PlayerPrefs.GetInt("energyBar");
            pet.healthBar = PlayerPrefs.GetInt("healthBar");
            pet.weight = PlayerPrefs.GetFloat("weight");
            pet.age = PlayerPrefs.GetInt("age");
            pet.favoriteFood = PlayerPrefs.GetString("favoriteFood");
            pet.sick = PlayerPrefs.GetInt("sick");
            pet.weightAlert = PlayerPrefs.GetInt("weightAlert");
            pet.poopOnScreen = PlayerPrefs.GetInt("poopOnScreen");
            pet.stinkOnScreen = PlayerPrefs.GetInt("stinkOnScreen");
            // Stage and state are stored as ints and turned back into enum values here.
            pet.stage = (Pet.enStage)System.Enum.ToObject(typeof(Pet.enStage), PlayerPrefs.GetInt("stage"));
            pet.state = (Pet.enState)System.Enum.ToObject(typeof(Pet.enState), PlayerPrefs.GetInt("state"));
            pet.hungerTimeCouter = PlayerPrefs.GetInt("hungerTimeCounter");
            pet.healthTimeCounter = PlayerPrefs.GetInt("healthTimeCounter");
            pet.energyTimeCounter = PlayerPrefs.GetInt("energyTimeCounter");
            pet.poopOnScreenTimeCounter = PlayerPrefs.GetInt("poopOnScreenTimeCounter");
            pet.stinkOnScreenTimeCounter = PlayerPrefs.GetInt("stinkOnScreenTimeCounter");
            pet.ageTimeCounter = PlayerPrefs.GetInt("ageTimeCounter");
            pet.eatWitnessCounter = PlayerPrefs.GetInt("eatWitnessCounter");

            pet.SelectedSkin = PlayerPrefs.GetInt("SelectedSkin");

            pet.isSelectedSomeSkin = PlayerPrefs.GetInt("isSelectedSomeSkin");

            pet.skinsPurchased = PlayerPrefs.GetString("skinsPurchased");

            #region For older versions <= 1.2.0

            // A save without either happiness key gets a happiness of 60 and a counter of 0.
            if (!PlayerPrefs.HasKey("happinessBar") && !PlayerPrefs.HasKey("happinessTimeCounter"))
            {
                pet.happinessBar = 60;
                pet.happinessTimeCounter = 0;
            }
            else
            {
                pet.happinessBar = PlayerPrefs.GetInt("happinessBar");
                pet.happinessTimeCounter = PlayerPrefs.GetInt("happinessTimeCounter");
            }

            // A save without a witness list gets 100 coins, and the pet's witness data is left
            // unchanged.
            if(!PlayerPrefs.HasKey("witnessName"))
                AddCoins(100);

            #endregion

            if (PlayerPrefs.HasKey("witnessName"))
            {
                var witnessName = PlayerPrefs.GetString("witnessName");
                pet.witness = witnessName.Split('#');
                var witnessStatus = PlayerPrefs.GetString("witnessStatusString");
                var witnessStatusSplit = witnessStatus.Split('#');
                // Ten statuses are parsed, matching the ten that Save writes.
                for (int i = 0; i < 10; i++)
                {
                    pet.witnessStatus[i] = int.Parse(witnessStatusSplit[i]);
                }
            }

            // The alive count is updated from the loaded witnesses before the offline replay.
            pet.UpdateWitnessAliveCounter();

            RecoveryCuroutineStates();
        }
        else
        {
            isFirstTime = true;
            areSoundsOn = 1;
            areNotificationsOn = 1;
        }

        // This needs a scene object named VPContainer; its first child is switched on at the end
        // of every Load that gets past the once-guard and the clearPref check, first starts
        // included.
        GameObject.Find("VPContainer").transform.GetChild(0).gameObject.SetActive(true);
    }


    public void AddCoins(int value)
    {
        // Positive values are added as they are; for zero or a negative value the total is clamped
        // at 0, e.g. 30 with -50 gives 0 and 30 with -10 gives 20.
        if (value > 0)
        {
            coins += value;
        }
        else
        {
            coins = coins + value <= 0 ? 0 : coins += value;
        }
    }


    public void CreateNotification(string alertAction, string message, int seconds)
    {
        try
        {
            // Each notification gets the next id, and the counter is also written to PlayerPrefs.
            notiId++;
            PlayerPrefs.SetInt("notiId", notiId);

            NotificationBuilder nb = new NotificationBuilder(notiId, alertAction, message);
            // The delay is given in milliseconds, so 60 seconds becomes 60000.
            nb.setTicker(alertAction).
                setAlertOnlyOnce(true).
                setDelay(seconds * 1000).
                setRepeating(false).
                setAutoCancel(false).
                setSound("noti").
                setInterval(0).
                setColor("#85bc71");

            AndroidNotifications.scheduleNotification(nb.build());
        }
        catch (System.Exception)
        {
        }
    }

    public void ClearAllNotifications()
    {
        try
        {
            AndroidNotifications.clearAll();
        }
        catch (System.Exception)
        {
        }
    }

    public void CancelAllNotifications()
    {
        try
        {
            AndroidNotifications.cancelAll();
        }
        catch (System.Exception)
        {
        }
    }


    private int notiId;

    /// <summary>
    /// Failures to start a session or log a screen are written to the log, while failures to stop a
    /// session are dropped.
    /// </summary>
    public void StartGoogleAnalytics()
    {
        try
        {
            googleAnalytics.StartSession();
        }
        catch (System.Exception error)
        {
            Debug.Log("Fatal analytics error" + error);
        }
    }

    public void StopGoogleAnalytics()
    {
        try
        {
            googleAnalytics.StopSession();
        }
        catch (System.Exception)
        {
        }
    }

    public void SetGoogleAnalyticsScreen(string screen)
    {
        try
        {
            googleAnalytics.LogScreen(new AppViewHitBuilder().SetScreenName(screen));
        }
        catch (System.Exception error)
        {
            Debug.Log("Fatal analytics error" + error);
        }
    }

    public void EnterDeepSleepMode()
    {
        // The flag is written before quitting so that the next Load skips the offline catch-up;
        // Awake resets it after that Load.
        PlayerPrefs.SetInt("inDeepSleep", 1);
        CancelAllNotifications();
        ClearAllNotifications();
        Application.Quit();
    }

    public void WakeUpDeepSleepMode()
    {
        PlayerPrefs.SetInt("inDeepSleep", 0);
    }

    public void RecoveryCuroutineStates()
    {
        if (PlayerPrefs.GetInt("inDeepSleep") == 1)
            return;

        // One LivingLogics step is run for every 10 seconds away, with i counting from 0 to the
        // quotient inclusive: 3600 seconds gives i = 0..360, so 361 steps. The break once i
        // reaches 4320 caps the replay at 4321 steps, about 12 hours of pet time.
        for (int i = 0; i <= _totalSecond/_loopOptimizer; i++)
        {
            pet.LivingLogics(_loopOptimizer, 0);
            
            if (i >= 4320)
                break;
        }
    }

    public void PredictiveCoroutineStates()
    {
        // Notifications are cleared before the early returns, so with deep sleep on or
        // notifications off none are left pending.
        CancelAllNotifications();
        ClearAllNotifications();

        if(PlayerPrefs.GetInt("inDeepSleep") == 1)
            return;

        if(areNotificationsOn == 0) return;

        // A clone of the pet child is stepped instead of the live pet, with i * 10 from 0 to 86400
        // as the second argument over 8641 calls, and the clone is destroyed afterwards.
        GameObject copyPetObject = Instantiate(transform.GetChild(0).gameObject);
        Pet copyPet = copyPetObject.GetComponent<Pet>();

        for (int i = 0; i <= 24 * 60 * 6; i++) // 24 horas: 8640 ciclos de 10 segundos
        {
            copyPet.LivingLogics(_loopOptimizer, i * _loopOptimizer);
        }
        
        Destroy(copyPetObject);

    }

    /// <summary>
    /// Resets happiness to 60, level, level bar, witness data and the age counter, then sets stage
    /// and level from the pet's age.
    /// </summary>
    public void OldVersionsUpdates()
    {
        pet.happinessBar = 60;
        pet.witnessAlert = 0;
        pet.level = 0;
        pet.levelBar = 0f;
        pet.ageTimeCounter = 0;

        pet.RestartWitness();
        pet.UpdateWitnessAliveCounter();

        // Ages 6–10 give Adolescence at level 1, 11–15 Prime at level 2 and over 15 Elder at level
        // 3; at 5 or below the stage is kept and the level stays 0, and e.g. age 12 gives Prime at
        // level 2.
        if (pet.age > 5 && pet.age <= 10)
        {
            pet.stage = Pet.enStage.Adolescence;
            pet.level = 1;
        }
        else if (pet.age > 10 && pet.age <= 15)
        {
            pet.stage = Pet.enStage.Prime;
            pet.level = 2;
        }
        else if (pet.age > 15)
        {
            pet.stage = Pet.enStage.Elder;
            pet.level = 3;
        }
    }
}
