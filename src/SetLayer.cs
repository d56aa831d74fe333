/*
 * Sets the sprite's sorting order once at start from its height, so an object placed lower draws
 * in front: y 1.5 gives order -150, and y -2 gives 200.
 */
using UnityEngine;

public class SetLayer : MonoBehaviour {
	private float y;
	public int orlayer;
	// Use this for initialization
	void Start () {
		y=transform.position.y;
		orlayer=-(int)(y*100);
		GetComponent<SpriteRenderer>().sortingOrder=orlayer;
	}
}
