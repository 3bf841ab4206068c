using UnityEngine;

public class PanelDissmissing : MonoBehaviour {

	public UIWidget Myself;
	public UIButton Mybutton;

	/// <summary>
	/// This only disables the button so it stops taking clicks; nothing is hidden.
	/// </summary>
	public void EraseMe(){
		Mybutton.isEnabled = false;
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
