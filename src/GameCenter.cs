/*
 * Runs a tile-based farm scene. On start it lays out a staggered grid of ground tiles and rebuilds
 * saved plots, pens, animals and crops from PlayerPrefs strings of the form x:y:id:tag. Each frame
 * it turns touches into plot building, shop placement, harvesting, selling and a removal mode.
 * Shared fields tie these steps together: demtouch and obj hold a grey placement preview between
 * taps, the parity of xengint switches removal mode, and checkshopAni with the shop dialog's
 * animator decides when taps close the dialog. The Count of vtDat and vtChuong gives each new save
 * its slot number, while static DialogShop fields choose what a press places and what it costs.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Start rebuilds the farm once; Update handles Escape and touches only while
/// StartUIControls.checkplaye is true; the two public methods flip removal mode and take a shop
/// item choice.
/// </summary>
public class GameCenter : MonoBehaviour {
	public GameObject dat, dattrong, dialogShop, load, btshop, btxeng, ExpUI, textpas, xeng, effxeng, effthu;
	/// <summary>
	/// Holds plots loaded at start and plots confirmed by a tap; on confirmation the reference
	/// added is obj, the current preview.
	/// </summary>
	public List<GameObject> DatTrong = new List<GameObject> ();
	public List<GameObject> Chuong = new List<GameObject> ();
	/// <summary>
	/// Has one entry per plot save slot, with Vector2.zero filling slots whose key is gone, so
	/// Count equals the highest slot number and a new plot is saved under vectorDat with Count as
	/// its suffix.
	/// </summary>
	public List<Vector2> vtDat = new List<Vector2> ();
	/// <summary>
	/// Works the same way for vectorChuong slots, which pens, buildings, animals and shop-placed
	/// crops all share.
	/// </summary>
	public List<Vector2> vtChuong = new List<Vector2> ();
	public List<Vector2> vtCaytrong = new List<Vector2> ();
	public StartUIControls start;
	public GameObject obj;
	/// <summary>
	/// vt steps across the grid in Start; vtdattrong keeps the position of the plot last opened or
	/// confirmed, and onClickItem spawns load there.
	/// </summary>
	public Vector2 vt,vtdattrong;
	/// <summary>
	/// iditem is the item id last passed to onClickItem; intiditeam starts at the saved crop count
	/// and grows by one for each chosen item.
	/// </summary>
	public static int iditem,key,intiditeam;
	/// <summary>
	/// Scratch values for parsing saved positions (xd/yd for plots, xc/yc for pens, xct/yct for
	/// crops) and for the neighbour probe offsets x1 and y1.
	/// </summary>
	float y,x1,y1,xd,yd,xc,yc,xct,yct;
	/// <summary>
	/// demtouch is 1 while obj holds a grey preview waiting for confirmation and 0 otherwise; clone
	/// counts plot previews spawned.
	/// </summary>
	public int demtouch,demtouch2,clone;
	/// <summary>
	/// caytrong is indexed by the id stored in vectorCaytrong strings; chuongbo is indexed by
	/// DialogShop.idi when placing and by the stored id when loading, so its order must stay fixed
	/// once saves exist.
	/// </summary>
	public  GameObject[] caytrong,chuongbo;
	/// <summary>
	/// intdat starts at the saved plot count and rises with each confirmed plot in step with
	/// vtDat.Count, so a plot's name equals its vectorDat slot number.
	/// </summary>
	int keyvtCaytrong,keyChuong,keyvtDat,keyvtChuong,id,intdat;
	string vector,strkey,timestr;
	/// <summary>
	/// xengint is odd while removal mode is on; goldE is the gold balance reread from PlayerPrefs
	/// each frame and compared with DialogShop.goldm before a purchase.
	/// </summary>
	public int xengint,goldE,tm;

	public AudioSource sGa,sHeo,sBo,sCuu,sXeng;
	/// <summary>
	/// Becomes true once the shop dialog's opening clip has run past its end, which enables closing
	/// by an outside tap and blocks plot taps; checkanifal clears it after the closing clip.
	/// </summary>
	public static bool checkshopAni;
    // Use this for initialization
    void Start () {
		intiditeam = 0;
		// intiditeam continues from the saved crop count, and intdat from the saved plot count, so
		// crops and plots made this session get slot numbers after those already stored.
		intiditeam=keyvtCaytrong = PlayerPrefs.GetInt ("keyvtCaytrong");
		intdat=keyvtDat = PlayerPrefs.GetInt ("keyvtDat");
		keyvtChuong = PlayerPrefs.GetInt ("keyvtChuong");
		print (keyvtChuong);
		// The loop adds 0.377 before placing each row, so the first row lands at y = -7.107 and
		// the 38th at -7.484 + 38 × 0.377 = 6.842.
		y = -7.484f;
		for (int i=0; i<38; i++) {
			y = y + 0.377f;
			// Even rows get 20 tiles and odd rows 19, each x stepped by 1.266 before placing, so
			// the first even tile is at -11.939 and the first odd at -11.311, giving 19 × 20 + 19
			// × 19 = 741 staggered tiles.
			if (i % 2 == 0) {
				vt = new Vector2 (-13.205f, y);
				for (int j=0; j<20; j++) {
					vt=new Vector2(vt.x+1.266f,vt.y);
					Instantiate (dat, vt, Quaternion.identity);
				}
			} else {
				vt=new Vector2(-12.577f,y);
				for (int j=0; j<19; j++) {
					vt=new Vector2(vt.x+1.266f,vt.y);
					Instantiate (dat, vt, Quaternion.identity);
				}
			}
		}

		// Slots are numbered from 1, so the key for index i ends in i+1; for example
		// "2.5:1.3:12:chuongheo" recreates chuongbo[12] at (2.5, 1.3) and restores the chuongheo
		// tag it had when saved.
		for (int i=0; i<keyvtChuong; i++) {
			string chuongKey = "vectorChuong" + (i+1);
			print (chuongKey);
			// A dug or sold slot is skipped but still counted, so new items take later slots.
			if (!PlayerPrefs.HasKey (chuongKey)) {
				vtChuong.Add (Vector2.zero);
				continue;
			}
			vector = PlayerPrefs.GetString (chuongKey);
			// float.Parse and int.Parse throw on a malformed entry, and an exception here ends
			// Start before the remaining slots, plots and crops are loaded.
			string[] parts = vector.Split (':');
			xc = float.Parse (parts [0]);
			yc = float.Parse (parts [1]);
			id = int.Parse (parts [2]);
			GameObject c = Instantiate (chuongbo[id], new Vector2 (xc, yc), Quaternion.identity);
			vtChuong.Add (new Vector2 (xc, yc));
			print ("a");
			c.tag = parts [3];
			print ("b");
			// The name and timeloadobj.id both carry the slot number; removal and selling in
			// Update delete "vectorChuong" plus that id, which is how a destroyed object's save
			// entry is found.
			c.name = string.Empty + (i+1);
			 print ("c");
			c.GetComponent<timeloadobj> ().id = i + 1;
			 print ("d");
			c.GetComponent<timeloadobj> ().TimeNew ();
			 print ("e");
			// Only objects that carry a setSpriter get it enabled, matching what Update does when
			// a new item is confirmed.
			if (c.GetComponent<setSpriter> () != null) {
				c.GetComponent<setSpriter> ().enabled = true;
			}
		}
		for (int i=0; i<keyvtDat; i++) {
			strkey = "vectorDat" + (i + 1);
			if (!PlayerPrefs.HasKey (strkey)) {
				vtDat.Add (Vector2.zero);
				continue;
			}
			vector = PlayerPrefs.GetString (strkey);
			string[] parts = vector.Split (':');
			xd = float.Parse (parts [0]);
			yd = float.Parse (parts [1]);
			GameObject c = Instantiate (dattrong, new Vector2 (xd, yd), Quaternion.identity);
			// The saved name is the plot's slot number, which removal in Update uses to build the
			// vectorDat key; the saved tag is the DatTrongCay1 set just before the plot was first
			// saved.
			c.name = parts [2];
			c.tag = parts [3];
			DatTrong.Add (c);
			vtDat.Add (new Vector2 (xd, yd));
		}
			
		// Crops go into no list and get no entry for missing slots; the string is read before
		// HasKey is checked, and only present keys are parsed, with the stored id indexing
		// caytrong.
		for (int i=0; i<keyvtCaytrong; i++) {
			strkey = "vectorCaytrong" + (i + 1);
			vector = PlayerPrefs.GetString (strkey);
			if (PlayerPrefs.HasKey (strkey)) {
				string[] parts = vector.Split (':');
				xct = float.Parse (parts [0]);
				yct = float.Parse (parts [1]);
				id = int.Parse (parts [2]);
				GameObject c = Instantiate (caytrong [id], new Vector2 (xct, yct), Quaternion.identity);
				// As with pens, id and name carry the slot so a harvest or removal can delete
				// "vectorCaytrong" plus that id.
				c.GetComponent<timeloadobj> ().id = i + 1;
				c.name = string.Empty + (i + 1);
				c.GetComponent<timeloadobj> ().TimeNew ();
			}
		}
	}
	// Update is called once per frame
	void Update () {
		// All per-frame work, including input, runs only while this flag is true; the last Escape
		// branch clears it.
		if (StartUIControls.checkplaye) {
			// Reading the balance each frame picks up any change made to the stored gold since the
			// last frame.
			goldE = PlayerPrefs.GetInt("gold");
			// Escape undoes the top state first: an open panel (odd demclick) closes, else an open
			// shop dialog plays its closing clip, else removal mode ends, and only when none
			// applies is checkplaye cleared and panelGme shown.
			if (Input.GetKeyUp (KeyCode.Escape)) {
				// Adding one makes demclick even again, the closed state, and both buttons
				// reappear.
				if (start.demclick % 2 != 0) {
					start.demclick += 1;
					start.btshop.SetActive (true);
					start.btxeng.SetActive (true);
				} else if (dialogShop.activeSelf) {
					dialogShop.GetComponent<Animator> ().Play ("UnshowShop");
					StartCoroutine (enableshowshop1 ());

				} else if (xengint % 2 != 0) {
					xengint++;
					start.btshop.SetActive (true);
				} else {
					StartUIControls.checkplaye = false;
					StartUIControls.panelGme.SetActive (true);
				}
			}
			// While the closing clip is past 90% the dialog is hidden and checkanifal is started
			// to clear checkshopAni 0.7 s later.
			if (dialogShop.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("UnshowShop")) {
				if (dialogShop.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).normalizedTime >= 0.9f) {
					dialogShop.SetActive (false);
					StartCoroutine (checkanifal ());
				}
			}
			// normalizedTime keeps rising past 1 after a clip ends, so 1.2 is reached a fifth of a
			// clip length after the opening animation has finished.
			if (dialogShop.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("showShop1")) {
				if (dialogShop.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).normalizedTime >= 1.2f) {
					checkshopAni=true;
				}
			}
			// Releases drive removal, plots and harvesting, while presses drive shop placement;
			// each touch is tested with a zero-length ray, which returns the collider lying under
			// that world point.
			for (int i = 0; i < Input.touchCount; i++) {
				Vector2 pos;
				if (Input.GetTouch (i).phase == TouchPhase.Ended) {
					pos = Camera.main.ScreenToWorldPoint (Input.GetTouch (i).position);
					RaycastHit2D hit = Physics2D.Raycast (pos, Vector2.zero);
					// In removal mode each tagged kind is destroyed with its save key deleted and
					// xeng and effxeng spawned at its position; no gold or experience is given.
					if (xengint % 2 != 0 && hit.collider != null) {
						if (hit.collider.tag == "caytrong") {
							sXeng.Play ();
							PlayerPrefs.DeleteKey ("vectorCaytrong" + hit.collider.GetComponent<timeloadobj> ().id);
							Instantiate (xeng, hit.collider.gameObject.transform.position, Quaternion.identity);
							Instantiate (effxeng, hit.collider.gameObject.transform.position, Quaternion.identity);
							// Destroy takes effect at the end of the frame, so hit.collider stays
							// valid for the checks that follow; each branch tests a different tag,
							// so one removal branch fires per tap.
							Destroy (hit.collider.gameObject);
						}
						if (hit.collider.tag == "caytrong2") {
							sXeng.Play ();
							PlayerPrefs.DeleteKey ("vectorChuong" + hit.collider.GetComponent<timeloadobj> ().id);
							Instantiate (xeng, hit.collider.gameObject.transform.position, Quaternion.identity);
							Instantiate (effxeng, hit.collider.gameObject.transform.position, Quaternion.identity);
							Destroy (hit.collider.gameObject);
						}
						if (hit.collider.tag == "ga") {
							sXeng.Play ();
							PlayerPrefs.DeleteKey ("vectorChuong" + hit.collider.GetComponent<timeloadobj> ().id);
							Instantiate (xeng, hit.collider.gameObject.transform.position, Quaternion.identity);
							Instantiate (effxeng, hit.collider.gameObject.transform.position, Quaternion.identity);
							Destroy (hit.collider.gameObject);
						}
						if (hit.collider.tag == "heo") {
							sXeng.Play ();
							PlayerPrefs.DeleteKey ("vectorChuong" + hit.collider.GetComponent<timeloadobj> ().id);
							Instantiate (xeng, hit.collider.gameObject.transform.position, Quaternion.identity);
							Instantiate (effxeng, hit.collider.gameObject.transform.position, Quaternion.identity);
							Destroy (hit.collider.gameObject);
						}
						if (hit.collider.tag == "bo") {
							sXeng.Play ();
							PlayerPrefs.DeleteKey ("vectorChuong" + hit.collider.GetComponent<timeloadobj> ().id);
							Instantiate (xeng, hit.collider.gameObject.transform.position, Quaternion.identity);
							Instantiate (effxeng, hit.collider.gameObject.transform.position, Quaternion.identity);
							Destroy (hit.collider.gameObject);
						}
						if (hit.collider.tag == "cuu") {
							sXeng.Play ();
							PlayerPrefs.DeleteKey ("vectorChuong" + hit.collider.GetComponent<timeloadobj> ().id);
							Instantiate (xeng, hit.collider.gameObject.transform.position, Quaternion.identity);
							Instantiate (effxeng, hit.collider.gameObject.transform.position, Quaternion.identity);
							Destroy (hit.collider.gameObject);
						}
						if (hit.collider.tag == "Player") {
							sXeng.Play ();
							PlayerPrefs.DeleteKey ("vectorChuong" + hit.collider.GetComponent<timeloadobj> ().id);
							Instantiate (xeng, hit.collider.gameObject.transform.position, Quaternion.identity);
							Instantiate (effxeng, hit.collider.gameObject.transform.position, Quaternion.identity);
							Destroy (hit.collider.gameObject);
						}
						// Plots keep their slot in the object name, not in timeloadobj, so this
						// key is built from the name.
						if (hit.collider.tag == "DatTrongCay1") {
							sXeng.Play ();
							PlayerPrefs.DeleteKey ("vectorDat" + hit.collider.name);
							Instantiate (xeng, hit.collider.gameObject.transform.position, Quaternion.identity);
							Instantiate (effxeng, hit.collider.gameObject.transform.position, Quaternion.identity);
							Destroy (hit.collider.gameObject);
						}
						// Pens are removed only when setintChuong.checkInt is 0; placing an animal
						// on a pen during a press needs the same checkInt to be below 5.
						if (hit.collider.tag == "chuongga" && hit.collider.GetComponent<setintChuong> ().checkInt == 0) {
							sXeng.Play ();
							PlayerPrefs.DeleteKey ("vectorChuong" + hit.collider.GetComponent<timeloadobj> ().id);
							Instantiate (xeng, hit.collider.gameObject.transform.position, Quaternion.identity);
							Instantiate (effxeng, hit.collider.gameObject.transform.position, Quaternion.identity);
							Destroy (hit.collider.gameObject);
						}
						if (hit.collider.tag == "chuongheo" && hit.collider.GetComponent<setintChuong> ().checkInt == 0) {
							sXeng.Play ();
							PlayerPrefs.DeleteKey ("vectorChuong" + hit.collider.GetComponent<timeloadobj> ().id);
							Instantiate (xeng, hit.collider.gameObject.transform.position, Quaternion.identity);
							Instantiate (effxeng, hit.collider.gameObject.transform.position, Quaternion.identity);
							Destroy (hit.collider.gameObject);
						}
						if (hit.collider.tag == "chuongbo" && hit.collider.GetComponent<setintChuong> ().checkInt == 0) {
							sXeng.Play ();
							PlayerPrefs.DeleteKey ("vectorChuong" + hit.collider.GetComponent<timeloadobj> ().id);
							Instantiate (xeng, hit.collider.gameObject.transform.position, Quaternion.identity);
							Instantiate (effxeng, hit.collider.gameObject.transform.position, Quaternion.identity);
							Destroy (hit.collider.gameObject);
						}
						if (hit.collider.tag == "chuongcuu" && hit.collider.GetComponent<setintChuong> ().checkInt == 0) {
							sXeng.Play ();
							PlayerPrefs.DeleteKey ("vectorChuong" + hit.collider.GetComponent<timeloadobj> ().id);
							Instantiate (xeng, hit.collider.gameObject.transform.position, Quaternion.identity);
							Instantiate (effxeng, hit.collider.gameObject.transform.position, Quaternion.identity);
							Destroy (hit.collider.gameObject);
						}
					}
					// While panelShop is open, a tap on any collider not tagged GameController
					// closes it the same way Escape does, by making demclick even.
					if (start.panelShop.activeSelf && hit.collider!=null && hit.collider.tag!="GameController") {
						print ("XXXXXXXXXXXXXXX############");
						start.demclick += 1;
						start.btshop.SetActive (true);
						start.btxeng.SetActive (true);
					}
					// The same rule closes the shop dialog, but only once checkshopAni is set, so
					// the tap that opened the dialog cannot also close it.
					if (dialogShop.activeSelf &&checkshopAni&& hit.collider!=null && hit.collider.tag!="GameController") {
						
						dialogShop.GetComponent<Animator>().Play ("UnshowShop");
						StartCoroutine (enableshowshop1());
					}
					// Plot, harvest and progress taps need removal mode off, checkshopAni false,
					// panelShop closed and DialogShop.checkshop off.
					if (xengint % 2 == 0&&!checkshopAni) {
						print ("2");
						if (!start.panelShop.activeSelf && !DialogShop.checkshop) {
							// The first tap on a ground tile spawns a grey plot preview; since
							// demtouch becomes 1 at once, the next check also runs on this tap and
							// moves it to the same tile, and later tile taps move it.
							if (hit.collider != null && hit.collider.tag == "dat" && demtouch == 0 &&!dialogShop.activeSelf) {
								obj = Instantiate (dattrong, hit.collider.transform.position, Quaternion.identity);
								demtouch++;
								clone++;
								obj.GetComponent<SpriteRenderer> ().color = new Color32 (141, 141, 141, 255);
							}
							if (hit.collider != null && hit.collider.tag == "dat" && demtouch == 1 &&!dialogShop.activeSelf&&!start.panelShop.activeSelf) {
								obj.transform.position = hit.collider.gameObject.transform.position;
							}
							// A confirmed plot whose datsettag.check is false opens the shop
							// dialog, hides both buttons, discards any pending preview and keeps
							// the plot's position for onClickItem.
							if (hit.collider != null && hit.collider.tag == "DatTrongCay1" && !hit.collider.gameObject.GetComponent<datsettag> ().check&&!start.panelShop.activeSelf&&!dialogShop.activeSelf) {
								dialogShop.SetActive (true);
								btshop.SetActive (false);
								btxeng.SetActive (false);
								if (demtouch == 1) {
									Destroy (obj);
									demtouch = 0;
								}
								dialogShop.GetComponent<Animator> ().Play ("showShop1");
								vtdattrong = new Vector2 (hit.collider.gameObject.transform.position.x, hit.collider.gameObject.transform.position.y);
							}
							// Tapping an object tagged DatTrongCay confirms it as a plot: full
							// colour, tag DatTrongCay1 and a new save slot.
							if (hit.collider != null && hit.collider.gameObject.tag == "DatTrongCay") {
								hit.collider.gameObject.GetComponent<SpriteRenderer> ().color = new Color32 (255, 255, 255, 255);
								hit.collider.gameObject.tag = "DatTrongCay1";
								demtouch = 0;
								vtdattrong = new Vector2 (hit.collider.gameObject.transform.position.x, hit.collider.gameObject.transform.position.y);
								// With 4 plot slots stored, intdat and vtDat.Count both become 5,
								// so the plot is named "5", saved under vectorDat5 as
								// x:y:5:DatTrongCay1, and keyvtDat becomes 5.
								intdat++;
								hit.collider.gameObject.name = string.Empty + intdat;
								DatTrong.Add (obj);
								vtDat.Add (vtdattrong);
								vector = vtdattrong.x + ":" + vtdattrong.y + ":" + hit.collider.gameObject.name + ":" + hit.collider.gameObject.tag;
								PlayerPrefs.SetString ("vectorDat" + (vtDat.Count), vector);
								PlayerPrefs.SetInt ("keyvtDat", vtDat.Count);
								PlayerPrefs.Save ();
							}
							// These checks run only while the shop dialog is hidden; timecount <=
							// 0 marks an object as ready to pay out, and a positive timecount only
							// shows its progress.
							if (hit.collider != null && !dialogShop.activeSelf) {
								// A caytrong harvest pays experience and gold, deletes the save
								// key and destroys the crop. A caytrong2 harvest pays out but
								// keeps the object and restarts its timer instead. An animal is
								// sold: it pays, its save key is deleted and it is destroyed.
								if (hit.collider.gameObject.tag == "caytrong" && hit.collider.gameObject.GetComponent<timeloadobj> ().timecount <= 0) {
									// expcount and gold2 are set before setExpIMG and setGold run,
									// so each call applies this object's values; the text spawned
									// from textpas shows the same two numbers.
									ExpUI.GetComponent<Exp> ().expcount = hit.collider.gameObject.GetComponent<SetExpGold> ().exp;
									ExpUI.GetComponent<Exp> ().setExpIMG ();
									ExpUI.GetComponent<Exp> ().gold2 = hit.collider.gameObject.GetComponent<SetExpGold> ().gold;
									ExpUI.GetComponent<Exp> ().setGold ();
									GameObject temp=Instantiate (textpas, hit.collider.gameObject.transform.position, Quaternion.identity);
									temp.GetComponent<textgoldexp>().txtExp.text=string.Empty+hit.collider.gameObject.GetComponent<SetExpGold> ().exp;
									temp.GetComponent<textgoldexp>().textGold.text=string.Empty+hit.collider.gameObject.GetComponent<SetExpGold> ().gold;
									PlayerPrefs.DeleteKey ("vectorCaytrong" + hit.collider.GetComponent<timeloadobj> ().id);
									Instantiate (effthu, hit.collider.gameObject.transform.position, Quaternion.identity);
									Destroy (hit.collider.gameObject);
								}
								if (hit.collider!=null &&hit.collider.gameObject.tag == "caytrong2" && hit.collider.gameObject.GetComponent<timeloadobj> ().timecount <= 0) {
									ExpUI.GetComponent<Exp> ().expcount = hit.collider.gameObject.GetComponent<SetExpGold> ().exp;
									ExpUI.GetComponent<Exp> ().setExpIMG ();
									ExpUI.GetComponent<Exp> ().gold2 = hit.collider.gameObject.GetComponent<SetExpGold> ().gold;
									ExpUI.GetComponent<Exp> ().setGold ();
									GameObject temp=Instantiate (textpas, hit.collider.gameObject.transform.position, Quaternion.identity);
									temp.GetComponent<textgoldexp>().txtExp.text=string.Empty+hit.collider.gameObject.GetComponent<SetExpGold> ().exp;
									temp.GetComponent<textgoldexp>().textGold.text=string.Empty+hit.collider.gameObject.GetComponent<SetExpGold> ().gold;
									// The restart runs SetTime, TimeNew, then derives timeKC from
									// timePT minus timesecondE and sets time2 to Time.time, the
									// same four steps used when an item is first placed.
									hit.collider.GetComponent<timeloadobj> ().SetTime ();
									hit.collider.GetComponent<timeloadobj> ().TimeNew ();
									hit.collider.GetComponent<timeloadobj> ().timeKC = hit.collider.GetComponent<timeloadobj> ().timePT - hit.collider.GetComponent<timeloadobj> ().timesecondE;
									hit.collider.GetComponent<timeloadobj> ().time2 = Time.time;
									Instantiate (effthu, hit.collider.gameObject.transform.position, Quaternion.identity);
								}
								if (hit.collider!=null && hit.collider.gameObject.tag == "ga" && hit.collider.gameObject.GetComponent<timeloadobj> ().timecount <= 0) {
									ExpUI.GetComponent<Exp> ().expcount = hit.collider.gameObject.GetComponent<SetExpGold> ().exp;
									ExpUI.GetComponent<Exp> ().setExpIMG ();
									ExpUI.GetComponent<Exp> ().gold2 = hit.collider.gameObject.GetComponent<SetExpGold> ().gold;
									ExpUI.GetComponent<Exp> ().setGold ();
									GameObject temp=Instantiate (textpas, hit.collider.gameObject.transform.position, Quaternion.identity);
									temp.GetComponent<textgoldexp>().txtExp.text=string.Empty+hit.collider.gameObject.GetComponent<SetExpGold> ().exp;
									temp.GetComponent<textgoldexp>().textGold.text=string.Empty+hit.collider.gameObject.GetComponent<SetExpGold> ().gold;
									PlayerPrefs.DeleteKey ("vectorChuong" + hit.collider.GetComponent<timeloadobj> ().id);
									Instantiate (effthu, hit.collider.gameObject.transform.position, Quaternion.identity);
									Destroy (hit.collider.gameObject);
								}
								if (hit.collider!=null && hit.collider.gameObject.tag == "heo" && hit.collider.gameObject.GetComponent<timeloadobj> ().timecount <= 0) {
									ExpUI.GetComponent<Exp> ().expcount = hit.collider.gameObject.GetComponent<SetExpGold> ().exp;
									ExpUI.GetComponent<Exp> ().setExpIMG ();
									ExpUI.GetComponent<Exp> ().gold2 = hit.collider.gameObject.GetComponent<SetExpGold> ().gold;
									ExpUI.GetComponent<Exp> ().setGold ();
									GameObject temp=Instantiate (textpas, hit.collider.gameObject.transform.position, Quaternion.identity);
									temp.GetComponent<textgoldexp>().txtExp.text=string.Empty+hit.collider.gameObject.GetComponent<SetExpGold> ().exp;
									temp.GetComponent<textgoldexp>().textGold.text=string.Empty+hit.collider.gameObject.GetComponent<SetExpGold> ().gold;
									PlayerPrefs.DeleteKey ("vectorChuong" + hit.collider.GetComponent<timeloadobj> ().id);
									Instantiate (effthu, hit.collider.gameObject.transform.position, Quaternion.identity);
									Destroy (hit.collider.gameObject);
								}
								if (hit.collider!=null && hit.collider.gameObject.tag == "bo" && hit.collider.gameObject.GetComponent<timeloadobj> ().timecount <= 0) {
									ExpUI.GetComponent<Exp> ().expcount = hit.collider.gameObject.GetComponent<SetExpGold> ().exp;
									ExpUI.GetComponent<Exp> ().setExpIMG ();
									ExpUI.GetComponent<Exp> ().gold2 = hit.collider.gameObject.GetComponent<SetExpGold> ().gold;
									ExpUI.GetComponent<Exp> ().setGold ();
									GameObject temp=Instantiate (textpas, hit.collider.gameObject.transform.position, Quaternion.identity);
									temp.GetComponent<textgoldexp>().txtExp.text=string.Empty+hit.collider.gameObject.GetComponent<SetExpGold> ().exp;
									temp.GetComponent<textgoldexp>().textGold.text=string.Empty+hit.collider.gameObject.GetComponent<SetExpGold> ().gold;
									PlayerPrefs.DeleteKey ("vectorChuong" + hit.collider.GetComponent<timeloadobj> ().id);
									Instantiate (effthu, hit.collider.gameObject.transform.position, Quaternion.identity);
									Destroy (hit.collider.gameObject);
								}
								if (hit.collider!=null && hit.collider.gameObject.tag == "cuu" && hit.collider.gameObject.GetComponent<timeloadobj> ().timecount <= 0) {
									ExpUI.GetComponent<Exp> ().expcount = hit.collider.gameObject.GetComponent<SetExpGold> ().exp;
									ExpUI.GetComponent<Exp> ().setExpIMG ();
									ExpUI.GetComponent<Exp> ().gold2 = hit.collider.gameObject.GetComponent<SetExpGold> ().gold;
									ExpUI.GetComponent<Exp> ().setGold ();
									GameObject temp=Instantiate (textpas, hit.collider.gameObject.transform.position, Quaternion.identity);
									temp.GetComponent<textgoldexp>().txtExp.text=string.Empty+hit.collider.gameObject.GetComponent<SetExpGold> ().exp;
									temp.GetComponent<textgoldexp>().textGold.text=string.Empty+hit.collider.gameObject.GetComponent<SetExpGold> ().gold;
									PlayerPrefs.DeleteKey ("vectorChuong" + hit.collider.GetComponent<timeloadobj> ().id);
									Instantiate (effthu, hit.collider.gameObject.transform.position, Quaternion.identity);
									Destroy (hit.collider.gameObject);
								}
								// An animal that is still growing plays its own sound, activates
								// its load object and sets check instead of paying out.
								if (hit.collider!=null&&hit.collider.tag == "ga" && hit.collider.gameObject.GetComponent<timeloadobj> ().timecount > 0 && xengint%2==0) {
									sGa.Play ();
									hit.collider.gameObject.GetComponent<timeloadobj> ().load.SetActive (true);
									hit.collider.gameObject.GetComponent<timeloadobj> ().check = true;
								}
								if (hit.collider!=null &&hit.collider.tag == "heo" && hit.collider.gameObject.GetComponent<timeloadobj> ().timecount > 0 && xengint % 2 == 0) {
									sHeo.Play ();
									hit.collider.gameObject.GetComponent<timeloadobj> ().load.SetActive (true);
									hit.collider.gameObject.GetComponent<timeloadobj> ().check = true;
								}
								if (hit.collider!=null&&hit.collider.tag == "bo" && hit.collider.gameObject.GetComponent<timeloadobj> ().timecount > 0 && xengint % 2 == 0) {
									sBo.Play ();
									hit.collider.gameObject.GetComponent<timeloadobj> ().load.SetActive (true);
									hit.collider.gameObject.GetComponent<timeloadobj> ().check = true;
								}
								if (hit.collider!=null&&hit.collider.tag == "cuu" && hit.collider.gameObject.GetComponent<timeloadobj> ().timecount > 0 && xengint % 2 == 0) {
									sCuu.Play ();
									hit.collider.gameObject.GetComponent<timeloadobj> ().load.SetActive (true);
									hit.collider.gameObject.GetComponent<timeloadobj> ().check = true;
								}
								// Crops still growing show progress the same way, without a sound.
								if (hit.collider!=null&&hit.collider.tag == "caytrong" && hit.collider.gameObject.GetComponent<timeloadobj> ().timecount > 0) {
									hit.collider.gameObject.GetComponent<timeloadobj> ().load.SetActive (true);
									hit.collider.gameObject.GetComponent<timeloadobj> ().check = true;
								}
								if (hit.collider!=null&&hit.collider.tag == "caytrong2" && hit.collider.gameObject.GetComponent<timeloadobj> ().timecount > 0) {
									hit.collider.gameObject.GetComponent<timeloadobj> ().load.SetActive (true);
									hit.collider.gameObject.GetComponent<timeloadobj> ().check = true;
								}
							}
						}
					}
				}
				// On a press, eight neighbour probes start at the touch point, so unless a case
				// below moves them they hit the same collider as the touch and the footprint test
				// covers one tile.
				if (Input.GetTouch (i).phase == TouchPhase.Began) {
					pos = Camera.main.ScreenToWorldPoint (Input.GetTouch (i).position);
					RaycastHit2D hitDownRight = Physics2D.Raycast (pos, Vector2.zero);
					RaycastHit2D hitLeft = Physics2D.Raycast (pos, Vector2.zero);
					RaycastHit2D hitRight = Physics2D.Raycast (pos, Vector2.zero);
					RaycastHit2D hitUp = Physics2D.Raycast (pos, Vector2.zero);
					RaycastHit2D hitDown = Physics2D.Raycast (pos, Vector2.zero);
					RaycastHit2D hitUpLeft = Physics2D.Raycast (pos, Vector2.zero);
					RaycastHit2D hitUpRight = Physics2D.Raycast (pos, Vector2.zero);
					RaycastHit2D hitDownLeft = Physics2D.Raycast (pos, Vector2.zero);
					// Ids 1 and 2 keep every probe at the touch point, so one tile is tested.
					if (DialogShop.id == 1) {
						hitLeft = Physics2D.Raycast (pos, Vector2.zero);
						 hitRight = Physics2D.Raycast (pos, Vector2.zero);
						 hitUp = Physics2D.Raycast (pos, Vector2.zero);
						 hitDown = Physics2D.Raycast (pos, Vector2.zero);
						 hitUpLeft = Physics2D.Raycast (pos, Vector2.zero);
						 hitUpRight = Physics2D.Raycast (pos, Vector2.zero);
						 hitDownLeft = Physics2D.Raycast (pos, Vector2.zero);
						 hitDownRight = Physics2D.Raycast (pos, Vector2.zero);
					}
					if (DialogShop.id == 2) {
						 hitLeft = Physics2D.Raycast (pos, Vector2.zero);
						 hitRight = Physics2D.Raycast (pos, Vector2.zero);
						 hitUp = Physics2D.Raycast (pos, Vector2.zero);
						 hitDown = Physics2D.Raycast (pos, Vector2.zero);
						 hitUpLeft = Physics2D.Raycast (pos, Vector2.zero);
						 hitUpRight = Physics2D.Raycast (pos, Vector2.zero);
						 hitDownLeft = Physics2D.Raycast (pos, Vector2.zero);
						 hitDownRight = Physics2D.Raycast (pos, Vector2.zero);
					}
					// For id 3 the probes ring the touch point: left and right by the grid's x
					// step 1.266, up and down by 0.754 (two row steps of 0.377), diagonals by
					// 0.638 and 0.377, so all nine points must be ground tiles.
					if (DialogShop.id == 3) {
						x1 = 1.266f;
						y1 = 0.754f;
						 hitLeft = Physics2D.Raycast (new Vector2 (pos.x - x1, pos.y), Vector2.zero);
						 hitRight = Physics2D.Raycast (new Vector2 (pos.x + x1, pos.y), Vector2.zero);
						 hitUp = Physics2D.Raycast (new Vector2 (pos.x, pos.y + y1), Vector2.zero);
						 hitDown = Physics2D.Raycast (new Vector2 (pos.x, pos.y - y1), Vector2.zero);
						 hitUpLeft = Physics2D.Raycast (new Vector2 (pos.x - 0.638f, pos.y + 0.377f), Vector2.zero);
						 hitUpRight = Physics2D.Raycast (new Vector2 (pos.x + 0.638f, pos.y + 0.377f), Vector2.zero);
						 hitDownLeft = Physics2D.Raycast (new Vector2 (pos.x - 0.638f, pos.y - 0.377f), Vector2.zero);
						 hitDownRight = Physics2D.Raycast (new Vector2 (pos.x + 0.638f, pos.y - 0.377f), Vector2.zero);
					}
					// Most id 4 items test one tile; items 22, 30 and 32 also test down-right, 33
					// tests up-right at y + 0.337, and 34 tests right at x + 1.226 plus both right
					// diagonals.
					if (DialogShop.id == 4) {
						if (DialogShop.idi != 30 && DialogShop.idi != 32&&DialogShop.idi!=33&&DialogShop.idi!=34&&DialogShop.idi!=22) {
							hitLeft = Physics2D.Raycast (pos, Vector2.zero);
							 hitRight = Physics2D.Raycast (pos, Vector2.zero);
							 hitUp = Physics2D.Raycast (pos, Vector2.zero);
							 hitDown = Physics2D.Raycast (pos, Vector2.zero);
							 hitUpLeft = Physics2D.Raycast (pos, Vector2.zero);
							 hitUpRight = Physics2D.Raycast (pos, Vector2.zero);
							 hitDownLeft = Physics2D.Raycast (pos, Vector2.zero);
							 hitDownRight = Physics2D.Raycast (pos, Vector2.zero);
						}
						if (DialogShop.idi == 22||DialogShop.idi ==30||DialogShop.idi==32) {
							 hitDownRight = Physics2D.Raycast (new Vector2 (pos.x + 0.638f, pos.y - 0.377f), Vector2.zero);
						}
						if (DialogShop.idi == 33) {
							 hitUpRight = Physics2D.Raycast (new Vector2 (pos.x + 0.638f, pos.y + 0.337f), Vector2.zero);
						}
						if (DialogShop.idi == 34) {
							 hitRight = Physics2D.Raycast (new Vector2 (pos.x + 1.226f,pos.y), Vector2.zero);
							 hitUpRight = Physics2D.Raycast (new Vector2 (pos.x + 0.638f, pos.y + 0.377f), Vector2.zero);
							 hitDownRight = Physics2D.Raycast (new Vector2 (pos.x + 0.638f, pos.y - 0.377f), Vector2.zero);
						}
					}
					// hitTouch is the collider under the finger itself, the tile the preview snaps
					// to.
					RaycastHit2D hitTouch = Physics2D.Raycast (pos, Vector2.zero);
					if (DialogShop.checkshop) {
						// A greyed preview of chuongbo[DialogShop.idi] appears only when none is
						// pending, the item is not id 2 and goldm does not exceed goldE; gold is
						// checked here and taken on confirmation.
						if (hitTouch.collider != null && hitTouch.collider.tag == "dat" && hitLeft.collider != null && hitLeft.collider.tag == "dat" && hitRight.collider != null && hitRight.collider.tag == "dat" && hitDown.collider != null && hitDown.collider.tag == "dat" && hitUp.collider != null && hitUp.collider.tag == "dat" && hitUpLeft.collider != null && hitUpLeft.collider.tag == "dat" && hitUpRight.collider != null && hitUpRight.collider.tag == "dat" && hitDownRight.collider != null && hitDownRight.collider.tag == "dat" && hitDownLeft.collider != null && hitDownLeft.collider.tag == "dat" && demtouch == 0&&DialogShop.id!=2&&DialogShop.goldm<=goldE) {
							obj = Instantiate (chuongbo[DialogShop.idi], hitTouch.collider.gameObject.transform.position, Quaternion.identity);
							demtouch++;
							obj.GetComponent<SpriteRenderer> ().color = new Color32 (141, 141, 141, 255);
						}
						// With a preview pending, a press on a free footprint moves it there
						// without checking gold again; on the press that creates it, this also
						// runs and keeps it in place.
						if (hitTouch.collider != null && hitTouch.collider.tag == "dat" && hitLeft.collider != null && hitLeft.collider.tag == "dat" && hitRight.collider != null && hitRight.collider.tag == "dat" && hitDown.collider != null && hitDown.collider.tag == "dat" && hitUp.collider != null && hitUp.collider.tag == "dat" && hitUpLeft.collider != null && hitUpLeft.collider.tag == "dat" && hitUpRight.collider != null && hitUpRight.collider.tag == "dat" && hitDownRight.collider != null && hitDownRight.collider.tag == "dat" && hitDownLeft.collider != null && hitDownLeft.collider.tag == "dat" && demtouch == 1&&DialogShop.id!=2) {
							obj.transform.position = hitTouch.collider.gameObject.transform.position;
						}
						// Id 2 items skip the preview and are placed at the touch point at once
						// when pressed on a matching pen: idi 7, 8, 9 and 10 pair with chuongga,
						// chuongheo, chuongbo and chuongcuu, and the pen's checkInt must be below
						// 5.
						if (hitTouch.collider != null && demtouch == 0 && DialogShop.id == 2&&DialogShop.goldm<=goldE) {
							if (hitTouch.collider.tag == "chuongga" && DialogShop.idi == 7&&hitTouch.collider.gameObject.GetComponent<setintChuong>().checkInt<5) {
								obj = Instantiate (chuongbo[DialogShop.idi], pos, Quaternion.identity);
								Chuong.Add (obj);
								vtChuong.Add (new Vector2 (obj.transform.position.x, obj.transform.position.y));
								vector = obj.transform.position.x + ":" + obj.transform.position.y + ":" + DialogShop.idi + ":" + obj.tag;
								// The slot is the new vtChuong.Count: with 12 slots stored, the
								// animal is saved as vectorChuong13, keyvtChuong becomes 13 and
								// timeloadobj.id is set to 13, so a later sale deletes that key.
								PlayerPrefs.SetString ("vectorChuong" + vtChuong.Count, vector);
								PlayerPrefs.SetInt ("keyvtChuong", vtChuong.Count);
								PlayerPrefs.Save ();
								obj.GetComponent<timeloadobj> ().id = vtChuong.Count;
								obj.GetComponent<timeloadobj> ().SetTime ();
								obj.GetComponent<timeloadobj> ().TimeNew ();
								obj.GetComponent<timeloadobj> ().timeKC = obj.GetComponent<timeloadobj> ().timePT - obj.GetComponent<timeloadobj> ().timesecondE;
								obj.GetComponent<timeloadobj> ().time2 = Time.time;
								// The price is taken and the balance saved as soon as the animal
								// is placed.
								goldE-=DialogShop.goldm;
								PlayerPrefs.SetInt("gold",goldE);
								PlayerPrefs.Save();
							}
							if (hitTouch.collider.tag=="chuongheo"&&DialogShop.idi == 8&&hitTouch.collider.gameObject.GetComponent<setintChuong>().checkInt<5) {
								obj = Instantiate (chuongbo[DialogShop.idi], pos, Quaternion.identity);
								Chuong.Add (obj);
								vtChuong.Add (new Vector2 (obj.transform.position.x, obj.transform.position.y));
								vector = obj.transform.position.x + ":" + obj.transform.position.y + ":" + DialogShop.idi+ ":" +obj.tag;
								PlayerPrefs.SetString ("vectorChuong" + vtChuong.Count, vector);
								PlayerPrefs.SetInt ("keyvtChuong", vtChuong.Count);
								PlayerPrefs.Save ();
								obj.GetComponent<timeloadobj> ().id = vtChuong.Count;
								obj.GetComponent<timeloadobj> ().SetTime ();
								obj.GetComponent<timeloadobj> ().TimeNew ();
								obj.GetComponent<timeloadobj> ().timeKC = obj.GetComponent<timeloadobj> ().timePT - obj.GetComponent<timeloadobj> ().timesecondE;
								obj.GetComponent<timeloadobj> ().time2 = Time.time;
								goldE-=DialogShop.goldm;
								PlayerPrefs.SetInt("gold",goldE);
								PlayerPrefs.Save();
							}
							if (hitTouch.collider.tag=="chuongbo"&&DialogShop.idi == 9&&hitTouch.collider.gameObject.GetComponent<setintChuong>().checkInt<5) {
								obj = Instantiate (chuongbo[DialogShop.idi], pos, Quaternion.identity);
								Chuong.Add (obj);
								vtChuong.Add (new Vector2 (obj.transform.position.x, obj.transform.position.y));
								vector = obj.transform.position.x + ":" + obj.transform.position.y + ":" + DialogShop.idi+ ":" +obj.tag;
								PlayerPrefs.SetString ("vectorChuong" + vtChuong.Count, vector);
								PlayerPrefs.SetInt ("keyvtChuong", vtChuong.Count);
								PlayerPrefs.Save ();
								obj.GetComponent<timeloadobj> ().id = vtChuong.Count;
								obj.GetComponent<timeloadobj> ().SetTime ();
								obj.GetComponent<timeloadobj> ().TimeNew ();
								obj.GetComponent<timeloadobj> ().timeKC = obj.GetComponent<timeloadobj> ().timePT - obj.GetComponent<timeloadobj> ().timesecondE;
								obj.GetComponent<timeloadobj> ().time2 = Time.time;
								goldE-=DialogShop.goldm;
								PlayerPrefs.SetInt("gold",goldE);
								PlayerPrefs.Save();
							}
							if (hitTouch.collider.tag=="chuongcuu"&&DialogShop.idi == 10&&hitTouch.collider.gameObject.GetComponent<setintChuong>().checkInt<5) {
								obj = Instantiate (chuongbo[DialogShop.idi], pos, Quaternion.identity);
								Chuong.Add (obj);
								vtChuong.Add (new Vector2 (obj.transform.position.x, obj.transform.position.y));
								vector = obj.transform.position.x + ":" + obj.transform.position.y + ":" + DialogShop.idi + ":" +obj.tag;
								PlayerPrefs.SetString ("vectorChuong" + vtChuong.Count, vector);
								PlayerPrefs.SetInt ("keyvtChuong", vtChuong.Count);
								PlayerPrefs.Save ();
								obj.GetComponent<timeloadobj> ().id = vtChuong.Count;
								obj.GetComponent<timeloadobj> ().SetTime ();
								obj.GetComponent<timeloadobj> ().TimeNew ();
								obj.GetComponent<timeloadobj> ().timeKC = obj.GetComponent<timeloadobj> ().timePT - obj.GetComponent<timeloadobj> ().timesecondE;
								obj.GetComponent<timeloadobj> ().time2 = Time.time;
								goldE-=DialogShop.goldm;
								PlayerPrefs.SetInt("gold",goldE);
								PlayerPrefs.Save();
							}
						}
						// A pending preview is confirmed by pressing an object tagged chuong; its
						// tag is then set from idi, and idi 7 to 10 keep the prefab's own tag.
						if (hitTouch.collider!=null && hitTouch.collider.tag == "chuong" && demtouch == 1&&DialogShop.id!=2) {
							obj.GetComponent<SpriteRenderer> ().color = new Color32 (255, 255, 255, 255);
							demtouch = 0;
							if (DialogShop.idi == 11) {//ga
								obj.tag = "chuongga";
							}
							if (DialogShop.idi == 12) {//heo
								obj.tag = "chuongheo";
							}
							if (DialogShop.idi == 13) {//bo
								obj.tag = "chuongbo";
							}
							if (DialogShop.idi == 14) {//cuu
								obj.tag = "chuongcuu";
							}
							// Player-tagged objects can be removed in removal mode but have no
							// harvest branch.
							if (DialogShop.idi >= 15) {//Player
								obj.tag = "Player";
							}
							// Crops placed this way are tagged caytrong2, the kind that restarts
							// its timer after a harvest instead of being destroyed.
							if (DialogShop.idi <= 6) {//caytrong
								obj.tag = "caytrong2";
							}
							// Saving uses the same slot rule as animals, and the tag written is
							// the one just assigned, so Start restores it.
							Chuong.Add (obj);
							vtChuong.Add (new Vector2 (obj.transform.position.x, obj.transform.position.y));
							vector = obj.transform.position.x + ":" + obj.transform.position.y + ":" + DialogShop.idi+ ":" +obj.tag;
							PlayerPrefs.SetString ("vectorChuong" + vtChuong.Count, vector);
							print ("vectorChuong" + vtChuong.Count);
							PlayerPrefs.SetInt ("keyvtChuong", vtChuong.Count);
							PlayerPrefs.Save ();
							obj.GetComponent<timeloadobj> ().id = vtChuong.Count;
							obj.GetComponent<timeloadobj> ().SetTime ();
							obj.GetComponent<timeloadobj> ().TimeNew ();
							obj.GetComponent<timeloadobj> ().timeKC = obj.GetComponent<timeloadobj> ().timePT - obj.GetComponent<timeloadobj> ().timesecondE;
							obj.GetComponent<timeloadobj> ().time2 = Time.time;
							if (obj.GetComponent<setSpriter> () != null) {
								obj.GetComponent<setSpriter> ().enabled = true;
							}
							// The cost is the goldm current at confirmation, deducted from the
							// balance read this frame.
							goldE-=DialogShop.goldm;
							PlayerPrefs.SetInt("gold",goldE);
							PlayerPrefs.Save();
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Each call flips removal mode by changing xengint's parity; a pending preview is discarded so
	/// it cannot be confirmed later, and the shop button is hidden while removal mode is on.
	/// </summary>
	public void onClickXeng(){
		xengint++;
		if (demtouch == 1) {
			Destroy (obj);
			demtouch = 0;
		}
		if (xengint % 2 != 0) {
			btshop.SetActive (false);
		} else {
			btshop.SetActive (true);
		}
	}
	/// <summary>
	/// Stores the chosen item in the static iditem, closes the shop dialog with its closing clip
	/// and spawns load at vtdattrong, the plot whose tap opened the dialog.
	/// </summary>
	public void onClickItem(int id){
		iditem = id;
		intiditeam++;
		dialogShop.GetComponent<Animator> ().Play ("UnshowShop");
		StartCoroutine (enableshowshop ());
		Instantiate (load, vtdattrong, Quaternion.identity);
		btshop.SetActive (true);
		btxeng.SetActive (true);
	}
	/// <summary>
	/// Hides the dialog after 0.9 s of scaled time; Update also hides it at 90% of the closing
	/// clip, and whichever comes first takes effect.
	/// </summary>
	IEnumerator enableshowshop(){
		yield return new WaitForSeconds (0.9f);
		dialogShop.SetActive (false);
	}
	/// <summary>
	/// Hides the dialog like enableshowshop and also restores both buttons, for closes that do not
	/// go through onClickItem.
	/// </summary>
	IEnumerator enableshowshop1(){
		yield return new WaitForSeconds (0.9f);
		dialogShop.SetActive (false);
		btshop.SetActive (true);
		btxeng.SetActive (true);
	}
	/// <summary>
	/// Clears checkshopAni 0.7 s after the closing clip is seen past 90%, so plot and harvest taps
	/// resume only after that delay.
	/// </summary>
	IEnumerator checkanifal(){
		yield return new WaitForSeconds (0.7f);
		checkshopAni = false;
	}
}
