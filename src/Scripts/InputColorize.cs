using UnityEngine;

public class InputColorize : MonoBehaviour {


	public UIWidget BGplate;
	public UIInput targetfield01;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// This runs every frame, so the tint follows focus. When the field is not selected, alpha
		// is 0 and the plate is hidden.
		if(targetfield01.isSelected){
			BGplate.color = new Color(0.3f,0.3f,0.3f,0.5f);
		}else{
			BGplate.color = new Color(1,1,1,0);
		}
	}
}
