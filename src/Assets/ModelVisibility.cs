/*
 * Keeps the visible parts of a tooth-care scene in step with the current animation. On every frame
 * it reads a state string from the AnimListner component on a scene object that Start looks up by
 * name. It then switches the Renderer of each assigned object on or off to match that state: upper
 * and lower teeth and gums, brush and floss parts, gargle objects, and alternative brush and floss
 * models. The look and speed values that pick among the alternative models are loaded from
 * PlayerPrefs only when other code calls getCurrentLook. A state with no case leaves everything as
 * the last matched state set it.
 */
using UnityEngine;
using DarkTonic.MasterAudio;

public class ModelVisibility : MonoBehaviour {
	public GameObject teeth;
	/// <summary>
	/// Copy of the animation state taken each frame; it is public, so it can be watched in the
	/// inspector.
	/// </summary>
	public string nowplay2;

	public GameObject topteeth;
	public GameObject topgum;

	public GameObject bottomteeth;
	public GameObject bottomgum;

	public GameObject brush;
	public GameObject bhead;
	
	public GameObject floss;
	public GameObject fgrip;

	public GameObject gargleback;
	public GameObject garglesmoke;
	
	public GameObject diaBrush;
	public GameObject diaBrushHL;
	public GameObject diaFloss;
	
	/// <summary>
	/// Look and speed settings used by the brush and floss cases. They stay 0, which hides every
	/// alternative model, until getCurrentLook is called.
	/// </summary>
	public int brushlookint;
	public int flosslookint;
	public int speedmode;
	
	void Start () {
		// Found once by name, so the object must exist when this component starts. Update reads
		// its AnimListner on every frame.
		teeth = GameObject.Find("teeth_Animate11");
	}
	
	/// <summary>
	/// Neither Start nor Update calls this, so new settings take effect only after outside code
	/// calls it. PlayerPrefs.GetInt returns 0 for a missing key.
	/// </summary>
	public void getCurrentLook(){
		brushlookint = PlayerPrefs.GetInt("brushLook");
		flosslookint = PlayerPrefs.GetInt("flossLook");
		speedmode = PlayerPrefs.GetInt("speedmode");
	}
	
	void Update () {
		// Every case below calls GetComponent<Renderer>() directly, so each referenced object must
		// be assigned and carry a Renderer.
		nowplay2 = teeth.GetComponent<AnimListner>().nowplay;
		
		switch(nowplay2){
		case "startready":
			// The tests speedmode > 3 and speedmode < 4 together cover every integer, so with
			// brushlookint 11 exactly one brush model shows. For example, speedmode 5 shows
			// diaBrushHL, while 3 or 0 shows diaBrush. Any other look hides both.
			if(brushlookint == 11 && speedmode > 3){
				diaBrushHL.GetComponent<Renderer>().enabled = true;
				diaBrush.GetComponent<Renderer>().enabled = false;		
			}else if(brushlookint == 11 && speedmode < 4){
				diaBrushHL.GetComponent<Renderer>().enabled = false;
				diaBrush.GetComponent<Renderer>().enabled = true;			
			}else{
				diaBrushHL.GetComponent<Renderer>().enabled = false;			
				diaBrush.GetComponent<Renderer>().enabled = false;
			}
			
			if(flosslookint == 11){
				diaFloss.GetComponent<Renderer>().enabled = true;				
			}else{
				diaFloss.GetComponent<Renderer>().enabled = false;
			}
			// Upper arch with the brush is shown. The lower arch, floss and both gargle objects
			// are hidden.
			topteeth.GetComponent<Renderer>().enabled = true;
			topgum.GetComponent<Renderer>().enabled = true;
			bottomteeth.GetComponent<Renderer>().enabled = false;
			bottomgum.GetComponent<Renderer>().enabled = false;
			brush.GetComponent<Renderer>().enabled = true;
			bhead.GetComponent<Renderer>().enabled = true;
			floss.GetComponent<Renderer>().enabled = false;
			fgrip.GetComponent<Renderer>().enabled = false;
			gargleback.GetComponent<Renderer>().enabled = false;
			garglesmoke.GetComponent<Renderer>().enabled = false;
			break;
			
		// Same visibility as startready, except that gargleback and garglesmoke are left as they
		// were.
		case "NAstart":
			if(brushlookint == 11 && speedmode > 3){
				diaBrushHL.GetComponent<Renderer>().enabled = true;				
				diaBrush.GetComponent<Renderer>().enabled = false;		
			}else if(brushlookint == 11 && speedmode < 4){
				diaBrushHL.GetComponent<Renderer>().enabled = false;			
				diaBrush.GetComponent<Renderer>().enabled = true;			
			}else{
				diaBrushHL.GetComponent<Renderer>().enabled = false;
				diaBrush.GetComponent<Renderer>().enabled = false;
			}
			
			if(flosslookint == 11){
				diaFloss.GetComponent<Renderer>().enabled = true;				
			}else{
				diaFloss.GetComponent<Renderer>().enabled = false;
			}
			
			
			topteeth.GetComponent<Renderer>().enabled = true;
			topgum.GetComponent<Renderer>().enabled = true;
			bottomteeth.GetComponent<Renderer>().enabled = false;
			bottomgum.GetComponent<Renderer>().enabled = false;
			brush.GetComponent<Renderer>().enabled = true;
			bhead.GetComponent<Renderer>().enabled = true;
			floss.GetComponent<Renderer>().enabled = false;
			fgrip.GetComponent<Renderer>().enabled = false;
			break;
		// Hides every tooth and tool part and shows only the gargle backdrop. garglesmoke is not
		// touched.
		case "gargle":
			diaBrush.GetComponent<Renderer>().enabled = false;
			diaBrushHL.GetComponent<Renderer>().enabled = false;
			diaFloss.GetComponent<Renderer>().enabled = false;

			topteeth.GetComponent<Renderer>().enabled = false;
			topgum.GetComponent<Renderer>().enabled = false;
			bottomteeth.GetComponent<Renderer>().enabled = false;
			bottomgum.GetComponent<Renderer>().enabled = false;
			brush.GetComponent<Renderer>().enabled = false;
			bhead.GetComponent<Renderer>().enabled = false;
			floss.GetComponent<Renderer>().enabled = false;
			fgrip.GetComponent<Renderer>().enabled = false;			
			gargleback.GetComponent<Renderer>().enabled = true;
			break;
		// Identical to gargle.
		case "gargle2":
			diaBrush.GetComponent<Renderer>().enabled = false;
			diaBrushHL.GetComponent<Renderer>().enabled = false;
			diaFloss.GetComponent<Renderer>().enabled = false;

			topteeth.GetComponent<Renderer>().enabled = false;
			topgum.GetComponent<Renderer>().enabled = false;
			bottomteeth.GetComponent<Renderer>().enabled = false;
			bottomgum.GetComponent<Renderer>().enabled = false;
			brush.GetComponent<Renderer>().enabled = false;
			bhead.GetComponent<Renderer>().enabled = false;
			floss.GetComponent<Renderer>().enabled = false;
			fgrip.GetComponent<Renderer>().enabled = false;			
			gargleback.GetComponent<Renderer>().enabled = true;
			break;
		// Turns the smoke on and resets its colour with alpha 1, restoring full opacity before
		// gargle3 fades it. Reading .material gives this renderer its own material instance.
		case "g3pause":
			garglesmoke.GetComponent<Renderer>().enabled = true;		
			garglesmoke.GetComponent<Renderer>().material.color = new Color(0.0585f, 0.144f, 0.31f,1);

			break;
			case "gargle3":
			// Fades garglesmoke toward alpha 0.2 over 30 seconds. The call is repeated on every
			// frame that the state stays gargle3.
			iTween.FadeTo(garglesmoke,0.2f,30.0f);

			break;
		// Switches only the arch to the upper one and leaves tools and gargle objects as they
		// were. RTO4, RTF5 and RTF6 do the same.
		case "RTO3":

			topteeth.GetComponent<Renderer>().enabled = true;
			topgum.GetComponent<Renderer>().enabled = true;
			bottomteeth.GetComponent<Renderer>().enabled = false;
			bottomgum.GetComponent<Renderer>().enabled = false;
			break;
		case "RTO4":

			topteeth.GetComponent<Renderer>().enabled = true;
			topgum.GetComponent<Renderer>().enabled = true;
			bottomteeth.GetComponent<Renderer>().enabled = false;
			bottomgum.GetComponent<Renderer>().enabled = false;
			break;
		// Lower arch with the brush, with the same brush-model choice as startready. The floss
		// model is always hidden here, whatever the floss look.
		case "fRBE7":
			if(brushlookint == 11 && speedmode > 3){
				diaBrushHL.GetComponent<Renderer>().enabled = true;				
				diaBrush.GetComponent<Renderer>().enabled = false;		
			}else if(brushlookint == 11 && speedmode < 4){
				diaBrushHL.GetComponent<Renderer>().enabled = false;
				
				diaBrush.GetComponent<Renderer>().enabled = true;			
			}else{
				diaBrushHL.GetComponent<Renderer>().enabled = false;				
				diaBrush.GetComponent<Renderer>().enabled = false;
			}
			diaFloss.GetComponent<Renderer>().enabled = false;			

			topteeth.GetComponent<Renderer>().enabled = false;
			topgum.GetComponent<Renderer>().enabled = false;
			bottomteeth.GetComponent<Renderer>().enabled = true;
			bottomgum.GetComponent<Renderer>().enabled = true;
			brush.GetComponent<Renderer>().enabled = true;
			bhead.GetComponent<Renderer>().enabled = true;
			floss.GetComponent<Renderer>().enabled = false;
			fgrip.GetComponent<Renderer>().enabled = false;
			break;
		// Upper arch with the floss instead of the brush. The floss model depends on flosslookint
		// being 11, and both brush models are hidden.
		case "LTF6":

			if(flosslookint == 11){
				diaFloss.GetComponent<Renderer>().enabled = true;				
			}else{
				diaFloss.GetComponent<Renderer>().enabled = false;
			}
			diaBrushHL.GetComponent<Renderer>().enabled = false;
			diaBrush.GetComponent<Renderer>().enabled = false;

			topteeth.GetComponent<Renderer>().enabled = true;
			topgum.GetComponent<Renderer>().enabled = true;
			bottomteeth.GetComponent<Renderer>().enabled = false;
			bottomgum.GetComponent<Renderer>().enabled = false;
			brush.GetComponent<Renderer>().enabled = false;
			bhead.GetComponent<Renderer>().enabled = false;
			floss.GetComponent<Renderer>().enabled = true;
			fgrip.GetComponent<Renderer>().enabled = true;
			gargleback.GetComponent<Renderer>().enabled = false;
			break;
		case "RTF5":

			topteeth.GetComponent<Renderer>().enabled = true;
			topgum.GetComponent<Renderer>().enabled = true;
			bottomteeth.GetComponent<Renderer>().enabled = false;
			bottomgum.GetComponent<Renderer>().enabled = false;
			break;
		case "RTF6":

			topteeth.GetComponent<Renderer>().enabled = true;
			topgum.GetComponent<Renderer>().enabled = true;
			bottomteeth.GetComponent<Renderer>().enabled = false;
			bottomgum.GetComponent<Renderer>().enabled = false;
			break;
		// Lower arch with the floss. gargleback is left as it was.
		case "fRBF6":
			if(flosslookint == 11){
				diaFloss.GetComponent<Renderer>().enabled = true;				
			}else{
				diaFloss.GetComponent<Renderer>().enabled = false;
			}
			diaBrush.GetComponent<Renderer>().enabled = false;
			diaBrushHL.GetComponent<Renderer>().enabled = false;

			topteeth.GetComponent<Renderer>().enabled = false;
			topgum.GetComponent<Renderer>().enabled = false;
			bottomteeth.GetComponent<Renderer>().enabled = true;
			bottomgum.GetComponent<Renderer>().enabled = true;
			brush.GetComponent<Renderer>().enabled = false;
			bhead.GetComponent<Renderer>().enabled = false;
			floss.GetComponent<Renderer>().enabled = true;
			fgrip.GetComponent<Renderer>().enabled = true;
			break;
		// Hides all tooth and tool parts but, unlike gargle, does not turn gargleback on, so both
		// gargle objects keep their last state.
		case "gargle5":

			diaBrush.GetComponent<Renderer>().enabled = false;
			diaBrushHL.GetComponent<Renderer>().enabled = false;
			diaFloss.GetComponent<Renderer>().enabled = false;
			
			topteeth.GetComponent<Renderer>().enabled = false;
			topgum.GetComponent<Renderer>().enabled = false;
			bottomteeth.GetComponent<Renderer>().enabled = false;
			bottomgum.GetComponent<Renderer>().enabled = false;
			brush.GetComponent<Renderer>().enabled = false;
			bhead.GetComponent<Renderer>().enabled = false;
			floss.GetComponent<Renderer>().enabled = false;
			fgrip.GetComponent<Renderer>().enabled = false;
			
			
			break;
		// Final view with both arches shown and every tool, model and gargleback hidden.
		// garglesmoke is not touched.
		case "ended":
			diaBrush.GetComponent<Renderer>().enabled = false;
			diaBrushHL.GetComponent<Renderer>().enabled = false;
			diaFloss.GetComponent<Renderer>().enabled = false;
			gargleback.GetComponent<Renderer>().enabled = false;
			
			topteeth.GetComponent<Renderer>().enabled = true;
			topgum.GetComponent<Renderer>().enabled = true;
			bottomteeth.GetComponent<Renderer>().enabled = true;
			bottomgum.GetComponent<Renderer>().enabled = true;
			brush.GetComponent<Renderer>().enabled = false;
			bhead.GetComponent<Renderer>().enabled = false;
			floss.GetComponent<Renderer>().enabled = false;
			fgrip.GetComponent<Renderer>().enabled = false;
			break;
		}
		
		
			
		
	}
}
