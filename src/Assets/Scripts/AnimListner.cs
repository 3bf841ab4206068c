/*
 * Stores the state name from the latest animEvent in nowplay and logs it.
 */
using UnityEngine;

// 歯のモデル(teeth_Animate11)に付ける。アニメーションの各ステートの頭に置いたイベントがステート名を渡す。
public class AnimListner : MonoBehaviour {

	public string nowplay;

	public void animEvent(string state) {
		nowplay = state;
		Debug.Log("AnimListner: " + state);
	}
}
