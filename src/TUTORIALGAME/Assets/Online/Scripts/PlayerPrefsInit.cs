/*
 * Erases every saved preference and restarts the account flow at phase 0.
 */
using UnityEngine;

public class PlayerPrefsInit : MonoBehaviour {

	public void ResetPref () {
		PlayerPrefs.DeleteAll ();
		PlayerPrefs.SetInt ("StepPhase", 0);
		PlayerPrefs.Save ();
	}

}
