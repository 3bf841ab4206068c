/*
 * Tracks a daily streak counter and a running day total, which it keeps as strings in PlayerPrefs.
 * It also keeps two rows of three reward flags as ints there and shows them as green panes. Update
 * reloads the stored values into fields every frame. finishCount then reads those fields, so it
 * relies on Update having run first. finishCount either advances the streak or hands off to
 * totalCount, which restarts the streak and may open a reward panel through achieveFlow. brushGet
 * and flossGet fill the next free reward slot.
 */
using UnityEngine;
using System;

public class DateTimeHandler:MonoBehaviour{

	public UILabel Now;
	public UIInput PvCtdDay;
	public UIInput TDays;
	public UIInput CTDays;
	public UIInput SLimit;

	public UILabel Message;

	//PlayerPrefの中身
	public string	pvcyear;
	public string	pvcmonth;
	public string	pvcday;
	public string	pvchour;
	public string	pvcminute;

	public string	newyear;
	public string	newmonth;
	public string	newday;
	public string	newhour;
	public string	newminute;

	public string	totaldays;
	public string	ctermdays;
	public string	skiplimit;

	public int	totaldayscu;
	public int	ctermdayscu;

	public string	totaldayscustr;
	public string	ctermdayscustr;

	public int restdays;

	public int daytoken;
	public int fullcomp;

	public int GB1;
	public int GB2;
	public int GB3;
	public int GF1;
	public int GF2;
	public int GF3;
	public int GBsum;
	public int GFsum;

	public UIWidget GB1pane;
	public UIWidget GB2pane;
	public UIWidget GB3pane;
	public UIWidget GF1pane;
	public UIWidget GF2pane;
	public UIWidget GF3pane;

	public UIButton FCpane;
	public UIWidget FCWid;
	public UIButton BFpane;
	public UIWidget BFWid;
	public UIButton Bpane;
	public UIWidget BWid;
	public UIButton Fpane;
	public UIWidget FWid;


	public DateTime slicenow;

	void Awake(){
		// Loads the stored values into the input fields so they show what is saved. Then it
		// rebuilds the reward counts from the six flags.
		PvCtdDay.value= PlayerPrefs.GetString("pvcday");
		TDays.value = PlayerPrefs.GetString("totaldays");
		CTDays.value = PlayerPrefs.GetString("ctermdays");
		SLimit.value = PlayerPrefs.GetString("skiplimit");

		GB1 = PlayerPrefs.GetInt("GB1");
		GB2 = PlayerPrefs.GetInt("GB2");
		GB3 = PlayerPrefs.GetInt("GB3");
		GF1 = PlayerPrefs.GetInt("GF1");
		GF2 = PlayerPrefs.GetInt("GF2");
		GF3 = PlayerPrefs.GetInt("GF3");
		GBsum = GB1 + GB2 + GB3;
		GFsum = GF1 + GF2 + GF3;

		// Turns panes green from the first slot up to the sum. A sum outside 1 to 3, including 0,
		// leaves every pane at its editor colour.
		if (GBsum == 1) {
			GB1pane.color = new Color(0, 1, 0);
		} else if (GBsum == 2) {
			GB1pane.color = new Color(0, 1, 0);
			GB2pane.color = new Color(0, 1, 0);
		} else if (GBsum == 3) {
			GB1pane.color = new Color(0, 1, 0);
			GB2pane.color = new Color(0, 1, 0);
			GB3pane.color = new Color(0, 1, 0);
		}
		if (GFsum == 1) {
			GF1pane.color = new Color(0, 1, 0);
		} else if (GFsum == 2) {
			GF1pane.color = new Color(0, 1, 0);
			GF2pane.color = new Color(0, 1, 0);
		} else if (GFsum == 3) {
			GF1pane.color = new Color(0, 1, 0);
			GF2pane.color = new Color(0, 1, 0);
			GF3pane.color = new Color(0, 1, 0);
		}
	}

	/// <summary>
	/// Reloads the stored values every frame, so any changes made through PlayerPrefs show up here
	/// and in finishCount on the next frame.
	/// </summary>
	void Update(){
		pvcyear = PlayerPrefs.GetString("pvcyear");
		pvcmonth = PlayerPrefs.GetString("pvcmonth");
		pvcday = PlayerPrefs.GetString("pvcday");
		pvchour = PlayerPrefs.GetString("pvchour");
		pvcminute = PlayerPrefs.GetString("pvcminute");
		daytoken = PlayerPrefs.GetInt("daytoken");

		//UIの中身を持って来る
		totaldays = PlayerPrefs.GetString("totaldays");
		ctermdays = PlayerPrefs.GetString("ctermdays");
		skiplimit = PlayerPrefs.GetString("skiplimit");

		int ctermdaysnum;
		int.TryParse(ctermdays, out ctermdaysnum);
		// A failed parse leaves 0, so restdays becomes 30. A stored "29" gives 1 day left.
		restdays = 30 - ctermdaysnum;
		Message.text = "ごほうび獲得まであと"+restdays+"日です！";

	}

	/// <summary>
	/// Writes a fixed test state: 299 total days, 29 streak days and two of three slots in each row
	/// filled. The next finishCount then reaches a 300-day milestone.
	/// </summary>
	public void initialize(){
		PlayerPrefs.SetString("pvcyear","2014");
		PlayerPrefs.SetString("pvcmonth","06");
		PlayerPrefs.SetString("pvcday","23");
		PlayerPrefs.SetString("pvchour","23");
		PlayerPrefs.SetString("pvcminute","30");
		PlayerPrefs.SetString("totaldays","299");
		PlayerPrefs.SetString("ctermdays","29");
		PlayerPrefs.SetString("skiplimit","3");
		PlayerPrefs.SetInt("daytoken",1);
		PlayerPrefs.SetInt("fullcomp",0);
		PlayerPrefs.SetInt("GB1",1);
		PlayerPrefs.SetInt("GB2",1);
		PlayerPrefs.SetInt("GB3",0);
		PlayerPrefs.SetInt("GF1",1);
		PlayerPrefs.SetInt("GF2",1);
		PlayerPrefs.SetInt("GF3",0);
	}

	public void getnow(){
		Now.text = DateTime.Now.ToString();
	}
	
	/// <summary>
	/// Each setter stores the input's text, saves, and reads it back into the input, so the field
	/// shows exactly what was stored.
	/// </summary>
	public void setpvday(){
		PlayerPrefs.SetString("pvcday", PvCtdDay.value);
		PlayerPrefs.Save();
		PvCtdDay.value = PlayerPrefs.GetString("pvcday");
	}
	public void setTotalDays(){
		PlayerPrefs.SetString("totaldays", TDays.value);
		PlayerPrefs.Save();
		TDays.value = PlayerPrefs.GetString("totaldays");
	}
	public void setCTdays(){
		PlayerPrefs.SetString("ctermdays", CTDays.value);
		PlayerPrefs.Save();
		CTDays.value = PlayerPrefs.GetString("ctermdays");
	}
	public void setSkipLimit(){
		PlayerPrefs.SetString("skiplimit", SLimit.value);
		PlayerPrefs.Save();
		SLimit.value = PlayerPrefs.GetString("skiplimit");
	}

	/// <summary>
	/// Parses the current strings, which become 0 if they are not numbers, and builds the
	/// incremented counts. For example, "28" becomes 29.
	/// </summary>
	public void finishCount(){
		int totaldaysnum, ctermdaysnum;
		int.TryParse(totaldays, out totaldaysnum);
		int.TryParse(ctermdays, out ctermdaysnum);
		totaldayscu = totaldaysnum + 1;
		ctermdayscu = ctermdaysnum + 1;

		totaldayscustr = totaldayscu.ToString();
		ctermdayscustr = ctermdayscu.ToString();

		// The date parts are stored without leading zeros, so June is stored as "6".
		newyear = DateTime.Now.Year.ToString();
		newmonth = DateTime.Now.Month.ToString();
		newday = DateTime.Now.Day.ToString();
		newhour = DateTime.Now.Hour.ToString();
		newminute = DateTime.Now.Minute.ToString();

		// Only counts when fullcomp is 0 and the daytoken loaded in Update is 1. Otherwise nothing
		// is written.
		if (fullcomp == 0 && daytoken == 1) {//24時間以内に磨いた場合のみカウントアップ
			// A streak below 29 just advances by one and stamps the current time. At 29 or more,
			// the day closes the cycle and totalCount decides what follows.
			if (ctermdaysnum < 29) {
				PlayerPrefs.SetString ("totaldays", totaldayscustr);
				PlayerPrefs.SetString ("ctermdays", ctermdayscustr);
				
				PlayerPrefs.SetString ("pvcyear", newyear);
				PlayerPrefs.SetString ("pvcmonth", newmonth);
				PlayerPrefs.SetString ("pvcday", newday);
				PlayerPrefs.SetString ("pvchour", newhour);
				PlayerPrefs.SetString ("pvcminute", newminute);
				PlayerPrefs.Save ();

				TDays.value = PlayerPrefs.GetString ("totaldays");
				CTDays.value = PlayerPrefs.GetString ("ctermdays");

			} else {
			
				totalCount ();

			}
		} 
	}

	/// <summary>
	/// Relies on totaldayscu and the new* strings that finishCount set just before. A total of 360
	/// only enables the final panel and saves nothing. At 60, 120, 180, 240 or 300, the total is
	/// saved, the streak is reset to "0" and achieveFlow runs. Any other total gets the same save
	/// and reset without a reward. For example, 299 + 1 = 300 takes the reward branch.
	/// </summary>
	public void totalCount(){
		if (totaldayscu==360){
			FCpane.isEnabled = true;
			FCWid.alpha = 1;
		} else if (totaldayscu == 60 || totaldayscu == 120 || totaldayscu == 180 || totaldayscu == 240 || totaldayscu == 300) {
			PlayerPrefs.SetString ("totaldays", totaldayscustr);
			PlayerPrefs.SetString ("ctermdays", "0");
			
			PlayerPrefs.SetString ("pvcyear", newyear);
			PlayerPrefs.SetString ("pvcmonth", newmonth);
			PlayerPrefs.SetString ("pvcday", newday);
			PlayerPrefs.SetString ("pvchour", newhour);
			PlayerPrefs.SetString ("pvcminute", newminute);
			PlayerPrefs.Save ();
			
			TDays.value = PlayerPrefs.GetString ("totaldays");
			CTDays.value = PlayerPrefs.GetString ("ctermdays");
			achieveFlow ();

		} else {
			PlayerPrefs.SetString ("totaldays", totaldayscustr);
			PlayerPrefs.SetString ("ctermdays", "0");
			
			PlayerPrefs.SetString ("pvcyear", newyear);
			PlayerPrefs.SetString ("pvcmonth", newmonth);
			PlayerPrefs.SetString ("pvcday", newday);
			PlayerPrefs.SetString ("pvchour", newhour);
			PlayerPrefs.SetString ("pvcminute", newminute);
			PlayerPrefs.Save ();
			
			TDays.value = PlayerPrefs.GetString ("totaldays");
			CTDays.value = PlayerPrefs.GetString ("ctermdays");

		}
	}
	/// <summary>
	/// Offers both rewards while neither row is full, and only the missing kind once one row
	/// reaches 3. When both rows are full, nothing is enabled.
	/// </summary>
	public void achieveFlow(){
		if (GBsum < 3 && GFsum < 3) {
			BFpane.isEnabled = true;
			BFWid.alpha = 1;
		} else if (GBsum < 3 && GFsum == 3) {
			Bpane.isEnabled = true;
			BWid.alpha = 1;
		} else if (GBsum ==3 && GFsum < 3) {
			Fpane.isEnabled = true;
			FWid.alpha = 1;
		}
	}
	/// <summary>
	/// Sets the flag for the next empty slot, chosen by the current sum, and colours that pane. At
	/// a sum of 3 nothing changes. The sum is then recomputed from PlayerPrefs so achieveFlow sees
	/// the new count.
	/// </summary>
	public void brushGet(){
		if (GBsum == 0) {
			PlayerPrefs.SetInt("GB1",1);
			GB1pane.color = new Color(0, 1, 0);
		} else if (GBsum == 1) {
			PlayerPrefs.SetInt("GB2",1);
			GB2pane.color = new Color(0, 1, 0);			
		} else if (GBsum == 2) {
			PlayerPrefs.SetInt("GB3",1);
			GB3pane.color = new Color(0, 1, 0);
		}
		GBsum = PlayerPrefs.GetInt("GB1") + PlayerPrefs.GetInt("GB2") + PlayerPrefs.GetInt("GB3");
	}
	/// <summary>
	/// Works like brushGet, but for the floss row of flags and panes.
	/// </summary>
	public void flossGet(){
		if (GFsum == 0) {
			PlayerPrefs.SetInt("GF1",1);
			GF1pane.color = new Color(0, 1, 0);
		} else if (GFsum == 1) {
			PlayerPrefs.SetInt("GF2",1);
			GF2pane.color = new Color(0, 1, 0);			
		} else if (GFsum == 2) {
			PlayerPrefs.SetInt("GF3",1);
			GF3pane.color = new Color(0, 1, 0);
		}
		GFsum = PlayerPrefs.GetInt("GF1") + PlayerPrefs.GetInt("GF2") + PlayerPrefs.GetInt("GF3");
	}


}
