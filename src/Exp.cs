using UnityEngine;
using UnityEngine.UI;

public class Exp : MonoBehaviour {
	public Image exp;
	public GameObject halltown;
	public GameObject efflv;
	public GameObject traneff;
	public Text leveltxt;
	public Text goldtxt;
	// lưu lv người chơi hiện tại để chuyển cảnh
	public int idlevel;
	// gold hiện tại
	public int gold;
	// vàng khi chơi 1 lần
	public int gold2;
	// exp cần đạt được để lên cấp
	public float exppass;
	// exp nhận được khi chơi thắng 1 lần
	public float expcount;
	// exp hiện tại có thể có dành cho cộng exp khi chơi tận dụng save(PlayPref)
	public float exphientai;
	public Sprite[] hall; 
	// Use this for initialization
	void Start () {
		// On first run the level starts at 1, and experience and gold start at 0.
		idlevel = PlayerPrefs.GetInt ("idlevel", 1);
		exphientai = PlayerPrefs.GetFloat ("expcount");
		gold = PlayerPrefs.GetInt ("gold");
		goldtxt.text = "" + gold;
		// exppass must match the loaded level before the fill ratio is computed.
		setidLevel ();
		exp.fillAmount += exphientai / exppass;
		leveltxt.text = ("Lv" + idlevel);
	}
	void Update()
	{
		// Gold is reread every frame so that amounts saved by other scripts appear here.
		gold = PlayerPrefs.GetInt ("gold");
		goldtxt.text = "" + gold;
		// Levels 5 to 11 use hall[0] and level 12 and up use hall[1]. Below level 5 the sprite is
		// left unchanged.
		if (idlevel >= 5 && idlevel < 12) {
			halltown.GetComponent<SpriteRenderer>().sprite = hall [0];
		}
		if (idlevel >= 12) {
			halltown.GetComponent<SpriteRenderer>().sprite = hall [1];
		}
	}
	// khi chơi thắng thì cộng exp
	public void setExpIMG()
	{
		exphientai += expcount;
		exp.fillAmount = exphientai / exppass;
		if (exphientai >= exppass) {
			// Surplus experience carries over. With 240 of 250 and a gain of 30, the player
			// reaches level 2 holding 20 of 500.
			exphientai = (exphientai - exppass);
			idlevel++;
			leveltxt.text = ("Lv" + idlevel);
			PlayerPrefs.SetInt ("idlevel", idlevel);
			PlayerPrefs.Save ();
			setidLevel ();
			exp.fillAmount = exphientai / exppass;
			Instantiate (efflv, traneff.transform.position, Quaternion.identity);
			MyAdvertisement.ShowFullNormal ();
		}
		PlayerPrefs.SetFloat ("expcount", exphientai);
		PlayerPrefs.Save ();
	}
	public void setGold()
	{
		gold += gold2;
		goldtxt.text = "" + gold;
		PlayerPrefs.SetInt ("gold", gold);
		PlayerPrefs.Save ();
	}
	// set exp cần đạt được theo level
	public void setidLevel()
	{
		// The level multiplies a step cost: level 10 needs 2500, level 11 needs 3300, level 21
		// needs 10500 and level 31 needs 31000.
		if (idlevel <= 10) {
			exppass = 250 * idlevel;
		} 
		if (idlevel > 10 && idlevel <= 20) {
			exppass = 300 * idlevel;
		}
		if (idlevel > 20 && idlevel <= 30) {
			exppass = 500 * idlevel;
		}
		if (idlevel > 30) {
			exppass = 1000 * idlevel;
		}
	}
}
