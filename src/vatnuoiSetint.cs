using UnityEngine;

public class vatnuoiSetint : MonoBehaviour {
	GameObject obj;
	public void OnTriggerEnter2D(Collider2D col){
		if(col.gameObject.GetComponent<setintChuong>()!=null){
			obj=col.gameObject;
		}
		
	}
	/// <summary>
	/// Takes one off the count on the last pen entered, and like the pen's own exit never below zero.
	/// </summary>
	void OnDestroy(){
		if(obj!=null&&obj.GetComponent<setintChuong>().checkInt>0){
			obj.GetComponent<setintChuong>().checkInt--;
		}
	}
}
