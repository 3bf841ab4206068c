/*
 * Counts down from 65 seconds and shows the remaining time on a label as minutes and seconds, so
 * 65 becomes "01:05". It starts paused, so nothing counts until pause() is called. Update
 * subtracts frame time and stops itself at zero.
 */
using UnityEngine;

public class CountDownTimer : MonoBehaviour {
	
	public float startTime;
	public float timer;
	public string timer2;
	public UILabel display;
	public bool paused = true;
	// Use this for initialization
	void Start () {

		//カウントダウンする時間(秒数)
		startTime = 65;
		//時間管理
		timer = startTime;
		// Floor(timer / 60) gives whole minutes and Floor(timer % 60) gives the leftover seconds,
		// each padded to two digits.
		timer2 = string.Format("{0:00}:{1:00}", 
		                       Mathf.Floor(timer / 60), Mathf.Floor(timer % 60));
		display.text = timer2;
	}
	public void pause () {
		paused = !paused;
	}
	/// <summary>
	/// Restores the start time and redraws the label, but leaves the paused flag as it is.
	/// </summary>
	public void reset () {
		timer = startTime;
		timer2 = string.Format("{0:00}:{1:00}",
		                      Mathf.Floor(timer / 60), Mathf.Floor(timer % 60));
		display.text = timer2;
	}
	// Update is called once per frame
	void Update () {

		if (paused) {
			return;
		}
		timer -= Time.deltaTime;

		timer2 = string.Format("{0:00}:{1:00}",
		                       Mathf.Floor(timer / 60), Mathf.Floor(timer % 60));


		display.text = timer2;

		//時間経過を制御
		if (timer <= 0) {
			// Clamping and redrawing here means the last frame shows 00:00 instead of a negative
			// value. Pausing stops any further counting until pause() is called again.
			timer = 0;
			paused = true;
			timer2 = string.Format("{0:00}:{1:00}",
			                       Mathf.Floor(timer / 60), Mathf.Floor(timer % 60));
			display.text = timer2;
		}



	}
}
