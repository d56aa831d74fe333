/*
 * Marks a plot as occupied: a caytrong-tagged object entering sets check and the DatTrongCay2 tag,
 * and leaving reverts both.
 */
using UnityEngine;

public class datsettag : MonoBehaviour {
	public bool check;
	void OnTriggerEnter2D(Collider2D col){
		if(col.gameObject.tag=="caytrong"){
			check=true;
			gameObject.tag="DatTrongCay2";
		}
	}
	void OnTriggerExit2D(Collider2D col){
		if(col.gameObject.tag=="caytrong"){
			check=false;
			gameObject.tag="DatTrongCay1";
		}
	}
}
