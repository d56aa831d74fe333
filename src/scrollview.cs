using UnityEngine;
using UnityEngine.UI;

public class scrollview : MonoBehaviour {
	public ScrollRect scroll;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void onClickL(){
		// Moves left 0.4 per click, only while the position exceeds 0.28.
		if(scroll.horizontalNormalizedPosition>0.28f){
			scroll.horizontalNormalizedPosition-=0.4f;
		}

	}
	public void onClickR(){
		// Moves right 0.4 per click, only while the position is below 2.3.
		if(scroll.horizontalNormalizedPosition<2.3f){
			scroll.horizontalNormalizedPosition+=0.4f;}
	
	}
}
