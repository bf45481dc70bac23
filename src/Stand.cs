/*
 * Slides spawned stands left with DOTween as rounds advance. MoveToStart brings the landed stand
 * under the rotator, MoveToDestroy sends the old stand off-screen and destroys it, and
 * MoveDistance shifts a stand one screen width left and destroys it if it ends beyond
 * -screenWidth.
 */
using UnityEngine;
using DG.Tweening;

public class Stand : MonoBehaviour {
	float screenWidth;
	
	void Start()
	{
		screenWidth = 2 * Camera.main.aspect * Camera.main.orthographicSize;
	}

	public void Reset()
	{
		float startX = -screenWidth + GetComponent<BoxCollider2D>().size.x * transform.localScale.x / 2f;
		transform.position = new Vector3(startX, transform.position.y, transform.position.z);
	}


	public void MoveToStart()
	{
		float startPos = -screenWidth / 2f + GetComponent<BoxCollider2D>().size.x * transform.localScale.x / 2f;
		GameObject rotator = GameObject.Find("Rotator");
		if (rotator != null)
		{
			// Puts the stand's right edge at the rotator's x, replacing the screen-edge position
			// above.
			startPos = rotator.transform.position.x - GetComponent<BoxCollider2D>().size.x * transform.localScale.x / 2f;
		}
		transform.DOMoveX(startPos, 0.5f, false);
	}

	public void MoveToDestroy()
	{
		transform.DOMoveX(-screenWidth, 0.50f, false).OnComplete(() => OnDestroy());
	}

	public void MoveDistance(float distance)
	{
		transform.DOMoveX(transform.position.x - screenWidth, 0.50f, false).OnComplete(() => CheckDestroy());
	}

	void OnDestroy()
	{
		Destroy(gameObject);
	}

	void CheckDestroy()
	{
		if (transform.position.x < -screenWidth)
		{
			Destroy(gameObject);
		}
	}
}
