using UnityEngine;
using UnityEngine.UI;

public class InterfaceUpdateData : MonoBehaviour
{
    public Text hungerText;
    public Text energyText;
    public Text healthText;
    public Text happinessText;
    public Text coinsText;
    public Slider levelBar;
    public EvolutionPointsManager evolutionPointsManager;

    //Atualiza os dados da interface com os valores do pet
    public void RefreshData()
    {
        Pet pet = GameData.instance.pet;
        hungerText.text = pet.hungerBar + "%";
        energyText.text = pet.energyBar + "%";
        healthText.text = pet.healthBar + "%";
        happinessText.text = pet.happinessBar + "%";
        coinsText.text = GameData.instance.coins.ToString();
        levelBar.value = pet.levelBar;
    }

    //Soma os pontos de evolução na barra de nível
    public void LevelBarIncreace()
    {
        evolutionPointsManager.addEvolutionsPoints();
    }
}
