/*
 * Claims soil. While overlapping "dat" it retags it dattrong and remembers it, and leaving turns
 * dattrong back into dat. Destroying or disabling this component restores the remembered object's
 * tag.
 */
using UnityEngine;

public class tagtran : MonoBehaviour {
	public GameObject obj;
	void OnTriggerStay2D(Collider2D col){
		if(col.gameObject.tag=="dat"){
			obj=col.gameObject;
			// After the retag, the next check matches in the same call and records obj as well.
			col.tag="dattrong";
		}
		if(col.gameObject.tag=="dattrong"){
			obj=col.gameObject;
		}
	}
	void OnTriggerExit2D(Collider2D col){
		if(col.gameObject.tag=="dattrong"){
			col.gameObject.tag="dat";
		}
	}
	void OnDestroy(){
		if(obj==null)
			return;
		obj.tag="dat";
		// Re-enables the remembered object's collider.
		obj.GetComponent<Collider2D>().enabled=true;
	}
	void OnDisable(){
		if(obj==null)
			return;
		obj.tag="dat";
		// Here the component's own collider is re-enabled, not obj's.
		GetComponent<Collider2D>().enabled=true;
	}
}
