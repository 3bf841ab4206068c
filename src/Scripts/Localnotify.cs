/*
 * Update copies the current hour, minute and second into strings every frame, without zero
 * padding. Clicking the textured button copies them into msg, so the label shows the time of the
 * last click.
 */
using UnityEngine;

[ExecuteInEditMode]
public class Localnotify : MonoBehaviour {

	public Texture btnTexture;
	
	public string msg;

	public string h1;
	public string m1;
	public string s1;
	// Use this for initialization
	void Start () {
		msg = "default";
	}
	
	//まず初めにメッセージのラベルを作ります
	void OnGUI()
	{
		GUI.Label (new Rect (200, 420, 400, 80), msg);
		
	
		//ボタン(画像)を作ります
		if (GUI.Button (new Rect (10, 10, 400, 400), btnTexture)) {
			Debug.Log("Clicked the button with an image");
			msg = h1 + ":" + m1+":"+s1;
			}
		}

	
	
	// Update is called once per frame
	void Update () {

		System.DateTime now = System.DateTime.Now;
		h1 = now.Hour.ToString();
		m1 = now.Minute.ToString();
		s1 = now.Second.ToString();


	}
}
