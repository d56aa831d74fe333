/*
 * Plays a planting progress bar. It adds 0.025 per frame, so it fills in 40 frames. It then spawns
 * hatmam[id] just above once, saves its position and item to PlayerPrefs, starts its growth timer
 * and destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class loadTrongCay : MonoBehaviour {
	public Image imgload;
	public GameObject[] hatmam;
	int id;
	string vector;
	bool check;
	// Use this for initialization
	void Start () {
		// The item index is fixed at Start, but the saved string below reads GameCenter.iditem
		// again at spawn time.
		id = GameCenter.iditem;
	}
	
	// Update is called once per frame
	void Update () {
		imgload.fillAmount+=0.025f;
		// check keeps the spawn to one, since Destroy only takes effect at the end of the frame.
		if(imgload.fillAmount>=1&&!check){
			check=true;
			GameObject obj = Instantiate(hatmam[id],new Vector2(transform.position.x,transform.position.y+0.129f),Quaternion.identity);
			obj.name= "" + GameCenter.intiditeam ;
			// Saved as "x:y:item": x 1.5, y 2.129, item 3 gives "1.5:2.129:3"; keyvtCaytrong keeps
			// the latest index.
			vector = "" +obj.transform.position.x+":"+obj.transform.position.y+":"+GameCenter.iditem;
			PlayerPrefs.SetString("vectorCaytrong"+GameCenter.intiditeam,vector);
			print("vectorCaytrong"+GameCenter.intiditeam);
			PlayerPrefs.SetInt("keyvtCaytrong",GameCenter.intiditeam);
			PlayerPrefs.Save();
			obj.GetComponent<timeloadobj>().id=GameCenter.intiditeam;
			// SetTime stores the UTC start stamp for this id; timesecondE here is the spawned
			// object's own value, which SetTime does not change.
			obj.GetComponent<timeloadobj>().SetTime();
			obj.GetComponent<timeloadobj>().timeKC = obj.GetComponent<timeloadobj>().timePT-obj.GetComponent<timeloadobj>().timesecondE;
			// Sets the reference time from which timeloadobj.Update counts down timeKC.
			obj.GetComponent<timeloadobj>().time2 = Time.time;
			Destroy(gameObject);
		}
	}
}
