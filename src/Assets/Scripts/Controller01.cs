/*
 * Drives a Unity toothbrushing guide. Each frame, Update reads the current step name that an
 * AnimListner component on the teeth model publishes. Through one large switch it then moves and
 * turns the model root with iTween and sets the progress bar, the localized status label, the
 * overlay widgets and the particle effects for that step. Public methods start, pause, resume and
 * reset the teeth Animator and mute or unmute MasterAudio buses, while CompleteViewControl and
 * pointsAddOnly fill the finish view from the day count kept by a Ver2ScoreCounter on the same
 * object. The voice switch is reread from PlayerPrefs every frame, but the speed mode only when
 * StartFromLeftTop runs, and Start must run first because it finds the named scene objects that
 * Update uses.
 */
using UnityEngine;

/// <summary>
/// Most references are assigned in the Inspector, but teeth, modelpivot, anim1, anim2, progressor,
/// mirrTag and handanimGO are looked up by name in Start, which replaces any Inspector value they
/// had.
/// </summary>
public class Controller01 : MonoBehaviour {
    public GameObject teeth;
	public GameObject modelpivot;
    /// <summary>
    /// Animator on the teeth model. Its Pause bool, its Rewind trigger and playback mode are how
    /// this class halts, resumes and restarts the guide.
    /// </summary>
    public Animator anim1;
	public Animator anim2;
    /// <summary>
    /// True while the guide is halted. AnimInit, animPauseToggle and the g3pause step set it;
    /// StartFromLeftTop, animPauseToggle and g3start clear it. In this class only animPauseToggle
    /// reads it, to choose which way to flip.
    /// </summary>
    public bool pausing;
    /// <summary>
    /// Copy of AnimListner.nowplay, refreshed every frame in Update and used as the switch key;
    /// Start gives it its first value.
    /// </summary>
    public string playing;
    public GameObject cmpmask;
    /// <summary>
    /// Sparkle effects that particular steps start and stop; pixy3, pixy5 and pixy6 are also paused
    /// and cleared, which removes their particles at once instead of letting them die out.
    /// </summary>
    public ParticleSystem pixy1;
    public ParticleSystem pixy2;
    public ParticleSystem pixy3;
    public ParticleSystem pixy4;
    public ParticleSystem pixy5;
    public ParticleSystem pixy6; 
    /// <summary>
    /// Celebration particles, started only by PaperFrakeControl and stopped by AnimInit and the
    /// startready step.
    /// </summary>
    public ParticleSystem PaperFrakes;
    /// <summary>
    /// Rinse backdrop, set to 0.9 alpha by the gargle, gargle2 and gargle5 steps and hidden by
    /// startready, LTF6 and g3pause.
    /// </summary>
    public UIWidget garglebase;
	public UIWidget garglebase2;
	public GameObject garglebase2go;

	public UIWidget cup;
    public GameObject brusvew;
    public bool shut;
    public UIProgressBar progressor;
    public int VoiceFlag2; //ボイスのスイッチ
	public UILabel mirrTag;

	public UILabel  Bstatus;
    public UISprite cdsprite;

	/// <summary>
	/// Read from PlayerPrefs in StartFromLeftTop, giving 0 when the key has never been set. Values
	/// 4, 5, 6 and 8 choose the alternate model poses in Update and show the hand animation at the
	/// RTE3 and RBE3 steps.
	/// </summary>
	public int speedmode;

	/// <summary>
	/// Japanese (bottle) and English (bottleE) versions; only the g3pause step shows one of them,
	/// picked by deviceLanguage, while the other steps that set them hide both.
	/// </summary>
	public UIWidget bottle;
	public UIWidget bottleE;

	/// <summary>
	/// Japanese pause message and button for the g3pause step; the E-suffixed pair below is the
	/// English version, and each pair is shown alone according to deviceLanguage.
	/// </summary>
	public UIWidget g3pauseMsg;
	public UIWidget g3pausebutton;

    public UIWidget g3pauseMsgE;
    public UIWidget g3pausebuttonE;

    /// <summary>
    /// Normal pause controls, hidden while the g3pause overlay is up and shown again by g3start.
    /// </summary>
    public UIWidget pauselabel;
	public UIWidget resumelabel;
	public UIWidget pausebutton;


    //終了ビュー
	public UILabel FinishedMs1;
	/// <summary>
	/// Three lines of finish text, filled in and made visible by CompleteViewControl or
	/// pointsAddOnly.
	/// </summary>
	public UILabel FinishedMs2;
	public UILabel FinishedMs3;
    /// <summary>
    /// CompleteViewControl shows it for the 30-day, 180-day, first 360-plus and other
    /// multiple-of-30 branches, and hides it for the rest; pointsAddOnly hides it too.
    /// </summary>
    public UIWidget PrizeMedal;
    public UIWidget ToBankView2;
    /// <summary>
    /// Armed by the LTE7/HLTE7 step and consumed by gargle5, so brushFinished is reported at most
    /// once per arming, however many frames gargle5 lasts.
    /// </summary>
    public bool goFinish;
	  
    public UIWidget backtomenu;
    public UIWidget handanim;
	public GameObject handanimGO;
	/// <summary>
	/// gifAnim component on HandAnim. Its direction flag is set true at RTE3 and false at RBE3, and
	/// only in the speed modes that show the hand animation.
	/// </summary>
	private gifAnim gifanim;
    /// <summary>
    /// Raw PlayerPrefs strings kept by PaperFrakeControl; both must be text DateTime.Parse can
    /// read.
    /// </summary>
    public string Last1stBrushstring;
    public string Last2ndBrushstring;

 	/// <summary>
 	/// Enum name of Application.systemLanguage. Every localized choice compares it with Japanese,
 	/// and any other language gets the English text.
 	/// </summary>
 	public string deviceLanguage; 

	/// <summary>
	/// Countdown ring whose fillAmount Update sets from countTime times rotSpeed; circleBase is its
	/// backing sprite, faded in while a countdown runs.
	/// </summary>
	public UISprite circle;
	public UISprite circleBase;
	/// <summary>
	/// Seconds gathered while rotFlag is set; AnimInit, gargle4 and gargle5 set it back to 0.
	/// </summary>
	public float countTime;
	public bool rotFlag;
	/// <summary>
	/// Ring fill per second of countTime: 0.055 from Start, 0.052 from step g3-01 and 0.24 from
	/// step g4-1.
	/// </summary>
	public float rotSpeed;
	/// <summary>
	/// countTime times rotSpeed, recomputed at the top of each Update before countTime advances.
	/// </summary>
	public float filledLevel;

    /// <summary>
    /// Runs before Start and before any step text is picked, so deviceLanguage is set by the time
    /// Update and the finish methods first compare it.
    /// </summary>
    void Awake()
	 {
		deviceLanguage = Application.systemLanguage.ToString();

	 }



	/// <summary>
	/// Objects are found by exact scene name. If a named object is absent, Find gives null, the
	/// member access after it throws NullReferenceException, and the rest of Start does not run.
	/// </summary>
	void Start () {
        teeth = GameObject.Find("teeth_Animate11");
        anim1 = teeth.GetComponent<Animator>();
		modelpivot= GameObject.Find("ModelRoot");
        anim2 = modelpivot.GetComponent<Animator>();
 
        // First read, so playing has a value before the first Update, which then repeats this read
        // every frame.
        playing = teeth.GetComponent<AnimListner>().nowplay;
        progressor = GameObject.Find("progress").GetComponent<UIProgressBar>();
        mirrTag=GameObject.Find("MirrorTag").GetComponent<UILabel>();
		handanimGO = GameObject.Find("HandAnim");
		gifanim=handanimGO.GetComponent<gifAnim>();
		rotFlag=false;
		countTime=0;
		rotSpeed=0.055f;
    }
    
	
    //ゲーム３の歯磨き開始
	public void StartFromLeftTop() {
		
		// Clears the Pause bool so the teeth Animator moves on from its held state. It then sets
		// the Voices and CountDown buses from VoiceFlag2, the voicesw preference as last read by
		// Update; any value other than 1 mutes both buses.
		anim1.SetBool("Pause", false);
        pausing=false;

		if (VoiceFlag2==1) {
			DarkTonic.MasterAudio.MasterAudio.UnmuteBus("Voices",true);
			DarkTonic.MasterAudio.MasterAudio.UnmuteBus("CountDown",true);				
		}else{
			DarkTonic.MasterAudio.MasterAudio.MuteBus("Voices");
			DarkTonic.MasterAudio.MasterAudio.MuteBus("CountDown");							
		}

		// speedmode is read only here, so a changed preference affects the poses in Update from
		// the next call of this method.
		speedmode =PlayerPrefs.GetInt("speedmode");

    }
	
    
	
	// ゲーム３で実行
    public void AnimInit() {
		// Resets the guide to its ready state. It leaves playback mode, holds the Pause bool,
		// stops every MasterAudio sound, then unmutes BGM and brings it to full volume over 0.1
		// seconds before playing the StartReady state. The ring is hidden and its timer cleared,
		// so the next countdown starts from an empty ring.
		anim1.StopPlayback();
        anim1.SetBool("Pause", true);
        pausing=true;
        PaperFrakes.Stop();

        DarkTonic.MasterAudio.MasterAudio.StopEverything();
        DarkTonic.MasterAudio.MasterAudio.UnmuteBus("BGM",true);
        DarkTonic.MasterAudio.MasterAudio.FadeBusToVolume("BGM", 1f, 0.1f);        
		anim1.Play("StartReady");
        circleBase.alpha=0;
        rotFlag=false; 
        countTime=0;          
 
    }
    
	/// <summary>
	/// Stops only pixy1 and pixy2; pixy3 to pixy6 are left to the steps in Update.
	/// </summary>
	public void pixy1stop() {
		pixy1.Stop();
		pixy2.Stop();
	}
    //ゲーム３で実行
    public void animPauseToggle() {
        // Flips between paused and running. Pausing calls StartPlayback, which puts the Animator
        // in playback mode so it no longer advances by itself; it also mutes BGM and stops pixy1.
        // Resuming leaves playback mode and undoes those. The Voices bus changes only when the
        // voice switch is 1, so with voices off it stays as StartFromLeftTop left it. The Pause
        // bool is not changed here.
        if (pausing) {
            anim1.StopPlayback();
            DarkTonic.MasterAudio.MasterAudio.UnmuteBus("BGM",true);			
            pausing=false;
			pixy1.Play();
			if (VoiceFlag2==1) {
				DarkTonic.MasterAudio.MasterAudio.UnmuteBus("Voices",true);				
			}
        }else if (!pausing) {
            anim1.StartPlayback();
			DarkTonic.MasterAudio.MasterAudio.MuteBus("BGM");		
            pausing=true;
            pixy1.Stop();
			if (VoiceFlag2==1) {
				DarkTonic.MasterAudio.MasterAudio.MuteBus("Voices");				
			}
        }
    }

    /// <summary>
    /// Fires the Rewind trigger; the Animator controller decides which state it leads to.
    /// </summary>
    public void rewindTrigger() {
       anim1.SetTrigger("Rewind");
    }


    /// <summary>
    /// Resumes after the g3pause step. It clears the Pause bool and pausing, hides both language
    /// versions of the pause overlay, unmutes BGM and shows the normal pause controls. bottle and
    /// bottleE stay as g3pause set them until a later step hides them.
    /// </summary>
    public void g3start(){
        anim1.SetBool("Pause", false);
        pausing=false;
        g3pauseMsg.alpha=0;
        g3pausebutton.alpha=0;
        g3pauseMsgE.alpha=0;
        g3pausebuttonE.alpha=0;     
        DarkTonic.MasterAudio.MasterAudio.UnmuteBus("BGM",true);		
        pauselabel.alpha=1;
        resumelabel.alpha=1;
        pausebutton.alpha=1;

    }	


    /// <summary>
    /// Fills and shows the finish view from Ver2ScoreCounter.TotalDays, so that component must be
    /// on this same GameObject. The branches are tested in order, which lets the exact 30 and 180
    /// checks win over the later multiple-of-30 test. For example, 30 gives the silver text, 60 the
    /// seasonal bonus, 180 the gold text, 40 the 10-day bonus and 37 the running total.
    /// </summary>
    public void CompleteViewControl() {
        Ver2ScoreCounter ctr = GetComponent<Ver2ScoreCounter>();
        // Reads 0 until the diamond branch stores 1, which limits that branch to the first finish
        // at 360 days or more.
        int diamondflag = PlayerPrefs.GetInt("GotDiamondFirst");        


        if (ctr.TotalDays == 30) {
            backtomenu.alpha=1;
            FinishedMs1.alpha=1;
			FinishedMs2.alpha=1;
			FinishedMs3.alpha=1;
			ToBankView2.alpha=1;
            PrizeMedal.alpha=1;

            if (deviceLanguage=="Japanese") {
                FinishedMs1.text="歯磨き完了です。";
                FinishedMs2.text="30日達成で銀のアイテムと";
                FinishedMs3.text="季節の着せ替え+ごほうび獲得です!!";
            }else{
                FinishedMs1.text="Brushing complete.";
                FinishedMs2.text="Congrats 30days! You got a";
                FinishedMs3.text="silver and a seasonal item!!";
            }


        }else if (ctr.TotalDays == 180) {
            backtomenu.alpha=1;
            FinishedMs1.alpha=1;
			FinishedMs2.alpha=1;
			FinishedMs3.alpha=1;
			ToBankView2.alpha=1;
            PrizeMedal.alpha=1;

            if (deviceLanguage=="Japanese") {
                FinishedMs1.text="歯磨き完了です。";
                FinishedMs2.text="180日達成で金のアイテムと";
                FinishedMs3.text="季節の着せ替え+ごほうび獲得です!!";
            }else{
                FinishedMs1.text="Brushing complete.";
                FinishedMs2.text="Congrats 180days! You got a";
                FinishedMs3.text="gold and a seasonal item!!";
            }

        }else if ( ctr.TotalDays >= 360 && diamondflag==0 ) {
            backtomenu.alpha=1;
            FinishedMs1.alpha=1;
			FinishedMs2.alpha=1;
			FinishedMs3.alpha=1;
			ToBankView2.alpha=1;
            PrizeMedal.alpha=1;
            // GotDiamond is stored and saved at once. GotDiamondFirst is marked below so this
            // branch cannot run again.
            PlayerPrefs.SetInt("GotDiamond",1);
            PlayerPrefs.Save();

            if (deviceLanguage=="Japanese") {
                FinishedMs1.text="歯磨き完了です。";
                FinishedMs2.text="360日達成でダイヤモンドアイテムと";
                FinishedMs3.text="季節の着せ替え+ごほうび獲得です!!";
            }else{
                FinishedMs1.text="Brushing complete.";
                FinishedMs2.text="Congrats 360days! You got a";
                FinishedMs3.text="diamond and a seasonal item!!";
            }
            PlayerPrefs.SetInt("GotDiamondFirst",1);
            PlayerPrefs.Save();
                

        }else if (ctr.TotalDays % 30 == 0) {
            backtomenu.alpha=1;
            FinishedMs1.alpha=1;
			FinishedMs2.alpha=1;
			FinishedMs3.alpha=1;
			ToBankView2.alpha=1;
            PrizeMedal.alpha=1;
            if (deviceLanguage=="Japanese") {
                FinishedMs1.text="歯磨き完了です。";
                FinishedMs2.text="30日ごとの季節の着替えアイテムと";
                FinishedMs3.text="20ボーナスポイントを獲得しました!!";
            }else{
                FinishedMs1.text="Brushing complete.";
                FinishedMs2.text="You got 20bonus points and a";
                FinishedMs3.text="seasonal item for every30days!!";
            }

        }else if (ctr.TotalDays % 10 == 0) {
            backtomenu.alpha=1;
            FinishedMs1.alpha=1;
			FinishedMs2.alpha=1;
			FinishedMs3.alpha=1;
			ToBankView2.alpha=1;
            PrizeMedal.alpha=0;
            if (deviceLanguage=="Japanese") {
                FinishedMs1.text="歯磨き完了です。";
                FinishedMs2.text="10日ごとのボーナスポイント";
                FinishedMs3.text="10ポイントを獲得しました!!";
            }else{
                FinishedMs1.text="Brushing complete.";
                FinishedMs2.text="You've recorded another 10days!";
                FinishedMs3.text="That's 10 more bonus points!!";
            }

        }else{
            backtomenu.alpha=1;
            FinishedMs1.alpha=1;
			FinishedMs2.alpha=1;
			FinishedMs3.alpha=1;
			ToBankView2.alpha=1;
            PrizeMedal.alpha=0;
            if (deviceLanguage=="Japanese") {
                FinishedMs1.text="歯磨き完了です。";
                FinishedMs2.text="通算"+ctr.TotalDays+"日達成しました！";
                FinishedMs3.text="その調子で頑張りましょう！！";
            }else{
				FinishedMs1.text = "Brushing complete.";
                FinishedMs2.text="You've reached a total of "+ ctr.TotalDays+"day(s)!";
				FinishedMs3.text = "You're doing great. Keep it up!";
            }

        }
    }

    /// <summary>
    /// Plays the paper flake effect when the time stored under BrushDTstring is later than the one
    /// under PonlyDTstring and TotalDays is a multiple of 10. Both strings go through
    /// DateTime.Parse, which throws FormatException on text it cannot read and so ends the call.
    /// The hold step in Update calls this on every frame that step lasts.
    /// </summary>
    public void PaperFrakeControl() {
        Ver2ScoreCounter ctr = GetComponent<Ver2ScoreCounter>();
        Last1stBrushstring = PlayerPrefs.GetString("BrushDTstring");        
        System.DateTime Last1stBrushDT = System.DateTime.Parse(Last1stBrushstring);
        Last2ndBrushstring = PlayerPrefs.GetString("PonlyDTstring");
        System.DateTime Last2ndBrushDT = System.DateTime.Parse(Last2ndBrushstring);
        
        // Equal times do not count as later, so no flakes play in that case.
        if (Last1stBrushDT > Last2ndBrushDT) {
            Debug.Log("Paper Frakes Fired.");
            if (ctr.TotalDays % 10 == 0) {
                PaperFrakes.Play();
            }
        }
    }

    /// <summary>
    /// Finish view for a repeat brushing on the same day. It uses the layout of CompleteViewControl
    /// but hides the medal and shows a fixed message, without reading the day count.
    /// </summary>
    public void pointsAddOnly() {
        backtomenu.alpha=1;
        FinishedMs1.alpha=1;
        FinishedMs2.alpha=1;
        FinishedMs3.alpha=1;
        ToBankView2.alpha=1;
        PrizeMedal.alpha=0;        
        if (deviceLanguage=="Japanese") {
            FinishedMs1.text="歯磨き完了です。";
            FinishedMs2.text="本日２度目の歯磨きで";
            FinishedMs3.text="さらにポイントが加算されました！";
        }else{
            FinishedMs1.text="Brushing complete.";
            FinishedMs2.text="You added more points";
            FinishedMs3.text="by secondary brushing of today！";
        }
    }


    /// <summary>
    /// Per-frame driver. It first advances the countdown ring, then refreshes playing and
    /// VoiceFlag2, then runs the case for the current step. A case runs again on every frame while
    /// nowplay keeps that name, so its assignments and tween calls repeat until the step changes. A
    /// name with no case reaches default and changes nothing.
    /// </summary>
    void Update() {
		// filledLevel is taken before countTime grows, so the ring shows the previous frame's
		// time. At rotSpeed 0.052 it reaches 1 after about 1/0.052 = 19.2 seconds, and at 0.24
		// after about 4.2 seconds. After that the timer stops growing and the ring holds its level
		// until a step resets countTime.
		filledLevel=countTime*rotSpeed;
		if (rotFlag&&filledLevel<1.0 ) {
			countTime+=Time.deltaTime;
        }
		circle.fillAmount = filledLevel;
        // Matching against the case labels is exact and case-sensitive.
        playing=teeth.GetComponent<AnimListner>().nowplay;
        // Reread every frame, so StartFromLeftTop and animPauseToggle see the current voicesw
        // preference; an unset key reads as 0, which counts as voices off.
        VoiceFlag2 = PlayerPrefs.GetInt("voicesw");
        switch (playing) {
            // Ready state. It zeroes progress and hides the rinse, bottle, pause-overlay,
            // countdown, mirror-tag and status widgets while showing the pause label and button.
            // It also stops pixy3 to pixy6 and PaperFrakes, and returns the model root to its
            // starting pose over 0.2 seconds.
            case "startready":
                progressor.value=0;
                garglebase.alpha=0;
				garglebase2.alpha=0;
                cup.alpha=0;

				bottle.alpha=0;
				bottleE.alpha=0;
                g3pauseMsg.alpha=0;
                g3pausebutton.alpha=0;
                g3pauseMsgE.alpha=0;
                g3pausebuttonE.alpha=0;



                pauselabel.alpha=1; //初期はラベルオン
                resumelabel.alpha =0;
				pausebutton.alpha=1;
                cdsprite.alpha=0;
                pixy3.Stop();
                pixy4.Stop();
                pixy5.Stop();
                pixy6.Stop();
                PaperFrakes.Stop();
                mirrTag.alpha=0;
				Bstatus.alpha=0;
		

				iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.01525138f, 0.33f),0.2f);
				iTween.RotateTo(modelpivot,new Vector3(-5f,-53f, 0f),0.2f);
				break;
			
			// In speed modes 4, 5, 6 and 8 the model turns to -37.68 degrees about Y, and
			// otherwise to -26.75, over 5 seconds each; the same pair of poses recurs in the LTE7
			// and LTE6 steps.
			case "NAstart":
				if (speedmode==4 ||speedmode==5 ||speedmode==6 ||speedmode==8 ) {
					iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.01525138f, 0.33f),5);
					iTween.RotateTo(modelpivot,new Vector3(-5f,-37.68f, 0f),5);
				}else{
					iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.01525138f, 0.33f),5);
					iTween.RotateTo(modelpivot,new Vector3(-5f,-26.75f, 0f),5);
				}
				handanim.alpha=0;
				break;
	
			// Labels with and without the H prefix share one body. This step also arms goFinish,
			// which gargle5 later uses to report the finished brushing, and shows the mirror tag
			// and status label.
			case "LTE7":
			case "HLTE7":
				if (speedmode==4 ||speedmode==5 ||speedmode==6 ||speedmode==8 ) {
					iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.01525138f, 0.33f),5);
					iTween.RotateTo(modelpivot,new Vector3(-5f,-37.68f, 0f),5);
					
				}else{
					iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.01525138f, 0.33f),5);
					iTween.RotateTo(modelpivot,new Vector3(-5f,-26.75f, 0f),5);
				}
				mirrTag.alpha=1;
				Bstatus.alpha=1;
				if (deviceLanguage=="Japanese") {
					Bstatus.text="左上外側";
				}else{
					Bstatus.text="Top left, outer surfaces";					
				}
				goFinish=true;
				handanim.alpha=0;
				break;
			case "LTE6":
			case "HLTE6":
				if (speedmode==4 ||speedmode==5 ||speedmode==6 ||speedmode==8 ) {
					iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.01525138f, 0.33f),5);
					iTween.RotateTo(modelpivot,new Vector3(-5f,-37.68f, 0f),5);
				}else{
					iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.01525138f, 0.33f),5);
					iTween.RotateTo(modelpivot,new Vector3(-5f,-26.75f, 0f),5);
				}
				

				if (deviceLanguage=="Japanese") {
					Bstatus.text="左上外側";
				}else{
					Bstatus.text="Top left, outer surfaces";					
				}
				
				// pixy1 starts here; gargle, LTF4, g3pause, hold, pixy1stop and pausing through
				// animPauseToggle stop it again.
				pixy1.Play();
				break;

			case "LTE5":
			case "HLTE5":
				if (deviceLanguage=="Japanese") {
					Bstatus.text="左上外側";
				}else{
					Bstatus.text="Top left, outer surfaces";					
				}
					
				// Progress rises by 0.028 per marked step: 0.028 here, 0.056 at LTE2, and so on
				// until 35 steps give 0.980 at LBF5.
				progressor.value=0.028f;
				break;
			
			// Outside speed modes 4, 5, 6 and 8 the model also shifts along X and Z and completes
			// the move in 1 second instead of 5.
			case "LTE4":
			case "HLTE4":
				if (speedmode==4 ||speedmode==5 ||speedmode==6 ||speedmode==8 ) {
					iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.01525138f, 0.33f),5);
					iTween.RotateTo(modelpivot,new Vector3(-5f,-23.6f, 0f),5);
				}else{
					iTween.MoveTo(modelpivot,new Vector3(-0.03641215f,0.01525138f, 0.4384428f),1);
					iTween.RotateTo(modelpivot,new Vector3(-5f,-12.4183f, 0f),1);
				}
				break;

			
			case "LTE2":
			case "HLTE2":
				if (speedmode==4 ||speedmode==5 ||speedmode==6 ||speedmode==8 ) {
					iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.01525138f, 0.4509785f),1f);
					iTween.RotateTo(modelpivot,new Vector3(-5f,1.2f, 0f),1f);
				}else{
					iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.01525138f, 0.4509785f),1);
					iTween.RotateTo(modelpivot,new Vector3(-5f,1.20871f, 0f),1);
				}

				if (deviceLanguage=="Japanese") {
					Bstatus.text="左上外側";
				}else{
					Bstatus.text="Top left, outer surfaces";					
				}

				progressor.value=0.056f;
				break;

			case "RTE1":
			case "HRTE1":
				if (speedmode==4 ||speedmode==5 ||speedmode==6 ||speedmode==8 ) {
					iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.01525138f, 0.4509785f),1f);
					iTween.RotateTo(modelpivot,new Vector3(-5f,1.2f, 0f),1f);
				}else{
					iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.01525138f, 0.4509785f),1);
					iTween.RotateTo(modelpivot,new Vector3(-5f,1.20871f, 0f),1);
				}

				if (deviceLanguage=="Japanese") {
					Bstatus.text="右上外側";
				}else{
					Bstatus.text="Top right, outer surfaces";					
				}
				handanim.alpha=0;
				break;

			// In speed modes 4, 5, 6 and 8 the hand animation is shown here with gifAnim.direction
			// true. RBE3 shows it again with direction false, and steps such as HRTE4, RBE5 and
			// RBE2 hide it.
			case "RTE3":
			case "HRTE3":
				iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.01525138f, 0.45f),1);
				iTween.RotateTo(modelpivot,new Vector3(-5f,18.39839f, 0f),1);

				if (deviceLanguage=="Japanese") {
					Bstatus.text="右上外側";
				}else{
					Bstatus.text="Top right, outer surfaces";					
				}
				if (speedmode==4 ||speedmode==5 ||speedmode==6 ||speedmode==8 ) { //ウエーブはＲＴＥ３で入る
					gifanim.direction=true;
					handanim.alpha=1.0f;	
				}

				progressor.value=0.084f;
				break;

			// Only the H-prefixed label is handled here; it hides the hand animation and holds the
			// right-side pose.
			case "HRTE4":
				handanim.alpha=0;

				iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.01525138f, 0.45f),1);
				iTween.RotateTo(modelpivot,new Vector3(-5f,35.15149f, 0f),1);
				break;

			// RTE5 and HRTE6 share a body that sets progress to 0.112, the same value the RTE7
			// case sets.
			case "RTE5":
			case "HRTE6":
				if (deviceLanguage=="Japanese") {
					Bstatus.text="右上外側";
				}else{
					Bstatus.text="Top right, outer surfaces";					
				}

				iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.01525138f, 0.45f),1);
				iTween.RotateTo(modelpivot,new Vector3(-5f,35.15149f, 0f),1);
				progressor.value=0.112f;
				mirrTag.alpha=1;
				break;

			case "RTE7":
			case "HRTE7":
				if (deviceLanguage=="Japanese") {
					Bstatus.text="右上外側";
				}else{
					Bstatus.text="Top right, outer surfaces";					
				}
				iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.01525138f, 0.45f),1);
				iTween.RotateTo(modelpivot,new Vector3(-5f,35.15149f, 0f),1);
				mirrTag.alpha=1;
				progressor.value=0.112f;

				break;

			// Turns the model to 145.45 degrees about Y over 2 seconds and plays MasterAudio sound
			// 1-18a, leaving progress and status text unchanged.
			case "fRTE7":
				iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.06357932f, 0.7895484f),2);
				iTween.RotateTo(modelpivot,new Vector3(5f,145.4538f, 0f),2);
				DarkTonic.MasterAudio.MasterAudio.PlaySound("1-18a", 1f, null, 0.5f);        
				break;
            // Inner-surface steps hide the mirror tag that the outer-surface steps show.
            case "RTI7":
			case "HRTI7":
				iTween.MoveTo(modelpivot,new Vector3(0.03801593f,0.01525138f, 0.9751828f),1f);
				iTween.RotateTo(modelpivot,new Vector3(5f,159.9333f, 0f),1f);
				progressor.value=0.140f;
				mirrTag.alpha=0;

				if (deviceLanguage=="Japanese") {
					Bstatus.text="右上内側";
				}else{
					Bstatus.text="Top right, inner surfaces";					
				}
				break;
			case "RTI5":
			case "HRTI5":

				iTween.MoveTo(modelpivot,new Vector3(0.03801593f,0.01525138f, 0.9751828f),1f);
				iTween.RotateTo(modelpivot,new Vector3(5f,159.9333f, 0f),1f);
				if (deviceLanguage=="Japanese") {
					Bstatus.text="右上内側";
				}else{
					Bstatus.text="Top right, inner surfaces";					
				}
				progressor.value=0.168f;
				break;

			case "RTI2":
			case "HRTI2":
				iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.01525138f, 0.968355f),1f);
				iTween.RotateTo(modelpivot,new Vector3(5f,-178.1266f, 0f),1f);
				if (deviceLanguage=="Japanese") {
					Bstatus.text="右上内側";
				}else{
					Bstatus.text="Top right, inner surfaces";					
				}
				progressor.value=0.196f;
				break;
			case "LTI1":
			case "HLTI1":
				iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.01525138f, 0.968355f),1f);
				iTween.RotateTo(modelpivot,new Vector3(5f,-178.1266f, 0f),1f);
				if (deviceLanguage=="Japanese") {
					Bstatus.text="左上内側";
				}else{
					Bstatus.text="Top left, inner surfaces";					
				}
				break;
			case "LTI3":
			case "HLTI3":
				iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.01525138f, 0.984247f),1f);
				iTween.RotateTo(modelpivot,new Vector3(5f,-167.5432f, 0f),1f);
				if (deviceLanguage=="Japanese") {
					Bstatus.text="左上内側";
				}else{
					Bstatus.text="Top left, inner surfaces";					
				}
				progressor.value=0.224f;
				break;

			case "LTI6":
			case "HLTI6":
				iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.01525138f, 0.984247f),1f);
				iTween.RotateTo(modelpivot,new Vector3(5f,-151.8566f, 0f),1f);
				if (deviceLanguage=="Japanese") {
					Bstatus.text="左上内側";
				}else{
					Bstatus.text="Top left, inner surfaces";					
				}
				progressor.value=0.252f;
				break;

			// Chewing-surface steps tilt the model about X and Z as well as Y.
			case "LTO4":
				iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.01525138f, 0.9912573f),1f);
				iTween.RotateTo(modelpivot,new Vector3(35.57745f,-177.1953f, 0.9169464f),1f);
				progressor.value=0.280f;
				mirrTag.alpha=0;

				if (deviceLanguage=="Japanese") {
					Bstatus.text="左上噛合せ";
				}else{
					Bstatus.text="Top left, chewing surfaces";					
				}
				break;

			// RTO3 and RTO4 have identical bodies, so both show progress 0.308.
			case "RTO3":
				iTween.MoveTo(modelpivot,new Vector3(0.01042911f,0.1907648f, 1.272533f),1f);
				iTween.RotateTo(modelpivot,new Vector3(19.82623f,144.0866f, -9.660645f),1f);
				progressor.value=0.308f;
				mirrTag.alpha=0;

				if (deviceLanguage=="Japanese") {
					Bstatus.text="右上噛合せ";
				}else{
					Bstatus.text="Top right, chewing surfaces";					
				}
				break;

			case "RTO4":
				iTween.MoveTo(modelpivot,new Vector3(0.01042911f,0.1907648f, 1.272533f),1f);
				iTween.RotateTo(modelpivot,new Vector3(19.82623f,144.0866f, -9.660645f),1f);
				progressor.value=0.308f;
				mirrTag.alpha=0;

				if (deviceLanguage=="Japanese") {
					Bstatus.text="右上噛合せ";
				}else{
					Bstatus.text="Top right, chewing surfaces";					
				}
				break;


			// Moves the model over 2 seconds without changing progress or status text.
			case "fRBE7":
				iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.1128991f, 0.45f),2);
				iTween.RotateTo(modelpivot,new Vector3(11.49579f,35.82355f, 11.69839f),2);
				break;
			case "RBE7":
			case "HRBE7":
				// As in the upper steps, speed modes 4, 5, 6 and 8 use a different turn, here 37.2
				// degrees about Y instead of 19.48.
				if (speedmode==4 ||speedmode==5 ||speedmode==6 ||speedmode==8 ) {
					iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.1421933f, 0.45f),1f);
					iTween.RotateTo(modelpivot,new Vector3(15.6f,37.2f, 8.384995f),1f);
				}else{
					iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.1421933f, 0.45f),1f);
					iTween.RotateTo(modelpivot,new Vector3(19.46973f,19.48083f, 8.384995f),1f);		
				}

				progressor.value=0.336f;
				mirrTag.alpha=1;

				if (deviceLanguage=="Japanese") {
					Bstatus.text="右下外側";
				}else{
					Bstatus.text="Bottom right, outer surfaces";					
				}
				break;

		case "RBE5":
		case "HRBE5":
				if (speedmode==4 ||speedmode==5 ||speedmode==6 ||speedmode==8 ) {
					iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.1421933f, 0.45f),1f);
					iTween.RotateTo(modelpivot,new Vector3(15.6f,37.2f, 8.384995f),1f);
				}else{
					iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.1421933f, 0.45f),1f);
					iTween.RotateTo(modelpivot,new Vector3(19.46973f,19.48083f, 8.384995f),1f);				
				}
			
			
			if (deviceLanguage=="Japanese") {
			 	Bstatus.text="右下外側";
			}else{
				Bstatus.text="Bottom right, outer surfaces";					
			 }
			handanim.alpha=0;
			progressor.value=0.364f;
			break;

			// Second hand-animation cue, in speed modes 4, 5, 6 and 8, with direction false this
			// time.
			case "RBE3":
			case "HRBE3":      
				if (speedmode==4 ||speedmode==5 ||speedmode==6 ||speedmode==8 ) {
					iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.1031344f, 0.4509785f),1f);
					iTween.RotateTo(modelpivot,new Vector3(15.6f,1.5f, 0.5083618f),1f);
				}else{
					iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.1031344f, 0.4509785f),1f);
					iTween.RotateTo(modelpivot,new Vector3(18.50177f,1.269775f, 0.5083618f),1f);
				}


				if (deviceLanguage=="Japanese") {
					Bstatus.text="右下外側";
				}else{
					Bstatus.text="Bottom right, outer surfaces";					
				}

				if (speedmode==4 ||speedmode==5 ||speedmode==6 ||speedmode==8 ) {
					gifanim.direction=false;
					handanim.alpha=1.0f;	
				}
				progressor.value=0.392f;
				break;

			case "RBE2":
			case "HRBE2":
				handanim.alpha=0;

				break;

			case "LBE1":
			case "HLBE1":
				if (speedmode==4 ||speedmode==5 ||speedmode==6 ||speedmode==8 ) {
					iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.1031344f, 0.4509785f),1f);
					iTween.RotateTo(modelpivot,new Vector3(15.6f,1.269775f, 0.5083618f),1f);
				}else{
					iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.1031344f, 0.4509785f),1f);
					iTween.RotateTo(modelpivot,new Vector3(18.50177f,1.269775f, 0.5083618f),1f);
				}
			
			
				if (deviceLanguage=="Japanese") {
					Bstatus.text="左下外側";
				}else{
					Bstatus.text="Bottom left, outer surfaces";					
				}
				break;
			case "LBE4":
			case "HLBE4":
				if (speedmode==4 ||speedmode==5 ||speedmode==6 ||speedmode==8 ) {
					iTween.MoveTo(modelpivot,new Vector3(-0.03641215f,0.122664f, 0.4384428f),1f);
					iTween.RotateTo(modelpivot,new Vector3(15.6f,-32.4f, -4.983643f),1f);
				}else{
					iTween.MoveTo(modelpivot,new Vector3(-0.03641215f,0.122664f, 0.4384428f),1f);
					iTween.RotateTo(modelpivot,new Vector3(17.16382f,-12.95679f, -4.983643f),1f);
				}
				if (deviceLanguage=="Japanese") {
					Bstatus.text="左下外側";
				}else{
					Bstatus.text="Bottom left, outer surfaces";					
				}
				progressor.value=0.420f;
				break;

			// LBE6 and LBE7 both set progress to 0.448, so the bar does not move between them.
			case "LBE6":
			case "HLBE6":
				if (deviceLanguage=="Japanese") {
					Bstatus.text="左下外側";
				}else{
					Bstatus.text="Bottom left, outer surfaces";					
				}
				if (speedmode==4 ||speedmode==5 ||speedmode==6 ||speedmode==8 ) {
					iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.1031344f, 0.43f),1f);
					iTween.RotateTo(modelpivot,new Vector3(15.6f,-40.7f, -9.518677f),1f);
				}else{
					iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.1031344f, 0.43f),1f);
					iTween.RotateTo(modelpivot,new Vector3(13.13177f,-28.13422f, -9.518677f),1f);
				}

				mirrTag.alpha=1;
				progressor.value=0.448f;
				break;

			case "LBE7":
			case "HLBE7":
				if (deviceLanguage=="Japanese") {
					Bstatus.text="左下外側";
				}else{
					Bstatus.text="Bottom left, outer surfaces";					
				}
				mirrTag.alpha=1;
				progressor.value=0.448f;
				break;

			case "fLBI7":
 				iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.06407522f, 0.984247f),1.5f);
				iTween.RotateTo(modelpivot,new Vector3(-17.95349f,-150.4003f, -12.60138f),1.5f);

				break;
			case "LBI7":
			case "HLBI7":
				iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.0836048f, 0.9206775f),1f);
				iTween.RotateTo(modelpivot,new Vector3(-20.1239f,-166.7703f, -5.727234f),1f);
				progressor.value=0.476f;
				mirrTag.alpha=0;

				if (deviceLanguage=="Japanese") {
					Bstatus.text="左下内側";
				}else{
					Bstatus.text="Bottom left, inner surfaces";					
				}
				break;

			case "LBI5":
			case "HLBI5":
				iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.0836048f, 0.9206775f),1f);
				iTween.RotateTo(modelpivot,new Vector3(-20.1239f,-166.7703f, -5.727234f),1f);

				if (deviceLanguage=="Japanese") {
					Bstatus.text="左下内側";
				}else{
					Bstatus.text="Bottom left, inner surfaces";					
				}
				progressor.value=0.504f;
				break;
			case "LBI3":
			case "HLBI3":
				iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.09336971f, 0.968355f),1f);
				iTween.RotateTo(modelpivot,new Vector3(-22.66461f,-177.9775f, -0.9429321f),1f);

				if (deviceLanguage=="Japanese") {
					Bstatus.text="左下内側";
				}else{
					Bstatus.text="Bottom left, inner surfaces";					
				}
				progressor.value=0.532f;
				break;
			case "RBI1":
			case "HRBI1":
				iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.09336971f, 0.968355f),1f);
				iTween.RotateTo(modelpivot,new Vector3(-22.66461f,-177.9775f, -0.9429321f),1f);

				if (deviceLanguage=="Japanese") {
					Bstatus.text="右下内側";
				}else{
					Bstatus.text="Bottom right, inner surfaces";					
				}
				break;

			case "RBI4":
			case "HRBI4":
				iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.0836048f, 0.9206775f),1f);
				iTween.RotateTo(modelpivot,new Vector3(-18.03534f,162.9344f, 5.42923f),1f);
				progressor.value=0.560f;
				break;
			case "RBI6":
			case "HRBI6":
				if (deviceLanguage=="Japanese") {
					Bstatus.text="右下内側";
				}else{
					Bstatus.text="Bottom right, inner surfaces";					
				}
				iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.06407522f, 0.984247f),1f);
				iTween.RotateTo(modelpivot,new Vector3(-14.6073f,144.2829f, 13.71175f),1f);
				progressor.value=0.588f;
				break;

			case "RBI7":
			case "HRBI7":

				if (deviceLanguage=="Japanese") {
					Bstatus.text="右下内側";
				}else{
					Bstatus.text="Bottom right, inner surfaces";					
				}
				iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.06407522f, 0.984247f),1f);
				iTween.RotateTo(modelpivot,new Vector3(-14.6073f,144.2829f, 13.71175f),1f);
				progressor.value=0.588f;
				break;
            // Reuses the RBI6 pose and sets no progress value, so the bar keeps 0.588.
            case "RBO4":
				iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.06407522f, 0.984247f),1f);
				iTween.RotateTo(modelpivot,new Vector3(-14.6073f,144.2829f, 13.71175f),1f);

				if (deviceLanguage=="Japanese") {
					Bstatus.text="右下噛合せ";
				}else{
					Bstatus.text="Bottom right, chewing surfaces";					
				}
				break;

			case "RBO2":
				iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.0836048f, 0.9206775f),1f);
				iTween.RotateTo(modelpivot,new Vector3(-18.03534f,162.9344f, 5.42923f),1f);

				if (deviceLanguage=="Japanese") {
					Bstatus.text="右下噛合せ";
				}else{
					Bstatus.text="Bottom right, chewing surfaces";					
				}
				progressor.value=0.616f;
				break;

			case "RBO1":
				iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.09336971f, 0.968355f),1f);
				iTween.RotateTo(modelpivot,new Vector3(-22.66461f,-177.9775f, -0.9429321f),1f);

				if (deviceLanguage=="Japanese") {
					Bstatus.text="右下噛合せ";
				}else{
					Bstatus.text="Bottom right, chewing surfaces";					
				}
				progressor.value=0.644f;
				break;
			case "LBO2":
				iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.0836048f, 0.9206775f),1f);
				iTween.RotateTo(modelpivot,new Vector3(-20.1239f,-166.7703f, -5.727234f),1f);

				if (deviceLanguage=="Japanese") {
					Bstatus.text="左下噛合せ";
				}else{
					Bstatus.text="Bottom left, chewing surfaces";					
				}
				progressor.value=0.672f;
				break;

			case "LBO3":
				iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.06407522f, 0.984247f),2);
				iTween.RotateTo(modelpivot,new Vector3(-17.95349f,-150.4003f, -12.60138f),2);
				progressor.value=0.700f;
				if (deviceLanguage=="Japanese") {
					Bstatus.text="左下噛合せ";
				}else{
					Bstatus.text="Bottom left, chewing surfaces";					
				}
				break;

		// First water rinse. It hides the pause button, stops pixy1 and starts pixy3, puts the
		// model in its front pose, and shows the rinse backdrop and cup.
		case "gargle":
			pausebutton.alpha =0;
			pixy1.Stop();
			iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.01525138f, 0.4509785f),1);
			iTween.RotateTo(modelpivot,new Vector3(-5f,1.20871f, 0f),1);
			pixy3.Play();

			garglebase.alpha=0.90f;
			cup.alpha=1;


			bottle.alpha=0;
			bottleE.alpha=0;
			if (deviceLanguage=="Japanese") {
				Bstatus.text="水うがい";
			}else{
				Bstatus.text="Rinse with water";					
			}

			break;


			// No action; whatever the previous step set stays on screen.
			case "garglestop0":
			break;

		// Start of the floss steps. pixy3 is paused and cleared so its particles vanish at once,
		// the rinse overlays are hidden, pixy2 starts, and the mirror tag and pause button come
		// back.
		case "LTF6":

			pixy3.Pause();
			pixy3.Clear();
			iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.01525138f, 0.33f),5);
			iTween.RotateTo(modelpivot,new Vector3(-5f,-26.75f, 0f),5);
			progressor.value=0.728f;
			pixy2.Play();


			garglebase.alpha=0;
			cup.alpha=0;

			bottle.alpha=0;
			bottleE.alpha=0;

			mirrTag.alpha=1;


			if (deviceLanguage=="Japanese") {
				Bstatus.text="左上フロス";
			}else{
				Bstatus.text="Floss, top left";					
			}		
			pausebutton.alpha=1;

			break;


		case "LTF4":
			iTween.MoveTo(modelpivot,new Vector3(-0.03641215f,0.01525138f, 0.4384428f),1);
			iTween.RotateTo(modelpivot,new Vector3(-5f,-12.4183f, 0f),1);
				if (deviceLanguage=="Japanese") {
					Bstatus.text="左上フロス";
				}else{
					Bstatus.text="Floss, top left";					
				}
			progressor.value=0.756f;
			pixy1.Stop();
			break;

		case "LTF2":
			iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.01525138f, 0.4509785f),1);
			iTween.RotateTo(modelpivot,new Vector3(-5f,1.20871f, 0f),1);
				if (deviceLanguage=="Japanese") {
					Bstatus.text="左上フロス";
				}else{
					Bstatus.text="Floss, top left";					
				}
			progressor.value=0.784f;


			break;


		case "RTF1":
			iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.01525138f, 0.4509785f),1);
			iTween.RotateTo(modelpivot,new Vector3(-5f,1.20871f, 0f),1);
				if (deviceLanguage=="Japanese") {
					Bstatus.text="右上フロス";
				}else{
					Bstatus.text="Floss, top right";					
				}
			break;


		case "RTF3":
			iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.01525138f, 0.45f),1);
			iTween.RotateTo(modelpivot,new Vector3(-5f,18.39839f, 0f),1);
				if (deviceLanguage=="Japanese") {
					Bstatus.text="右上フロス";
				}else{
					Bstatus.text="Floss, top right";					
				}
			progressor.value=0.812f;
			break;


		case "RTF5":
			iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.01525138f, 0.45f),1);
			iTween.RotateTo(modelpivot,new Vector3(-5f,35.15149f, 0f),1);
				if (deviceLanguage=="Japanese") {
					Bstatus.text="右上フロス";
				}else{
					Bstatus.text="Floss, top right";					
				}
			progressor.value=0.840f;
			break;

		case "fRBF6":
			iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.1128991f, 0.45f),2);
			iTween.RotateTo(modelpivot,new Vector3(11.49579f,35.82355f, 11.69839f),2);
			break;

		case "RBF6":
			iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.1128991f, 0.45f),2);
			iTween.RotateTo(modelpivot,new Vector3(11.49579f,35.82355f, 11.69839f),2);
			progressor.value=0.868f;
			if (deviceLanguage=="Japanese") {
				Bstatus.text="右下フロス";
			}else{
				Bstatus.text="Floss, bottom right";					
			}
			break;


		case "RBF4":
			iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.1421933f, 0.45f),1);
			iTween.RotateTo(modelpivot,new Vector3(19.46973f,19.48083f, 8.384995f),1);
				if (deviceLanguage=="Japanese") {
					Bstatus.text="右下フロス";
				}else{
					Bstatus.text="Floss, bottom right";					
				}
			progressor.value=0.896f;
			break;

		case "RBF2":
			iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.1031344f, 0.4509785f),1);
			iTween.RotateTo(modelpivot,new Vector3(18.50177f,1.269775f, 0.5083618f),1);
				if (deviceLanguage=="Japanese") {
					Bstatus.text="右下フロス";
				}else{
					Bstatus.text="Floss, bottom right";					
				}
			progressor.value=0.924f;
			break;

		case "LBF1":
			iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.1031344f, 0.4509785f),1);
			iTween.RotateTo(modelpivot,new Vector3(18.50177f,1.269775f, 0.5083618f),1);
				if (deviceLanguage=="Japanese") {
					Bstatus.text="左下フロス";
				}else{
					Bstatus.text="Floss, bottom left";					
				}
			break;

		case "LBF3":
			iTween.MoveTo(modelpivot,new Vector3(-0.03641215f,0.122664f, 0.4384428f),1);
			iTween.RotateTo(modelpivot,new Vector3(17.16382f,-12.95679f, -4.983643f),1);
				if (deviceLanguage=="Japanese") {
					Bstatus.text="左下フロス";
				}else{
					Bstatus.text="Floss, bottom left";					
				}
			progressor.value=0.952f;
			break;

		case "LBF5":
			iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.1031344f, 0.43f),1);
			iTween.RotateTo(modelpivot,new Vector3(13.13177f,-28.13422f, -9.518677f),1);
				if (deviceLanguage=="Japanese") {
					Bstatus.text="左下フロス";
				}else{
					Bstatus.text="Floss, bottom left";					
				}
			progressor.value=0.980f;
			break;

			case "LBF6":
			break;

		// Second rinse. Besides the rinse overlays, it sets the Pause bool on the teeth Animator,
		// which g3start and StartFromLeftTop clear, and hides the pause button.
		case "gargle2":


            pixy5.Play();
			iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.01525138f, 0.4509785f),1f);
			iTween.RotateTo(modelpivot,new Vector3(-5f,1.20871f, 0f),1);

			garglebase.alpha=0.90f;
			cup.alpha=1;


			bottle.alpha=0;
			bottleE.alpha=0;

			mirrTag.alpha=0;

			if (deviceLanguage=="Japanese") {
				Bstatus.text="水うがい";
			}else{
				Bstatus.text="Rinse with water";					
			}


			pixy2.Pause();
			pixy2.Clear();
			anim1.SetBool("Pause", true);
            pausebutton.alpha =0;
			progressor.value=0.980f;

			break;

			// Marks pausing, mutes BGM and shows the pause overlay for the current language;
			// pixy5, started by gargle2, is paused and cleared here.
			case "g3pause" :
			pausing=true;
			DarkTonic.MasterAudio.MasterAudio.MuteBus("BGM");
            pauselabel.alpha=0;
            resumelabel.alpha=0;
            pausebutton.alpha=0;
            if (deviceLanguage=="Japanese") {
                bottle.alpha=1;
                bottleE.alpha=0;
                g3pauseMsg.alpha=1;
                g3pausebutton.alpha=1;
                g3pauseMsgE.alpha=0;
                g3pausebuttonE.alpha=0;
            }else{
                bottle.alpha=0;
                bottleE.alpha=1;
                g3pauseMsg.alpha=0;
                g3pausebutton.alpha=0;
                g3pauseMsgE.alpha=1;
                g3pausebuttonE.alpha=1;
            }
            garglebase.alpha=0;
            cup.alpha=0;
			if (deviceLanguage=="Japanese") {
				Bstatus.text="殺菌うがい20秒";
			}else{
				Bstatus.text="Rinse to kill germs for 20 seconds.";					
			}

			pixy1.Stop();
			pixy5.Pause();
			pixy5.Clear();
			break;

			// Hides both pause overlays, starts pixy4, unmutes BGM and plays the realCD20 sound.
			case "gargle3" :

			g3pauseMsg.alpha=0;
			g3pausebutton.alpha=0;
            g3pauseMsgE.alpha=0;
            g3pausebuttonE.alpha=0;
            iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.01525138f, 0.4509785f),1);
			iTween.RotateTo(modelpivot,new Vector3(-5f,1.20871f, 0f),1);

			pixy4.Play();

			progressor.value=0.980f;

				DarkTonic.MasterAudio.MasterAudio.UnmuteBus("BGM",true);
				DarkTonic.MasterAudio.MasterAudio.PlaySound("realCD20",1f,1f);
			break;


			// Starts the first countdown ring. It shows cdsprite, fades circleBase in to 0.55,
			// sets rotSpeed to 0.052 and arms rotFlag, after which Update fills the ring from
			// countTime.
			case "g3-01" :
				cdsprite.alpha=1;
				cdsprite.spriteName="cd_01";
				circleBase.alpha=0.55f;
			 	rotSpeed=0.052f;
			rotFlag=true;
 
 				break;
			// Steps g3-02 to g3-20 only swap the cdsprite image; g3-10 and g3-20 also stop pixy2.
			case "g3-02" :
				cdsprite.spriteName="cd_02";
				break;
			case "g3-03" :
				cdsprite.spriteName="cd_03";
				break;
			case "g3-04" :
				cdsprite.spriteName="cd_04";
				break;
			case "g3-05" :
				cdsprite.spriteName="cd_05";
				break;
			case "g3-06" :
				cdsprite.spriteName="cd_06";  
				break;
			case "g3-07" :
				cdsprite.spriteName="cd_07";  
				break;
			case "g3-08" :
				cdsprite.spriteName="cd_08";
				break;
			case "g3-09" :
				cdsprite.spriteName="cd_09";
				break;
			case "g3-10" :
				pixy2.Stop();
				cdsprite.spriteName="cd_10"; 
				break;
			case "g3-11" :
				cdsprite.alpha=1;
				cdsprite.spriteName="cd_11";
				break;
			case "g3-12" :
				cdsprite.spriteName="cd_12";
				break;

			case "g3-13" :
				cdsprite.spriteName="cd_13";
				break;
			case "g3-14" :
				cdsprite.spriteName="cd_14";
			 break;
			case "g3-15" :
				cdsprite.spriteName="cd_15";
				break;
			case "g3-16" :
				cdsprite.spriteName="cd_16";
				break;
			case "g3-17" :
				cdsprite.spriteName="cd_17";
				break;
			case "g3-18" :
				cdsprite.spriteName="cd_18"; 
				break;

			case "g3-19" :
				cdsprite.spriteName="cd_19";  
				break;
			case "g3-20" :
				pixy2.Stop();
				cdsprite.spriteName="cd_20"; 
				break;

			// Ends the first countdown. cdsprite gets the transparent sprite, the ring is hidden,
			// and rotFlag and countTime are cleared so the next countdown starts empty.
			case "gargle4" :
				cdsprite.spriteName="transparent";
				circleBase.alpha=0;
				rotFlag=false;
				countTime=0;


				if (deviceLanguage=="Japanese") {
					Bstatus.text="喉うがい5秒";
				}else{
					Bstatus.text="Gargle for 5 seconds.";					
				}

				DarkTonic.MasterAudio.MasterAudio.PlaySound("realCD5",1f,1f);

				break;
			// Second countdown at rotSpeed 0.24, so the ring fills about 0.24 / 0.052 ≈ 4.6 times
			// faster than in the first.
			case "g4-1" :
		
				circleBase.alpha=0.5f;
			 	rotSpeed=0.24f;
                rotFlag=true;
				cdsprite.spriteName="cd_01";
				break;
			case "g4-2" :
				cdsprite.spriteName="cd_02";
				break;
			case "g4-3" :
				cdsprite.spriteName="cd_03";
				break;
			case "g4-4" :
				cdsprite.spriteName="cd_04";  
				break;
			// Also stops pixy4, which gargle3 started.
			case "g4-5" :
				pixy4.Stop();
				cdsprite.spriteName="cd_05"; 
				break;


			// Final rinse. It clears the countdown, starts pixy6, returns the model to its front
			// pose and shows the rinse backdrop and cup.
			case "gargle5" :
						progressor.value=0.980f;
				cdsprite.spriteName="transparent"; 
				circleBase.alpha=0;
				rotFlag=false;
				countTime=0;


				pixy6.Play();
				iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.01525138f, 0.4509785f),1);
				iTween.RotateTo(modelpivot,new Vector3(-5f,1.20871f, 0f),1);

				pausebutton.alpha=0;
				mirrTag.alpha=0;
				garglebase.alpha=0.90f;
				garglebase2.alpha=0;



					cup.alpha=1;


				bottle.alpha=0;
				bottleE.alpha=0;

				if (deviceLanguage=="Japanese") {
					Bstatus.text="水うがい";
				}else{
					Bstatus.text="Rinse with water";					
				}


				// Reports the finished brushing only if LTE7 armed goFinish; clearing the flag
				// right after keeps later frames of this step from reporting again.
				if (goFinish) {
					Ver2ScoreCounter ctr = GetComponent<Ver2ScoreCounter>();
					ctr.brushFinished();
				}
				goFinish=false;
				break;

			// Hides the status label, clears pixy6, and with 0.25-second TweenPosition moves
			// cmpmask to the origin and brusvew to x = 560.
			case "ended" :
			pausebutton.alpha=0;
			iTween.MoveTo(modelpivot,new Vector3(0.005373687f,0.01525138f, 0.45f),1);
			iTween.RotateTo(modelpivot,new Vector3(-5f,35.15149f, 0f),1);
			progressor.value=0.5f;


			pixy6.Pause();
			pixy6.Clear();
			Bstatus.alpha=0;
			
			TweenPosition.Begin (cmpmask, 0.25f, new Vector3 (0, 0, 0));
			TweenPosition.Begin (brusvew, 0.25f, new Vector3 (560, 0, 0));
			Debug.Log ("ended exits");
			break;

			// Runs PaperFrakeControl, halts the Animator with the Pause bool and fades BGM to
			// silence over 2 seconds. All of this, including the Debug.Log line, repeats on each
			// frame that hold lasts.
			case "hold"	:
			Debug.Log ("hold status starts");
			PaperFrakeControl();
			anim1.StopPlayback();
			anim1.SetBool("Pause", true);
			DarkTonic.MasterAudio.MasterAudio.FadeBusToVolume("BGM", 0f, 2f);
			pixy1.Stop();
			break;

			default :
			break;
		}
    }
}
