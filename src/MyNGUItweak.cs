/*
 * Start finds three named NGUI objects and presets the popup and input values. Update pins the
 * progress bar at half on every frame.
 */
using UnityEngine;

public class MyNGUItweak : MonoBehaviour {

public UIProgressBar progressor;
public UIPopupList pop;

public UIInput textbox;
public UILabel textboxlabel;
	
	void Start () {
		progressor = GameObject.Find("Dots").GetComponent<UIProgressBar>();
		pop = GameObject.Find("Popup").GetComponent<UIPopupList>();

		pop.value = "04";

		textbox = GameObject.Find("TextInput").GetComponent<UIInput>();

		textbox.value = "05";
	}
	
	
	void Update () {
        progressor.value = 0.5f;


	}
}
