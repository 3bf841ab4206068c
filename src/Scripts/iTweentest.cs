using UnityEngine;

public class iTweentest : MonoBehaviour {

	public GameObject back;
	public GameObject front;
	public GameObject cubepivot;

	// Use this for initialization
	void Start () {

		iTween.FadeTo(front, iTween.Hash(
			"alpha", 0.7f, 
			"amount",0.7f, 
			"time",3f
			));

		// Both tweens take three seconds, so the fade and the turn finish together.
		iTween.RotateTo(cubepivot, new Vector3 (0f,150.9982f,0f), 3f);

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
