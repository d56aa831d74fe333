/*
 * While overlapping a plot tagged DatTrongCay2, remembers it and disables its collider; on destroy
 * it re-enables that collider, retags it DatTrongCay1 and clears its check flag.
 */
using UnityEngine;

public class caytrong : MonoBehaviour {
	GameObject obj;
	void OnTriggerStay2D(Collider2D col){
		if(col.gameObject.tag=="DatTrongCay2"){
			obj=col.gameObject;
			col.gameObject.GetComponent<Collider2D>().enabled=false;
		}
	}
	void OnDestroy(){
		// No plot was touched, so there is nothing to restore.
		if(obj==null)
			return;
		obj.GetComponent<Collider2D>().enabled=true;
		obj.tag="DatTrongCay1";
		obj.GetComponent<datsettag>().check=false;
	}
}
