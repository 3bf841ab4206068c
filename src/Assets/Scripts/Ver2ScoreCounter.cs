/*
 * Keeps brushing rewards in PlayerPrefs. Start seeds the two last-time keys, and Update copies
 * totaldays into TotalDays each frame. brushFinished adds 7 points per brushing, counts a new day
 * with bonuses on a date's first brushing, then tells Controller01 which view to show.
 */
using UnityEngine;
using System;

// EventMasterにController01と一緒に付ける。歯磨き1回ごとにポイント、1日ごとに日数を数える。
public class Ver2ScoreCounter : MonoBehaviour {

	public int TotalDays;

	// 季節の着せ替えアイテム、1月から12月の順
	string[] seasonalItems = { "GotNewyear", "GotVallentine", "GotHina", "GotCherry", "GotLeaves", "GotRain",
		"GotSummer", "GotBeach", "GotGrape", "GotHalloween", "GotMaple", "GotXmas" };

	void Start () {
		if (!PlayerPrefs.HasKey("BrushDTstring")) {
			// With DateTime.MinValue as the seed, the first brushFinished always counts a new day.
			PlayerPrefs.SetString("BrushDTstring", DateTime.MinValue.ToString());
		}
		if (!PlayerPrefs.HasKey("PonlyDTstring")) {
			PlayerPrefs.SetString("PonlyDTstring", DateTime.MinValue.ToString());
		}
		PlayerPrefs.Save();
	}

	void Update () {
		TotalDays = PlayerPrefs.GetInt("totaldays");
	}

	// Controller01がgargle5で1回呼ぶ
	public void brushFinished() {
		Controller01 cont = GetComponent<Controller01>();
		DateTime now = DateTime.Now;
		// Parsed with the current culture, the same one ToString wrote it in.
		DateTime lastBrush = DateTime.Parse(PlayerPrefs.GetString("BrushDTstring"));
		int points = PlayerPrefs.GetInt("totalpoints") + 7;

		if (lastBrush.Date == now.Date) {
			//本日2度目の歯磨きはポイントだけ
			PlayerPrefs.SetInt("totalpoints", points);
			PlayerPrefs.SetString("PonlyDTstring", now.ToString());
			PlayerPrefs.Save();
			Debug.Log("Second brushing today: " + points + " points");
			cont.pointsAddOnly();
			return;
		}

		TotalDays = PlayerPrefs.GetInt("totaldays") + 1;
		PlayerPrefs.SetInt("totaldays", TotalDays);

		// Every 30th day gives 20 points plus that month's seasonal item; other 10th days give 10.
		// Day 30 in March thus totals 27 points, GotHina and GotSilver, and day 20 gives 17.
		if (TotalDays % 30 == 0) {
			points += 20;
			PlayerPrefs.SetInt(seasonalItems[now.Month - 1], 1);
		} else if (TotalDays % 10 == 0) {
			points += 10;
		}
		if (TotalDays == 30) {
			PlayerPrefs.SetInt("GotSilver", 1);
		}
		if (TotalDays == 180) {
			PlayerPrefs.SetInt("GotGold", 1);
		}

		PlayerPrefs.SetInt("totalpoints", points);
		PlayerPrefs.SetString("BrushDTstring", now.ToString());
		PlayerPrefs.Save();
		Debug.Log("Day " + TotalDays + " counted: " + points + " points");
		cont.CompleteViewControl();
	}
}
