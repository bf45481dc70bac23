/*
 * Holds a string that UI code sets and later reads to identify the chosen item.
 */
using UnityEngine;

public class WhoCallMe : MonoBehaviour
{
    public string who;
}
