/*
 * Start loads the three slot IDs from prefs; a missing key gives an empty string.
 */
using UnityEngine;

// 競争ビュー(compeview)に付ける。スロットに入っている相手のIDを持つ。
public class CompetitionSetting : MonoBehaviour {

	public string slot1ID;
	public string slot2ID;
	public string slot3ID;

	void Start () {
		slot1ID = PlayerPrefs.GetString("Slot1ID");
		slot2ID = PlayerPrefs.GetString("Slot2ID");
		slot3ID = PlayerPrefs.GetString("Slot3ID");
	}
}
