/*
 * Removes a finished particle effect: once its ParticleSystem stops playing, the object is
 * destroyed, along with its parent when DestroyParent is set and a parent exists.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

public class AutoDestroyParticleSystem : MonoBehaviour
{
    public bool DestroyParent;

    private ParticleSystem _particleSystem;
	
	// Use this for initialization
	public void Start ()
	{
	    _particleSystem = GetComponent<ParticleSystem>();
	}
	
	// Update is called once per frame
	public void Update ()
	{
	    if (_particleSystem.isPlaying) return;

	    if ((transform.parent != null) && DestroyParent)
            Destroy(transform.parent.gameObject);

		Destroy(gameObject);
	}
}
