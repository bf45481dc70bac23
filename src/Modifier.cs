using UnityEngine;

[System.Serializable]
public class Modifier {
    public int idModifier;           //id do objeto
    public string title;    // nome do objeto
    public int coinCost;    // valor do objeto                    
    public int hungerValue; // valor que ira ser modificado na bolinha
    public int energyValue; // valor que ira ser modificado na bolinha
    public int healthValue; // valor que ira ser modificado na bolinha
    public int happinessValue; // valor que ira ser modificado na bolinha
    public int weightValue; // valor que ira ser modificado na bolinha

    public Modifier(){ }
}
