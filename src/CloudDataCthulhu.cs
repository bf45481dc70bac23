using UnityEngine;

[System.Serializable]
public class CloudDataCthulhu    {
    public string petName;
    public int playingTime;
    public int coins;
    public int isFirstSacrifice;
    public float levelBar;
    public int level;
    public int hungerBar;      //max value = 100
    public int energyBar;      //max value = 100
    public int healthBar;      //max value = 100
    public int happinessBar;   //max value = 100
    public int stage;
    public int age;    
    public int SelectedSkin;   // 0 - Default / 1 - BlackCat / 2 - Zombie / 3 - BabyCat/ 4 - HoloBaby/ 5 - HoloAdult
    public int isSelectedSomeSkin;
    public string skinsPurchased;  // 1 - Comprado  /  0 - Não comprado
    public string witnessName;
    public string witnessStatusString; //0,1,2,3,4,5 => 0,1,2
}
