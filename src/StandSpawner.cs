/*
 * Keeps three stands in play: currentStand under the player, nextStand as the target, and
 * pendingStand one screen to the right. PlayerController calls MoveStands after a landing, which
 * slides all three, shifts their roles down by one and spawns a new pending stand.
 */
using UnityEngine;

public class StandSpawner : MonoBehaviour {
	public GameObject stand;
	public Transform neareast;
	public Transform farthest;
	public GameObject currentStand;
	public GameObject nextStand;
	public GameObject pendingStand;
	

	float screenWidth;

	void Start()
	{
		screenWidth = 2 * Camera.main.aspect * Camera.main.orthographicSize;
		float startX = -screenWidth / 2f;
		Vector3 startPos = new Vector3(startX, stand.transform.position.y, stand.transform.position.z);
		currentStand = Instantiate(stand, startPos, Quaternion.identity);
		currentStand.transform.parent = transform;

		nextStand = SpawnStand(0);
		pendingStand = SpawnStand(screenWidth);
	}

	public GameObject SpawnStand(float distance)
	{
		// x is uniform between the neareast and farthest markers, shifted by distance, so
		// screenWidth places the stand one screen further right.
		float x = Random.Range(neareast.position.x + distance, farthest.position.x + distance);
		Vector3 pos = new Vector3(x, neareast.position.y, neareast.position.z);
		GameObject spawned = Instantiate(stand, pos, Quaternion.identity);
		// Width scale changes by a random -0.8 to 0.2, so a stand of scale 1 ends up between 0.2
		// and 1.2 wide.
		spawned.transform.localScale = spawned.transform.localScale + Random.Range(-0.8f, 0.2f) * Vector3.right;
		spawned.transform.parent = transform; 

		return spawned;
	}

	public void MoveStands()
	{
		currentStand.GetComponent<Stand>().MoveToDestroy();
		nextStand.GetComponent<Stand>().MoveToStart();
		pendingStand.GetComponent<Stand>().MoveDistance(screenWidth);

		currentStand = nextStand;
		nextStand = pendingStand;
		pendingStand = SpawnStand(screenWidth);
	}
}
