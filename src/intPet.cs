/*
 * Remembers the last pen with the matching tag it entered and decrements that pen's occupant count
 * when destroyed.
 */
using UnityEngine;

public class intPet : MonoBehaviour {
	public GameObject chuong;
	public string tagChuong;
	void OnDestroy(){
		// Decrements without checking that the count is above zero; chuong must hold a
		// setintChuong.
		chuong.GetComponent<setintChuong>().checkInt--;
	}
	void OnTriggerEnter2D(Collider2D col){
		if(col.gameObject.tag==tagChuong){
			chuong=col.gameObject;
		}
	}
}
