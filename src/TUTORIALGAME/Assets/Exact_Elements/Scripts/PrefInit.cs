/*
 * Seeds default streak values on first run and redraws three Japanese status labels every frame
 * from PlayerPrefs.
 */
using UnityEngine;

public class PrefInit : MonoBehaviour {
	public string startrec;
	public string totaldays;
	public string ctermdays;
	public string reward;
	public UILabel total;
	public UILabel cterm;
	public UILabel myreward;

	// Use this for initialization
	void Start () {
		// Each default is written only when its key is missing, so totaldays becomes 5, ctermdays
		// 3 and reward a prompt text just once; existing values are never overwritten.
		if (!PlayerPrefs.HasKey ("totaldays"))
			PlayerPrefs.SetInt ("totaldays", 5);
		if (!PlayerPrefs.HasKey ("ctermdays"))
			PlayerPrefs.SetInt ("ctermdays", 3);
		if (!PlayerPrefs.HasKey ("reward"))
			PlayerPrefs.SetString ("reward","Let's Set Your Rewards here!");
		total = GameObject.Find ("total").GetComponent<UILabel>();
		cterm = GameObject.Find ("cterm").GetComponent<UILabel>();
		myreward = GameObject.Find ("myreward").GetComponent<UILabel>();
	}

	void Update () {
		totaldays = PlayerPrefs.GetInt ("totaldays").ToString();
		ctermdays = PlayerPrefs.GetInt ("ctermdays").ToString();
		reward = PlayerPrefs.GetString ("reward");

		total.text = "連続達成日数　　　" + totaldays + "日";
		cterm.text = "ごほうびまであと　" + ctermdays + "日";
		myreward.text = "私へのごほうびは" + reward + "です！！   ";
	}
}
