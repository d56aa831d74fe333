/*
 * Retags itself dattrong on any trigger entry, and disables its own collider while it overlaps a
 * planted plot, a crop or any pen.
 */
using UnityEngine;

public class objSettagDat : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D col){
		if(col.gameObject.tag!=null){
			gameObject.tag="dattrong";
		}
	}
	/// <summary>
	/// Nothing in this component turns the collider back on once it is disabled.
	/// </summary>
	void OnTriggerStay2D(Collider2D col){
		if(col.gameObject.tag=="DatTrongCay1"){
			gameObject.GetComponent<Collider2D>().enabled=false;
		}
		if(col.gameObject.tag=="caytrong2"){
			gameObject.GetComponent<Collider2D>().enabled=false;
			}
		if(col.gameObject.tag=="chuong"){
			gameObject.GetComponent<Collider2D>().enabled=false;
		}
		// These four pen tags are treated the same as the generic chuong tag.
		if(col.gameObject.tag=="chuongga"||col.gameObject.tag=="chuongheo"||col.gameObject.tag=="chuongbo"||col.gameObject.tag=="chuongcuu"){
			gameObject.GetComponent<Collider2D>().enabled=false;
		}

	}
}
