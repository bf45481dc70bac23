using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class EvolutionPointsManager : MonoBehaviour
{
    public float TotalEvolutionPoints;
    //Componentes
    public Text evolutionPointsText;
    //Metodos
    public void addEvolutionsPoints() {
        StartCoroutine(ShowAndHideEvolutionPointsText());        
    }

    /// <summary>
    /// Gera a quantidade de pontos com base nas Witness vivas, no cocô, no mau cheiro e no alerta de Weight do pet
    /// </summary>
    /// <returns>evolutionPoints</returns>
    private float generateEvolutionPoints() {
        float evolutionPoints = 0;
        int weightAlert = GameData.instance.pet.weightAlert;
        int WitnessAliveCounter = GameData.instance.pet.witnessAliveCounter;
        int poopScreenCounter = GameData.instance.pet.poopOnScreen;
        int stinkScreenCounter = GameData.instance.pet.stinkOnScreen;
        evolutionPoints = WitnessAliveCounter - (poopScreenCounter+stinkScreenCounter+weightAlert);
        if(evolutionPoints <= 0){
            evolutionPoints = 0;
            return evolutionPoints;
        }
        evolutionPoints = evolutionPoints / 10.0f;        
        return evolutionPoints;
    }

    /// <summary>
    /// Mostrar e Esconder a quantidade de pontos da interface
    /// </summary>
    /// <returns></returns>
    public IEnumerator ShowAndHideEvolutionPointsText() {
        float evolutionPoints = this.generateEvolutionPoints();
        evolutionPointsText.text = "+"+evolutionPoints.ToString();
        while(true){
            yield return new WaitForSeconds(1f);
            evolutionPointsText.gameObject.SetActive(true);
            GameData.instance.pet.IncreaseLevelBar(evolutionPoints);
            yield return new WaitForSeconds(2f);            
            evolutionPointsText.gameObject.SetActive(false);
            TotalEvolutionPoints = evolutionPoints;            
            break;
        }
    }

    
}
