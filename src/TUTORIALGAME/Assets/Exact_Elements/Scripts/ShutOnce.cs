/*
 * Each frame reads the current animation name from AnimListner on the teeth object and the shut
 * flag from Controller01 on EventMaster; while the animation is LBF6 and shut is false, it slides
 * cmpmask to the centre and brusvew to x 560 over 0.25 seconds, restarting both tweens on every
 * such frame.
 */
using UnityEngine;

public class ShutOnce : MonoBehaviour {

	public GameObject mastr;
	public GameObject teeth;
	public bool shut2;
	public string nowplay2;
	public GameObject cmpmask;
	public GameObject brusvew;

	// Use this for initialization
	void Start () {
		mastr = GameObject.Find ("EventMaster");
		shut2 = mastr.GetComponent<Controller01> ().shut;
		teeth = GameObject.Find ("teeth_Animate11");
		nowplay2 = teeth.GetComponent<AnimListner> ().nowplay;
	}
	
	// Update is called once per frame
	void Update () {
		nowplay2 = teeth.GetComponent<AnimListner> ().nowplay;
		shut2 = mastr.GetComponent<Controller01> ().shut;
		
		if (nowplay2 == "LBF6" && shut2 == false) {
				TweenPosition.Begin (cmpmask, 0.25f, new Vector3 (0, 0, 0));
				TweenPosition.Begin (brusvew, 0.25f, new Vector3 (560, 0, 0));
		} else 
			return;
	}
}
