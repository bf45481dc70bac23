/*
 * Holds one activity's name, stat changes and cost, and on a button press hands them all to the
 * UIManager's activities panel.
 */
using UnityEngine;

public class ActivityData : MonoBehaviour {

    public string ActivityName;
    public int weight;
    public int energy;
    public int hunger;
    public int health;
    public int happiness;
    public int cost;

    public UIManager uiManager;

    public void ShowActivitiesPanelButton()
    {
        uiManager.ShowActivitiesPanel(ActivityName, weight, energy, hunger, health, happiness, cost);
    }
}
