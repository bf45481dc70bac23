/*
 * Drives the pivot that turns the stick. Rotate swings it to -90 degrees, then plays the landing
 * sound and calls player.Go; Fall swings it to -180. isRotating is true only while a swing runs.
 */
using UnityEngine;
using DG.Tweening;

public class Rotator : MonoBehaviour {
	public bool isRotating;
	public PlayerController player;
	public GameObject stand;

	void Start()
	{
		Reset();		
	}

	public void Reset()
	{
		// The left screen edge plus half the stand prefab's unscaled collider width.
		float startX = -Camera.main.orthographicSize * Camera.main.aspect + stand.GetComponent<BoxCollider2D>().size.x / 2f;
		transform.position = new Vector3(startX, transform.position.y, transform.position.z);
	}

	public void Rotate()
	{
		isRotating = true;
		transform.DORotate(new Vector3(0, 0, -90), 0.3f, RotateMode.Fast).OnComplete(() => OnRotateComplete());
	}

	public void Fall()
	{
		isRotating = true;
		transform.DORotate(new Vector3(0, 0, -180), 0.3f, RotateMode.Fast).OnComplete(() => OnFallComplete());
	}

	void OnRotateComplete()
	{
		Singleton<SoundManager>.GetInstance().MakeLandingSound();
		player.Go();
		isRotating = false;
	}

	void OnFallComplete()
	{
		isRotating = false;
	}
}
