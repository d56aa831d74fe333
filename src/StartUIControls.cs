/*
 * Runs the start menu. Start applies the saved sound and music volumes and icons, and each toggle
 * persists its new volume to PlayerPrefs. Update polls animator state every frame: it enables the
 * Play button's animator once the settings animation has run well past its end, and it shows or
 * hides the shop by the parity of the shop click count. The play button hides the menu panel,
 * raises a static flag and moves the camera. Exit asks for confirmation before quitting.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class StartUIControls : MonoBehaviour {
	public GameObject panelSetting;
	public GameObject Play;
	public GameObject panelShop;
	public GameObject camera1;
	public GameObject btshop;
	public GameObject btxeng;
	public GameObject panelExit;
	public bool checkS;
	/// <summary>
	/// Static, filled in Start by a name lookup; onClickPlay depends on Start having run and the
	/// panel having been found.
	/// </summary>
	public static GameObject panelGme;
	public Image soundIMG;
	public Image musicIMG;
	public Sprite onS;
	public Sprite offS;
	public Sprite onM;
	public Sprite offM;
	public AudioSource VSG,VSH,VSB,VSC,VSX;
	public AudioSource VM;
	public Camera main;
	public int demclick;
	public int iditem;
	/// <summary>
	/// Static and set only to true here, so once play is pressed it stays set for the session.
	/// </summary>
	public static bool checkplaye;
	float width = 1280.0f;
	float height = 800.0f;
	// Use this for initialization
	void Start () {
		panelGme=GameObject.Find("PanelMenu");
		// Forces a 1280/800 = 1.6 aspect regardless of the actual screen.
		Camera.main.aspect = width/height;
		main.orthographicSize = 5.0f;
		// Defaults to 1 when nothing is saved; the four other effect sources copy this value so
		// all five stay equal.
		VSG.volume=PlayerPrefs.GetFloat("sound",1);
		VSX.volume=VSG.volume;
		VSC.volume=VSG.volume;
		VSB.volume=VSG.volume;
		VSH.volume=VSG.volume;

		VM.volume=PlayerPrefs.GetFloat("music",1);
		// Icons compare exactly against 1; the toggles only ever save 0 or 1.
		if(VSG.volume==1){
			soundIMG.sprite=onS;
		}else{soundIMG.sprite=offS;}
		if(VM.volume==1){
			musicIMG.sprite=onM;
		}else{musicIMG.sprite=offM;}
	}
	
	// Update is called once per frame
	void Update () {
		// normalizedTime counts whole plays of the clip, so 1.7 means the settings state has run
		// 70% past one full play; the animator is never disabled again here.
		if(panelSetting.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).normalizedTime>=1.7f){
			Play.GetComponent<Animator>().enabled=true;}
		// An even count, including the starting zero, means closed: the panel is deactivated once
		// UnshowShop reaches 90%. An odd count shows it and hides btshop and btxeng, which nothing
		// here reactivates.
		if(demclick%2==0){
			panelShop.GetComponent<Animator>().Play("UnshowShop");
			if(panelShop.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("UnshowShop"))
			{if(panelShop.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).normalizedTime>=0.9f){
					panelShop.SetActive(false);
				}
			}
		}else{
			panelShop.SetActive(true);
			btshop.SetActive(false);
			btxeng.SetActive(false);
			panelShop.GetComponent<Animator>().Play("showShop");

		}

	}
	/// <summary>
	/// checkS remembers which of the two settings animations played last, so clicks alternate
	/// between them.
	/// </summary>
	public void onClickSetting(){
		if(!checkS){
			checkS=true;
			panelSetting.GetComponent<Animator>().Play("setting");
		}else{
			checkS=false;
			panelSetting.GetComponent<Animator>().Play("setting1");
		}
	}
	public void onClickExit(bool check){
		if(check){
			panelExit.SetActive(true);
		}if(!check){
			panelExit.SetActive(false);}
	}
	/// <summary>
	/// When MyAdvertisement.isAd() is true, quitting is left to MyAdvertisement.ExitGame; otherwise
	/// the application quits directly.
	/// </summary>
	public void onClickYes(){
		if(MyAdvertisement.isAd()){
			MyAdvertisement.ExitGame();
				}
				else{
			Application.Quit();}
	}
	public void onClickPlay(){
		panelGme.SetActive (false);
		checkplaye=true;
		camera1.transform.position=new Vector3(0,0,-10);
	}
	public void onClickSound(){
		// All five effect sources follow VSG: at exactly 1 they all mute, otherwise they all go to
		// full volume.
		if(VSG.volume==1){
			VSC.volume=VSX.volume=VSB.volume=VSH.volume=VSG.volume=0;
			soundIMG.sprite=offS;
		}else{VSC.volume=VSX.volume=VSB.volume=VSH.volume=VSG.volume=1;
			soundIMG.sprite=onS;}

		PlayerPrefs.SetFloat("sound",VSG.volume);
		PlayerPrefs.Save ();
	}
	public void onClickMusic(){
		if(VM.volume==1){
			VM.volume=0;
			musicIMG.sprite=offM;
		}else{VM.volume=1;
			musicIMG.sprite=onM;}
		PlayerPrefs.SetFloat("music",VM.volume);
		PlayerPrefs.Save ();
	}
	/// <summary>
	/// Each click flips the parity that Update reads to show or hide the shop.
	/// </summary>
	public void onClickShop(){
		demclick++;
	}
}
