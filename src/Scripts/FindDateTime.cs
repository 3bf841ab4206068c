/*
 * Runs in the editor too, and draws an immediate-mode button labelled with the hour and minute
 * taken at Start, padded to two digits. Clicking it sets the message label and changes the button
 * text to 07:00.
 */
using UnityEngine;
using System;

[ExecuteInEditMode]
public class FindDateTime : MonoBehaviour {

	public string h;
	public string m;
	public string msg;

	void OnGUI()
	{
		GUI.Label( new Rect(10, 170, 150, 100), msg );

		if(GUI.Button( new Rect(10, 10, 150, 100), h + ":" + m ))
		{
			print ("You clicked the button!");
			msg = "Clicked!!";

			h = "07";
			m = "00";

		}


	}



	// Use this for initialization
	void Start () {
		msg = "initial text";
		DateTime now = DateTime.Now;
		h = now.Hour.ToString("00");
		m = now.Minute.ToString("00");

	}
	
	// Update is called once per frame
	void Update () {


	}
}
