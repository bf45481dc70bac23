/*
 * Walks the player along the tipped stick and judges the landing. Rotator calls Go once the stick
 * lies flat, and the walk tween ends in AliveCheck. On a hit it scores and resets the player,
 * stick, rotator and stands for the next round; on a miss it starts the fall and game-over
 * sequence.
 */
using UnityEngine;
using DG.Tweening;

public class PlayerController : MonoBehaviour {
	public Rotator rotator;
	public StickController stick;
	public StandSpawner standSpawner;
	public GameUI gameUI;

	Vector3 originalPos;
	float goOffset = 0.3f;
	Animator animator;

	void Start()
	{
		transform.position = new Vector3(rotator.transform.position.x - goOffset, transform.position.y, transform.position.z);
		// goOffset is replaced by the actual horizontal gap to the stick, and Go adds it to the
		// stick length.
		goOffset = Mathf.Abs(stick.transform.position.x - transform.position.x);

		originalPos = transform.position;

		animator = GetComponent<Animator>();
	}

	public void Go()
	{
		animator.SetBool("go", true);
		// The rendered stick length is the collider height times the y scale grown by
		// StickController.
		float stickLength = stick.GetComponent<BoxCollider2D>().size.y * stick.transform.localScale.y;
		float pos = transform.position.x + stickLength + goOffset;

		transform.DOMoveX(pos, 1.0f, false).OnComplete(() => AliveCheck());
	}

	void Fall()
	{
		Singleton<SoundManager>.GetInstance().MakeFallSound();
		float pos = transform.position.y - Camera.main.orthographicSize;
		transform.DOMoveY(pos, 0.5f, false).OnComplete(() => GameOver());
	}

	void GameOver()
	{
		Singleton<SoundManager>.GetInstance().MakeDeadSound();
		gameUI.GameOver();
	}

	void Reset()
	{
		transform.DOMove(originalPos, 0.5f, false);
	}

	void AliveCheck()
	{
		animator.SetBool("go", false);
		GameObject next = standSpawner.nextStand;
		Vector2 nextSize = next.GetComponent<BoxCollider2D>().size * next.transform.localScale.x;

		float minX = next.transform.position.x - nextSize.x / 2f;
		float maxX = next.transform.position.x + nextSize.x / 2f;
		// The bounds are strict, so landing exactly on a stand edge counts as a miss.
		if (transform.position.x > minX && transform.position.x < maxX)
		{
			Singleton<SoundManager>.GetInstance().MakeScoreSound();
			Singleton<GameManager>.GetInstance().Score();
			Reset();
			stick.Reset();
			rotator.Reset();
			standSpawner.MoveStands();

			Singleton<GameManager>.GetInstance().isGrowable = true;
		} else {
			Singleton<GameManager>.GetInstance().GameOver();
			rotator.Fall();
			Fall();
		}	
	}
}
