/*
 * Gates the reward settings behind the password stored under pw. Awake finds the panes and inputs
 * by object name and hides the NG warning; Update refreshes the stored password every frame, and
 * passvalidation compares it with the typed value.
 */
using UnityEngine;

public class PasswordHandler : MonoBehaviour {
	
	public string password;
	public UIInput inputnum;
	public GameObject PWpane;
	public GameObject RSpane;
	public GameObject SETpane;
	public UIWidget NGpane;
	public UIInput UIIRWogn;
	public UIInput UIIPWogn;
	public UIInput UIISL;
	public string RewardOgn;
	public string PasswordOgn;
	public string SkipLimit;

	void Awake () {
		PWpane = GameObject.Find("PassWordPanePivot");
		RSpane = GameObject.Find("RewardSetView");
		NGpane = GameObject.Find("NG").GetComponent<UIWidget>();
		SETpane = GameObject.Find("SettingPage");
		inputnum = GameObject.Find("Password2").GetComponent<UIInput>();
		NGpane.alpha = 0f;

		UIIRWogn = GameObject.Find("RewardInputPane").GetComponent<UIInput> ();
		UIIPWogn = GameObject.Find ("PasswordInputPane").GetComponent<UIInput> ();
	}
	// Update is called once per frame
	void Update () {
		password = PlayerPrefs.GetString ("pw");
	}

	public void passvalidation(){
		// A match slides the password pane off to the left and the reward view into the centre,
		// then fills both edit fields with the stored reward and password; a mismatch only shows
		// NG.
		if (password == inputnum.value) {
			TweenPosition.Begin(PWpane,0.25f,new Vector3(-560,0,0));
			TweenPosition.Begin(RSpane,0.25f,new Vector3(0,0,0));
			RewardOgn = PlayerPrefs.GetString("reward");
			PasswordOgn = PlayerPrefs.GetString("pw");
			UIIRWogn.value = RewardOgn;
			UIIPWogn.value = PasswordOgn;
		} else
			NGpane.alpha = 1f;
	}



	public void NGpaneOff(){
		NGpane.alpha = 0f;
		// Leaves toward the settings page instead, sliding the password pane off to the right.
		TweenPosition.Begin(PWpane,0.25f,new Vector3(560,0,0));
		TweenPosition.Begin(SETpane,0.25f,new Vector3(0,0,0));
	}

	public void onlyNGpaneOff(){
		NGpane.alpha = 0f;
	}
}
