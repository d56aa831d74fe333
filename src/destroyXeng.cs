/*
 * Destroys its own GameObject 0.8 seconds after it starts, using a coroutine.
 */
using UnityEngine;
using System.Collections;

public class destroyXeng : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine(destroy());
	}
	IEnumerator destroy(){
		yield return new WaitForSeconds(0.8f);
		Destroy(gameObject);
	}
}
