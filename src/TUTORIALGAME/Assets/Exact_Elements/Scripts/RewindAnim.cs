/*
 * Fades a rewind button and its cover: off2Fadein starts the button hidden and the cover at 0.7,
 * then fades the button in and the cover out over 1.5 seconds, while on2Fadeout fades a fully
 * shown cover out.
 */
using UnityEngine;

public class RewindAnim : MonoBehaviour {

	public GameObject rewindButton;
	public UISprite rewindButtonSP;
	public GameObject rewindCover;
	public UISprite rewindCoverSP;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void off2Fadein (){
		rewindButtonSP.alpha = 0f;
		rewindCoverSP.alpha = 0.7f;
		TweenAlpha.Begin (rewindButton, 1.5f, 1.0f,0f);
		TweenAlpha.Begin (rewindCover, 1.5f, 0f,0f);
	}

	public void on2Fadeout(){
		rewindCoverSP.alpha = 1f;
		TweenAlpha.Begin (rewindCover,1.5f,0f,0f);
	}
}
