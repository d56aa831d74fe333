/*
 * Fires animator triggers on child from whole seconds of game time: "an" every 10 s, "no" every 20
 * s and "doi" every 30 s.
 */
using UnityEngine;

public class petAnimatorControls : MonoBehaviour {
	public GameObject child;

	
	// Update is called once per frame
	void Update () {
		float seconds=Time.time;
		// The test holds on every frame of that whole second, so a trigger is set repeatedly. At
		// second 0 or 60 all three fire, and at 20 both "an" and "no" do.
		if((int)seconds%10==0){
			child.GetComponent<Animator>().SetTrigger("an");
		}
		if((int)seconds%20==0){
			child.GetComponent<Animator>().SetTrigger("no");
		}
		if((int)seconds%30==0){
			child.GetComponent<Animator>().SetTrigger("doi");
		}
	}
}
