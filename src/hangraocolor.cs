/*
 * Copies objParen's sprite color onto this sprite every frame, so it follows any tint change.
 */
using UnityEngine;

public class hangraocolor : MonoBehaviour {
	public GameObject objParen;
	void Update(){
		GetComponent<SpriteRenderer>().color=objParen.GetComponent<SpriteRenderer>().color;
	}
}
