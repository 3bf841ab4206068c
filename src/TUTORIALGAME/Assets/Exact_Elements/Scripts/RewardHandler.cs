/*
 * Edits the reward text, password and skip limit kept in PlayerPrefs: Awake and EnterRWsetView
 * load them into the input fields and the day label, and ExitRWsetView writes the edited values
 * back.
 */
using UnityEngine;

public class RewardHandler : MonoBehaviour {

	public string RewardOgn;
	public string PasswordOgn;
	public int SkipLimit;
	public UIInput UIIRWogn;
	public UIInput UIIPWogn;
	public UIInput UIISL;
	public UIInput Passcolumn;
	public UILabel sldays;
	public UILabel rwonsetview;
	public string RW;
	public string PW;
	public string SL;
	// Use this for initialization
	void Awake () {
		UIIRWogn = GameObject.Find("RewardInputPane").GetComponent<UIInput>();
		UIIPWogn = GameObject.Find("PasswordInputPane").GetComponent<UIInput>();
		
		RewardOgn = PlayerPrefs.GetString("reward");
		PasswordOgn = PlayerPrefs.GetString ("pw");
		
		UIIRWogn.value = RewardOgn;
		UIIPWogn.value = PasswordOgn;
	}

	public void EnterRWsetView(){
		RewardOgn = PlayerPrefs.GetString("reward");
		PasswordOgn = PlayerPrefs.GetString ("pw");
		SkipLimit = PlayerPrefs.GetInt ("skiplim");
		
		UIIRWogn.value = RewardOgn;
		UIIPWogn.value = PasswordOgn;
		sldays.text = SkipLimit.ToString();
	}

	void Update () {
	}

	public void ExitRWsetView () {
		// Clears the password entry field before saving.
		Passcolumn.value=string.Empty;
		RW = UIIRWogn.value;
		PW = UIIPWogn.value;
		SL = sldays.text;
		// int.Parse needs an integer in the label; other text throws here, before anything is
		// stored.
		SkipLimit = int.Parse (SL);
		PlayerPrefs.SetString ("reward", RW); 
		PlayerPrefs.SetString ("pw", PW); 
		PlayerPrefs.SetInt ("skiplim", SkipLimit); 
		PlayerPrefs.Save ();
		rwonsetview.text = RW;
	}
}
