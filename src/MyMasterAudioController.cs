/*
 * Plays one of three looping background tracks through MasterAudio when StartBGM is called. The
 * choice depends on a song name and on-off flags that Update copies from PlayerPrefs on every
 * frame, so StartBGM uses the values from the last frame.
 */
using UnityEngine;
using DarkTonic.MasterAudio;

public class MyMasterAudioController : MonoBehaviour {

	public int BGMFlag2;
	public string BGMIndex;

	public int VoiceFlag2;

	public void StartBGM(){
		// The song names are compared exactly, leading spaces included. A voice flag of 1 or 0
		// plays the same clip at volume 0.5, while any other voice value, or bgmsw not 1, plays
		// nothing.
		if(BGMFlag2 == 1 && BGMIndex == "BeHappy" && VoiceFlag2 == 1){
			MasterAudio.PlaySound("BeHappyLoopwav", 0.5f);
		}
		if(BGMFlag2 == 1 && BGMIndex == "       Soul" && VoiceFlag2 == 1){
			MasterAudio.PlaySound("SoulLoopwav", 0.5f);
		}
		if(BGMFlag2 == 1 && BGMIndex == "  Lounge" && VoiceFlag2 == 1){
			MasterAudio.PlaySound("loungeloop", 0.5f);
		}



		if(BGMFlag2 == 1 && BGMIndex == "BeHappy" && VoiceFlag2 == 0){
			MasterAudio.PlaySound("BeHappyLoopwav", 0.5f);
		}
		if(BGMFlag2 == 1 && BGMIndex == "       Soul" && VoiceFlag2 == 0){
			MasterAudio.PlaySound("SoulLoopwav", 0.5f);
		}
		if(BGMFlag2 == 1 && BGMIndex == "  Lounge" && VoiceFlag2 == 0){
			MasterAudio.PlaySound("loungeloop", 0.5f);
		}

	}

	void Update(){
		BGMFlag2 = PlayerPrefs.GetInt("bgmsw");
		BGMIndex = PlayerPrefs.GetString("bgmsong");
		VoiceFlag2 = PlayerPrefs.GetInt("voicesw");
	}
}
