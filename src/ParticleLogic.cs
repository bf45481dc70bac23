/*
 * Deactivates its GameObject one second after every enable; disabling it earlier cancels the
 * pending timer.
 */
using UnityEngine;
using System.Collections;

public class ParticleLogic : MonoBehaviour
{
	void OnEnable () 
	{
		StartCoroutine ("waitForDesactivate");
	}
	
	void OnDisable()
	{
		StopCoroutine ("waitForDesactivate");
	}

	IEnumerator waitForDesactivate()
	{
		yield return new WaitForSeconds (1);
		gameObject.SetActive (false);
	}


}
