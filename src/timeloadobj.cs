/*
 * Runs a growth countdown. SetTime stores the current UTC day-of-month, hour, minute and second
 * under a per-id key. TimeNew reloads that stamp, works out the seconds elapsed and sets the
 * remaining timeKC. Update counts timecount down from timeKC using game time since time2 and shows
 * it as H:M:S. Setting check hides load two seconds later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class timeloadobj : MonoBehaviour {
	public int id;
	public int timesecondL;
	public int timesecondN;
	public int timesecondE;
	public int timePT;
	public int timeKC;
	/// <summary>
	/// Static, so it is shared by every instance; TimeNew overwrites it with the name of the last
	/// caller.
	/// </summary>
	public static string  name;
	public string key;
	public Text txtTime;
	public float time1,time2;
	public GameObject load;
	public bool check;
	int dayL, hourL , minuteL , secondL  ;
	public float timecount;
	void Update () {
		// Runs only when timeKC is positive, and stops once timecount reaches -2.
		if(timeKC>0 &&timecount>-2){
			time1=Time.time-time2;
			timecount=timeKC-(int)time1;
			// timecount 3725 displays "1:2:5".
			txtTime.text=""+(int)(timecount/3600)+":"+((int)(timecount/60))%60+":"+(timecount)%60;		
		}
		// check acts as a one-shot: it is cleared before the coroutine starts, so only one starts.
		if(check){
			check=false;
			StartCoroutine(ondisable());
		}

	}
	IEnumerator ondisable(){
		yield return new WaitForSeconds(2);
		load.SetActive (false);
	}
	public void TimeNew(){
		name=gameObject.name;
		// id 7 reads "keytime77"; SetTime must already have stored a stamp under this id.
		key=PlayerPrefs.GetString("keytime"+id+""+id);
		print("keytime"+id+""+id);
		// Restarting time2 makes Update measure game time from this reload.
		time2=Time.time;
		string[] parts = key.Split(':');
		dayL = int.Parse(parts [0]);
		hourL = int.Parse(parts [1]);
		minuteL = int.Parse(parts [2]);
		secondL = int.Parse(parts [3]);
		// Day 3 at 04:05:06 gives 259200 + 14400 + 300 + 6 = 273906.
		timesecondL=(dayL*86400)+(hourL*3600)+(minuteL*60)+secondL;
		System.DateTime now = System.DateTime.UtcNow;
		int day = now.Day;
		int hour = now.Hour;
		int minute = now.Minute;
		int second = now.Second;
		timesecondN=(day*86400)+(hour*3600)+(minute*60)+second;
		// timesecondE is the seconds elapsed since SetTime; timeKC is what remains of timePT, and
		// the countdown starts again from it.
		timesecondE=(timesecondN-timesecondL);
		// A month change since SetTime makes the difference negative; the days of the month before
		// are added back.
		if(timesecondE<0){
			// Stamp on the 31st at 23:00:00 and now the 1st at 01:00:00: 90000 - 2761200 =
			// -2671200, and adding 31 × 86400 gives 7200, two hours.
			System.DateTime before = now.AddMonths(-1);
			timesecondE+=System.DateTime.DaysInMonth(before.Year,before.Month)*86400;
		}
		// timePT 3600 with 7200 elapsed gives -3600, so Update's timeKC > 0 guard keeps the
		// countdown from running.
		timeKC=timePT-timesecondE;
		timecount=timeKC;

	}
	public void SetTime(){
		System.DateTime now = System.DateTime.UtcNow;
		int day = now.Day;
		int hour = now.Hour;
		int minute = now.Minute;
		int second = now.Second;
		// Only the day of the month goes into the stamp, with no month or year.
		timesecondL=(day*86400)+(hour*3600)+(minute*60)+second;
		string stamp = ""+day+":"+hour+":"+minute+":"+second;
		string keyName = "keytime"+id+""+id;
		PlayerPrefs.SetString(keyName, stamp);
		// One shared key holds the latest stamp in seconds, whichever instance wrote it.
		PlayerPrefs.SetInt("keysecond",timesecondL);
		PlayerPrefs.Save ();
	}
}
