/*
 * Holds one food's stats and passes them to UIManager.ShowFoodPanel; Start first shifts weight,
 * hunger, happiness and cost by an amount taken from the pet's level.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class FoodData : MonoBehaviour {

    public string foodName;
    public int weight;
    public int energy;
    public int hunger;
    public int health;

    public int happiness;
    public int cost;
    public int locked;

    public UIManager uiManager;

	// Use this for initialization
    void Start()
    {
        int menosColestrol;

        // The amount is the level times two below level 5, and 8 from then on; e.g. level 3 adds 6
        // to weight and takes 6 from hunger, happiness and cost.
        if (GameData.instance.pet.level < 5)
            menosColestrol = GameData.instance.pet.level*2;
        else
            menosColestrol = 8;

        weight = weight + menosColestrol;
          
        hunger = hunger - menosColestrol;

        happiness = happiness - menosColestrol;

        cost = cost - menosColestrol;
    }

    public void ShowFoodPanelButton()
    {
        uiManager.ShowFoodPanel(foodName, weight, energy, hunger, health, happiness, cost);
    }
}
