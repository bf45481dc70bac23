/*
 * Shows the tree object only when the device's local date equals the one fixed date below.
 */
using UnityEngine;
using System;

public class SpecialDays : MonoBehaviour
{

	public GameObject treeChristmas;
	
// Use this for initialization
void Start () {

		DateTime GameRelease = new DateTime(2016, 12, 24);

		if (DateTime.Today == GameRelease)
		{
			treeChristmas.SetActive(true);
		}

	}
}
