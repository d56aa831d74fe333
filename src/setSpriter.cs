/*
 * Chooses a growth sprite from the elapsed time of the sibling timeloadobj, using the thresholds
 * in Moc. On destroy it returns the plot it entered to DatTrongCay1.
 */
using UnityEngine;

public class setSpriter : MonoBehaviour {
	public Sprite[] spr;
	float time;
	public float[] Moc;
	public int id;
	GameObject obj;
	void Update(){
		// Elapsed seconds: timePT 300 with timecount 120 gives 180.
		time=gameObject.GetComponent<timeloadobj>().timePT-gameObject.GetComponent<timeloadobj>().timecount;
		// With Moc {60,120,240}: 30 shows spr[3], 90 shows spr[0], 180 shows spr[1] and 250 shows
		// spr[2].
		if(id==1){
			if(time<Moc[0])
			GetComponent<SpriteRenderer>().sprite=spr[3];
			if(time>=Moc[0]&&time<Moc[1])
				GetComponent<SpriteRenderer>().sprite=spr[0];
			if(time>=Moc[1]&&time<Moc[2])
				GetComponent<SpriteRenderer>().sprite=spr[1];
			if(time>=Moc[2])
				GetComponent<SpriteRenderer>().sprite=spr[2];
		}
		// A time at or below Moc[0] matches neither branch, so the sprite is left as it is.
		if(id==2){
			if(time>Moc[0]&&time<Moc[1])
				GetComponent<SpriteRenderer>().sprite=spr[0];
			if(time>=Moc[1])
				GetComponent<SpriteRenderer>().sprite=spr[1];
		}
	}
	void OnTriggerEnter2D(Collider2D col){
		if(col.gameObject.tag=="DatTrongCay2"){
			obj=col.gameObject;
		}
	}
	/// <summary>
	/// Unlike caytrong, this leaves the plot's collider state alone.
	/// </summary>
	void OnDestroy(){
		if(obj==null)
			return;
		obj.tag="DatTrongCay1";
		obj.GetComponent<datsettag>().check=false;
	}
}
