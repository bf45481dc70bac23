/*
 * Gives this object a random sprite from backgrounds, then stretches it non-uniformly so the
 * background object's collider size exactly fills the main orthographic camera view.
 */
using UnityEngine;
using System.Collections.Generic;

public class BackgroundScaling : MonoBehaviour
{
	public GameObject background;
	public List<Sprite> backgrounds;

	void Start()
	{
		// Asign a random background
		int randomNumber = Random.Range(0, backgrounds.Count);
		GetComponent<SpriteRenderer>().sprite = backgrounds[randomNumber];

		// Fit the background sprite in the camera.
		float width = background.GetComponent<BoxCollider2D>().size.x;
		float height = background.GetComponent<BoxCollider2D>().size.y;
		float worldScreenHeight = Camera.main.orthographicSize * 2f;
	    float worldScreenWidth = worldScreenHeight * Camera.main.aspect;
 
	    // Example: orthographicSize 5 and aspect 1.6 give a 16 by 10 view, so an 8 by 5 collider
	    // yields scale 2, 2.
	    float xWidth = worldScreenWidth / width;
	    float yHeight = worldScreenHeight / height;
 		
	    transform.localScale = new Vector3(xWidth, yHeight, 1);
	}
}
