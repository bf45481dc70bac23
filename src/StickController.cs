/*
 * Grows the stick from zero while isScaling is set; StopScale then blocks further growth and has
 * the rotator tip it.
 */
using UnityEngine;

public class StickController : MonoBehaviour {
	public bool isScaling = false;
	public Rotator rotator;
	float length;

	void Start()
	{
		isScaling = false;
		length = GetComponent<BoxCollider2D>().size.y;
		Reset();
	}
	
	void Update () {
		if (isScaling)
			Scale();		
	}

	public void Reset()
	{
		transform.localScale = new Vector3 (1, 0, 1);
	}

	public void ToScale()
	{
		isScaling = true;
		rotator.transform.eulerAngles = Vector3.zero;
		Reset();
	}

	public void StopScale()
	{
		isScaling = false;
		Singleton<GameManager>.GetInstance().isGrowable = false;
		rotator.Rotate();
	}

	void Scale()
	{
		// Height scale grows by 0.2 per second, e.g. 0.4 after two seconds; shifting up by half
		// the length keeps the base at the local origin.
		transform.localScale = transform.localScale + Vector3.up * 0.2f * Time.deltaTime;
		transform.localPosition = Vector3.up * length / 2f * transform.localScale.y;
	}
}
