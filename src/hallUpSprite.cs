using UnityEngine;
using UnityEngine.UI;
public class hallUpSprite : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Fill is frame-based at 0.005 per frame, so it takes 200 frames to fill.
		if(GetComponent<Image>().fillAmount<1f)
			GetComponent<Image>().fillAmount+=0.005f;
	
	}
}
