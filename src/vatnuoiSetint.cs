using UnityEngine;

public class vatnuoiSetint : MonoBehaviour {
	GameObject obj;
	public void OnTriggerEnter2D(Collider2D col){
		if(col.gameObject.tag!=null){
			obj=col.gameObject;
		}
		
	}
	/// <summary>
	/// Takes one off the count on the last collider entered.
	/// </summary>
	void OnDestroy(){
		obj.GetComponent<setintChuong>().checkInt--;
	}
}
