using UnityEngine;

public class ImageReplacement : MonoBehaviour {

	public string deviceLanguage;
	public UISprite brushingParts;
	public UISprite rinseBottle;
	public GameObject GoButton;
	public GameObject GoButtonE;

	public GameObject slogan;
	public GameObject sloganE;

	public GameObject FinishBanner;
	public GameObject FinishBannerE;

	public UIWidget CCCopyright;

	void Awake(){
		deviceLanguage = Application.systemLanguage.ToString();
		Debug.Log(deviceLanguage);
		if (deviceLanguage == "Japanese") {
			brushingParts.spriteName = "PrefaceParts";
			rinseBottle.spriteName = "PTbottleFat";
			GoButton.SetActive(true);
			GoButtonE.SetActive(false);
			slogan.SetActive(true);
			sloganE.SetActive(false);
			FinishBanner.SetActive(true);
			FinishBannerE.SetActive(false);
		} else {
			brushingParts.spriteName = "PrefacePartsE";
			rinseBottle.spriteName = "PTbottleFat";
			GoButton.SetActive(false);
			GoButtonE.SetActive(true);
			slogan.SetActive(false);
			sloganE.SetActive(true);
			FinishBanner.SetActive(false);
			FinishBannerE.SetActive(true);
		}
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// These only change alpha, so the widget stays active either way.
	/// </summary>
	public void CCpaneOn(){
		CCCopyright.alpha = 1.0f;
	}
	public void CCpaneOff(){
		CCCopyright.alpha = 0f;
	}

}
