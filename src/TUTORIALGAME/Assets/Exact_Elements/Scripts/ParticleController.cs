/*
 * Starts or stops a particle effect to follow the pause flag of the Controller01 on the same
 * GameObject, which Update copies into pausing2 every frame; PixyToggle stops the effect while
 * paused and plays it otherwise.
 */
using UnityEngine;

public class ParticleController : MonoBehaviour {

	public GameObject teeth;
	public ParticleSystem pixy1;
	public Animator anim1;
	public bool pausing2;
	// Use this for initialization
	void Start () {
		teeth = GameObject.Find ("teeth_Animate11");
		anim1 = teeth.GetComponent<Animator> ();
		pausing2 = GetComponent<Controller01> ().pausing;
	}
	public void StartParticle () {
			pixy1.Play();
	}

	public void PixyToggle(){
		if (pausing2) {
			pixy1.Stop ();
		} else if (!pausing2) {
			pixy1.Play ();
		}
	}

	// Update is called once per frame
	void Update () {
		pausing2 = GetComponent<Controller01> ().pausing;
	}
}
