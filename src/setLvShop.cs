/*
 * Every frame, reads the saved level (default 1) and enables the button with a white image when
 * lvl is at most that level; otherwise it disables the button and greys the image.
 */
using UnityEngine;
using UnityEngine.UI;

public class setLvShop : MonoBehaviour {
	public int lv;
	public int lvl;
	public Image img;
	// Update is called once per frame
	void Update () {
		lv=PlayerPrefs.GetInt("idlevel",1);
		if(lvl<=lv){
			GetComponent<Button>().enabled=true;
			img.color=new Color32(255,255,255,255);
		}
	// lvl 3 with level 2 gives grey.
	if(lvl>lv){
			GetComponent<Button>().enabled=false;
			img.color=new Color32(64,64,64,255);
		}
	}
}
