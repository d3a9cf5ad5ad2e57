/*
 * Moves the object right from its start position by scrollSpeed units per second, jumping back
 * after tileSizeZ units.
 */
using UnityEngine;

public class Done_BGScroller : MonoBehaviour {
	
	public float scrollSpeed;
	public float tileSizeZ;
	
	private Vector2 startPosition;
	
	void Start ()
	{
		startPosition = transform.position;
	}
	
	void Update ()
	{
		float newPosition = Mathf.Repeat(Time.time * scrollSpeed, tileSizeZ);
		transform.position = startPosition + Vector2.right * newPosition;
	}
}
