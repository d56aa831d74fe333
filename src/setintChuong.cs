/*
 * Counts the tagChuong objects overlapping this pen: it adds one on enter and subtracts one on
 * exit, never going below zero there.
 */
using UnityEngine;

public class setintChuong : MonoBehaviour {
	public int checkInt;
	public string tagChuong;
	public void OnTriggerEnter2D(Collider2D col){
		if(col.gameObject.tag==tagChuong){
			checkInt++;
		}
	}
	public void OnTriggerExit2D(Collider2D col){
		if(col.gameObject.tag==tagChuong&&checkInt>0){
			checkInt--;
		}
		
	}
}
