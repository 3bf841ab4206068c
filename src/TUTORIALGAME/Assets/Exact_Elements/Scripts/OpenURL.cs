/*
 * Opens external web pages in the device browser from UI buttons. Most methods pick a Japanese
 * page when the system language is Japanese and an English page for every other language, while
 * gotourl and goCCLisenceSite always open one fixed page. gotoMobileTop and goClinicSite open
 * identical pages, and goNewsURL's English branch lands on the same English index page.
 */
using UnityEngine;

public class OpenURL : MonoBehaviour {

	public void gotourl(){
		Application.OpenURL("https://toothcare.example/sp/hamicho.html");
	}

	public void gotoMobileTop(){
		// Checks the SystemLanguage enum directly on each call instead of a stored string.
		if(Application.systemLanguage == SystemLanguage.Japanese)
		{
			Application.OpenURL("https://toothcare.example");
		}else{
			Application.OpenURL ("https://toothcare.example/english/index.html");
		}
	}

	public void goCCLisenceSite(){
		Application.OpenURL ("http://creativecommons.org/licenses/by/3.0/");
	}

	public void goNewsURL(){
		if(Application.systemLanguage == SystemLanguage.Japanese)
		{
			Application.OpenURL("https://toothcare-info.example/info.htm");
		}else{
			Application.OpenURL ("https://toothcare.example/english/index.html");
		}
	}

	public void goCompeUseage(){
		if(Application.systemLanguage == SystemLanguage.Japanese)
			{
				Application.OpenURL("https://toothcare-info.example/hamicho-instruction.htm");
			}else{
				Application.OpenURL ("https://toothcare.example/english/hamicho-instruction.html");
			}
	}

	public void goPrivacy(){
		if(Application.systemLanguage == SystemLanguage.Japanese)
		{
			Application.OpenURL("https://toothcare-info.example/app-privacy.htm");
		}else{
			Application.OpenURL ("https://toothcare.example/english/app-privacy.html");
		}
	}

	public void goPerioTreatShop(){
		if(Application.systemLanguage == SystemLanguage.Japanese)
		{
			Application.OpenURL("https://toothcare.example/periotreat.htm");
		}else{
			Application.OpenURL ("https://toothcare.example/english/periotreat.html");
		}
	}

	public void goClinicSite(){
		if(Application.systemLanguage == SystemLanguage.Japanese)
		{
			Application.OpenURL("https://toothcare.example");
		}else{
			Application.OpenURL ("https://toothcare.example/english/index.html");
		}
	}

}
