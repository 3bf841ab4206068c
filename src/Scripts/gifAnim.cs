/*
 * Picks a sprite named "ha" plus a frame index. The index is elapsed time times fps, wrapped by
 * the texture count. For example, at fps 4, time 2.6 and four textures, 10.4 % 4 gives frame
 * "ha2", or "ha1" when direction is false.
 */
using UnityEngine;

public class gifAnim : MonoBehaviour {
	
	public UISprite handanim;
	public Texture []PlayerTexture;  // Animate Texture（アニメーション用のテクスチャを格納するPlayerTexture[]）
	public float	gifNum;
	
	
	public float fps = 4.0f;            // fps
	public bool direction = true;		// 逆再生するか
	
	void Update () {
		gifNum = Time.time * fps;                                     // Time.time は開始からの経過時間（単位：秒）
		gifNum = gifNum % PlayerTexture.Length;                       // PlayerTexture.Length はテクスチャーの枚数
		
		//逆再生するか
		if(direction){
			handanim.spriteName = "ha"+(int)gifNum;
		} else {
			handanim.spriteName = "ha"+(PlayerTexture.Length-1-(int)gifNum);
		}
	}
}
