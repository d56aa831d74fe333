using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class textgoldexp : MonoBehaviour {
	public Text txtExp;
	public Text textGold;
	// Use this for initialization
	void Start () {
		StartCoroutine(timeout());
	}
	
	// Update is called once per frame
	void Update () {
		// Drifts up 0.5 units per second and is destroyed after 1.5 s, having risen 0.75 units.
		transform.Translate((Vector2.up*0.5f)*Time.deltaTime);
	}
	IEnumerator timeout(){
		yield return new WaitForSeconds(1.5f);
		Destroy(gameObject);
	}
}
