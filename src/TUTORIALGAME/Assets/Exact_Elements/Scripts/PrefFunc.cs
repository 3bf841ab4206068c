using UnityEngine;

public class PrefFunc : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// This fixes totaldays at 5 and writes it to disk at once.
	/// </summary>
	public void writeprefs(){
		PlayerPrefs.SetInt ("totaldays", 5);
		PlayerPrefs.Save ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
