/*
 * Manages the app's saved settings with Unity's PlayerPrefs and keeps the settings screen and the
 * brushing animator in step with them. Awake picks Japanese or English UI objects from the system
 * language, migrates or fully initialises the saved keys, finds the settings widgets by name, and
 * restores the saved animation mode. TopMenuRefresh turns the saved floss and wash switches into a
 * Skipmode animator integer, shows or hides their overlays, and re-arms notifications.
 * EnterSetting copies saved values into the widgets, and Exiting writes labels and toggles back.
 * speedSet and speedSetD combine the speed and direction popup texts into a speedmode from 1 to 8
 * and swap the animator controller, and brushModeRecall performs the reverse mapping.
 */
using UnityEngine;
using System;     // DateTimeを使う場合は入れる、特にスクリプトから時間情報を得る場合は必須
using System.IO;  // ファイル情報を扱う場合の記法
using Assets.SimpleAndroidNotifications;


/// <summary>
/// Most widget fields are public, but Awake replaces many of them with objects found by name, so
/// Inspector values for those fields are overwritten at start.
/// </summary>
public class StartUp : MonoBehaviour {

    public int startrec;
    public string reward;
    /// <summary>
    /// Awake reassigns this to the UILabel on the object named "myreward" and fills it with the
    /// saved reward text.
    /// </summary>
    public UILabel myreward;
    public UILabel myreward2;
    public UILabel rewardlabel;
    /// <summary>
    /// The three toggles are found by name in Awake, filled from PlayerPrefs in EnterSetting, and
    /// read back in Exiting.
    /// </summary>
    public UIToggle NotifyFlag;
    public UIToggle VoiceFlag;
    public UIToggle BGMFlag;
    /// <summary>
    /// Awake assigns this from either "toggleSpeed" or "toggleSpeedE", depending on the device
    /// language, so its item texts are either Japanese or English.
    /// </summary>
    public UIPopupList SpeedFlag;
    public GameObject SpeedFlagPivot;
    public GameObject SpeedFlagEPivot;

    /// <summary>
    /// Holds the last speed label so speedSetD can pair it with a newly chosen direction;
    /// brushModeRecall fills it in Awake before any popup change.
    /// </summary>
    public string SpeedFlagText;
    public UIPopupList DirectionFlag;
    public GameObject DirectionFlagPivot;
    public GameObject DirectionFlagEPivot;

    /// <summary>
    /// Holds the last direction label so speedSet can pair it with a newly chosen speed; it uses
    /// the same language as the popups.
    /// </summary>
    public string DirectionFlagText;
    public int thisyear;
    public int thismonth;
    public int thisday;
    public UIInput mhour;
    public UIInput mminute;
    public UIInput nhour;
    public UIInput nminute;
    public UIPopupList songpop;
    public UIInput skiplimitpop;
    public UILabel mhourl;
    public UILabel mminutel;
    public UILabel nhourl;
    public UILabel nminutel;
    public UILabel songpopl;
    /// <summary>
    /// Encodes speed and direction as one saved number: 1 SuperFast/Vert, 2 Fast/Vert, 3
    /// Normal/Vert, 4 SuperFast/Hori, 5 Fast/Hori, 6 Normal/Hori, 7 Slow/Vert, 8 Slow/Hori.
    /// </summary>
    public int speedmode;
    /// <summary>
    /// Exiting copies the four time label texts into these strings before saving them as hour1,
    /// min1, hour2 and min2.
    /// </summary>
    public string mh;
    public string mm;
    public string nh;
    public string nm;
    public int hour1;
    public int min1;
    public int hour2;
    public int min2;
    public string soundname;
    public GameObject menupivot;
    public GameObject settingpage;
    public DateTime Now;
    public DateTime Pvct;

    public UILabel BVtotal;
    public UILabel BVrest;
    public UIWidget Brush1;
    public UIWidget Brush1ph;
    public UIWidget Brush2;
    public UIWidget Brush2ph;
    public UIWidget Brush3;
    public UIWidget Brush3ph;
	public UIWidget Floss1;
	public UIWidget Floss1ph;
	public UIWidget Floss2;
	public UIWidget Floss2ph;
	public UIWidget Floss3;
	public UIWidget Floss3ph;
	public UILabel Brushstats;
	public UILabel Flossstats;
	/// <summary>
	/// Awake never looks this up, so it must be assigned in the Inspector; TopMenuRefresh, Exiting
	/// and the speed methods write to it.
	/// </summary>
	public Animator anim1;
	/// <summary>
	/// Each speedmode selects exactly one of these eight controllers; the H variants are used for
	/// the Hori direction.
	/// </summary>
	public RuntimeAnimatorController aniconslowest;
    public RuntimeAnimatorController aniconslow;
    public RuntimeAnimatorController aniconfast;
    public RuntimeAnimatorController aniconfastest;
    public RuntimeAnimatorController aniconHslowest;
    public RuntimeAnimatorController aniconHslow;
    public RuntimeAnimatorController aniconHfast;
    public RuntimeAnimatorController aniconHfastest;
    public int totaldays;
    /// <summary>
    /// Loaded from the "skiplim" key in Awake; new users start with 2.
    /// </summary>
    public int skiplimit;
    public int DiffDays;
    public string pvctstring;
    public int daytoken;
    public int premiumtoken;
    public int nowhour;
    public int pvct2hour;
    /// <summary>
    /// Found by name in Awake; Update reads its AnimListner component every frame, so it must be
    /// assigned before the first Update.
    /// </summary>
    public GameObject teeth;
    public string playing;

    public DateTime skipdate;
    public string skipdatestring;

    public GameObject brush;
    public GameObject floss;
    public Material brushgrip;
    public Material flossgrip;
    public Material silver;
    public Material gold;
    public string addtargetstr;
    public string addtarget2str;

    public UILabel skiplimitlabel;

    /// <summary>
    /// These mirror the "FlossSW" and "WashSW" keys, with 1 for on and 0 for off, and are combined
    /// into SkipMode.
    /// </summary>
    public int FlossSW;
    public int WashSW;
    public UIToggle FlossFlag;
    public UIToggle WashFlag;
    /// <summary>
    /// SkipMode equals FlossSW + 2 × WashSW for 0/1 inputs. For example, floss off and wash on
    /// gives 0 + 2 = 2. Any other values leave it unchanged.
    /// </summary>
    public int SkipMode;

    /// <summary>
    /// Each overlay gets alpha 0 when its step is enabled and 1 when it is disabled.
    /// </summary>
    public UIWidget FlossHide;
    public UIWidget WashHide;

    /// <summary>
    /// Holds the name of Application.systemLanguage. Only "Japanese" is treated specially; every
    /// other language gets the English UI and defaults.
    /// </summary>
    public string deviceLanguage;

    public GameObject settingTitle;
    public GameObject settingTitleE;

    public GameObject slot1descJ;
    public GameObject slot2descJ;
    public GameObject slot3descJ;

    public GameObject slot1descE;
    public GameObject slot2descE;
    public GameObject slot3descE;

    void Awake()
    {
        // Sets Screen.fullScreen to false at start-up.
        Screen.fullScreen = false;

        // Now is captured once here, while the year, month and day below each read DateTime.Now
        // again.
        Now = DateTime.Now;

        thisyear = System.DateTime.Now.Year;
        thismonth = System.DateTime.Now.Month;
        thisday = System.DateTime.Now.Day;

        // The enum name is compared as a string in every language branch of this class.
        deviceLanguage = Application.systemLanguage.ToString();

        Debug.Log(deviceLanguage);

        // The localized pivots are activated or deactivated before the GameObject.Find calls
        // further down. Find only returns active objects, which is why the popup lookup below also
        // chooses names by language.
        if (deviceLanguage == "Japanese")
        {
            Localization.language = "Japanese";

            SpeedFlagPivot.SetActive(true);
            SpeedFlagEPivot.SetActive(false);
            DirectionFlagPivot.SetActive(true);
            DirectionFlagEPivot.SetActive(false);

            settingTitle.SetActive(true);
            settingTitleE.SetActive(false);

            slot1descJ.SetActive(true);
            slot2descJ.SetActive(true);
            slot3descJ.SetActive(true);
            slot1descE.SetActive(false);
            slot2descE.SetActive(false);
            slot3descE.SetActive(false);
        }
        else
        {
            Localization.language = "English";

            SpeedFlagPivot.SetActive(false);
            SpeedFlagEPivot.SetActive(true);
            DirectionFlagPivot.SetActive(false);
            DirectionFlagEPivot.SetActive(true);

            settingTitle.SetActive(false);
            settingTitleE.SetActive(true);

            slot1descJ.SetActive(false);
            slot2descJ.SetActive(false);
            slot3descJ.SetActive(false);
            slot1descE.SetActive(true);
            slot2descE.SetActive(true);
            slot3descE.SetActive(true);
        }



        //ここから初期化

        if (PlayerPrefs.HasKey("startrecHC201"))//HC2からのユーザーは新プロパティとHC3データ保持フラグだけを足す。
        {
            // There are three start-up paths. Data from the older key set is migrated once, data
            // that already has startrecHC301 is left alone, and anything else is wiped and
            // initialised.
            if (PlayerPrefs.HasKey("startrecHC301"))
            {
                Debug.Log("HC2からのユーザーだけど、すでにHC3起動済みなんで何もしないよ!");
            }
            else
            {
                // Copies totaldays2 into the totaldays key used elsewhere; GetInt returns 0 when
                // the old key is missing.
                int NewData = PlayerPrefs.GetInt("totaldays2");
                PlayerPrefs.SetInt("totaldays", NewData);
                PlayerPrefs.SetInt("GotDiamond", 0);
                PlayerPrefs.SetInt("GotHina", 0);
                PlayerPrefs.SetInt("GotRain", 0);
                PlayerPrefs.SetInt("GotBeach", 0);
                PlayerPrefs.SetInt("GotGrape", 0);
                PlayerPrefs.SetInt("GotMaple", 0);
                PlayerPrefs.SetInt("GotDiamondFirst", 0);
                // The marker is written after the new keys, so later launches take the "already
                // started" branch and this migration is not repeated.
                PlayerPrefs.SetInt("startrecHC301", 1);
                PlayerPrefs.Save();
                Debug.Log("HC2ユーザーが初めてHC3を起動したので新プロパティだけを追加");
            }
        }
        else if (PlayerPrefs.HasKey("startrecHC301")) //HC3ユーザーはそのまま起動
        {
            // startrecHC301 without startrecHC201 means the data was already initialised, so
            // nothing is written.
            Debug.Log("すでにHC3起動済みなんで何もしないよ!");
        }
        else //それ以外のユーザーは完全初期化する。新規はspeedmode=3でスタート。
        {
            // DeleteAll runs first, so any leftover keys are removed before the defaults are
            // written.
            Debug.Log("HC3から始めた人の完全初期化が走ります");
            PlayerPrefs.DeleteAll();
            // With both switches at 1, the first TopMenuRefresh computes SkipMode 3 and hides both
            // overlays.
            PlayerPrefs.SetInt("FlossSW",1);
            PlayerPrefs.SetInt("WashSW",1);
            PlayerPrefs.SetInt("startrecHC301", 1);
            // This default is what EnterSetting later shows in skiplimitlabel and what Awake loads
            // into skiplimit.
            PlayerPrefs.SetInt("skiplim", 2);
            PlayerPrefs.SetInt("totaldays", 0);
            PlayerPrefs.SetInt("totalpoints", 0);

            if (deviceLanguage == "Japanese")
            {
                // The placeholder reward text is saved in the device language and shown in
                // myreward later in Awake.
                PlayerPrefs.SetString("reward", "右下のボタンで設定メニューに入り、ごほうびを設定できます。");
            }
            else
            {
                PlayerPrefs.SetString("reward", "Tap the bottom right icon to set your reward.");
            }

            // Notifications start off, so TopMenuRefresh does not call setAndroidNotify until the
            // user enables them and Exiting saves 1.
            PlayerPrefs.SetInt("notifysw", 0);
            PlayerPrefs.SetInt("voicesw", 1);
            PlayerPrefs.SetInt("bgmsw", 1);
            PlayerPrefs.SetString("bgmsong", "BeHappy");
            // Times are stored as two-digit strings, and Awake copies them straight into the four
            // time inputs.
            PlayerPrefs.SetString("hour1", "07");
            PlayerPrefs.SetString("min1", "00");
            PlayerPrefs.SetString("hour2", "22");
            PlayerPrefs.SetString("min2", "00");
            PlayerPrefs.SetString("pw", "0000");
            // speedmode 3 makes brushModeRecall select Normal/Vert and aniconslow on the first
            // launch.
            PlayerPrefs.SetInt("speedmode", 3);

            if (deviceLanguage == "Japanese")
            {
                // Slot display names are localized, while the ID and icon keys below use the same
                // English words for every language.
                PlayerPrefs.SetString("Slot0Name", "わたし");
                PlayerPrefs.SetString("Slot1Name", "うさぎ");
                PlayerPrefs.SetString("Slot2Name", "かめ");
                PlayerPrefs.SetString("Slot3Name", "くま");
            }
            else
            {
                PlayerPrefs.SetString("Slot0Name", "Me");
                PlayerPrefs.SetString("Slot1Name", "Rabbit");
                PlayerPrefs.SetString("Slot2Name", "Turtle");
                PlayerPrefs.SetString("Slot3Name", "Bear");
            }

            PlayerPrefs.SetString("Slot0ID", "Girl");
            PlayerPrefs.SetString("Slot1ID", "Rabbit");
            PlayerPrefs.SetString("Slot2ID", "Turtle");
            PlayerPrefs.SetString("Slot3ID", "Bear");
            PlayerPrefs.SetString("Slot0IconName", "Girl");
            PlayerPrefs.SetString("Slot1IconName", "Rabbit");
            PlayerPrefs.SetString("Slot2IconName", "Turtle");
            PlayerPrefs.SetString("Slot3IconName", "Bear");
            // The slot point totals and every Got flag start at 0.
            PlayerPrefs.SetInt("Slot1Points", 0);
            PlayerPrefs.SetInt("Slot2Points", 0);
            PlayerPrefs.SetInt("Slot3Points", 0);
            PlayerPrefs.SetInt("GotSilver", 0);
            PlayerPrefs.SetInt("GotGold", 0);
            PlayerPrefs.SetInt("GotDiamond", 0);
            PlayerPrefs.SetInt("GotDiamondFirst", 0);
            PlayerPrefs.SetInt("GotNewyear", 0);
            PlayerPrefs.SetInt("GotVallentine", 0);
            PlayerPrefs.SetInt("GotHina", 0);
            PlayerPrefs.SetInt("GotCherry", 0);
            PlayerPrefs.SetInt("GotLeaves", 0);
            PlayerPrefs.SetInt("GotRain", 0);
            PlayerPrefs.SetInt("GotSummer", 0);
            PlayerPrefs.SetInt("GotBeach", 0);
            PlayerPrefs.SetInt("GotGrape", 0);
            PlayerPrefs.SetInt("GotHalloween", 0);
            PlayerPrefs.SetInt("GotMaple", 0);
            PlayerPrefs.SetInt("GotXmas", 0);
            // Saving here persists the defaults before the rest of Awake reads them back.
            PlayerPrefs.Save();
            Debug.Log("Prefs rewrote by Awake Method");
        }

        //PlayerPrefはここまで

        //Object読み込み:Findメソッドで見つける
        myreward = GameObject.Find("myreward").GetComponent<UILabel>();
        // These lookups replace any Inspector assignments, so the scene needs objects with exactly
        // these names at start-up.
        mhour = GameObject.Find("MHour2").GetComponent<UIInput>();
        mminute = GameObject.Find("MMinute2").GetComponent<UIInput>();
        nhour = GameObject.Find("NHour2").GetComponent<UIInput>();
        nminute = GameObject.Find("NMinute2").GetComponent<UIInput>();
        songpop = GameObject.Find("BGMselect").GetComponent<UIPopupList>();
        mhourl = GameObject.Find("mhlabel").GetComponent<UILabel>();
        mminutel = GameObject.Find("mmlabel").GetComponent<UILabel>();
        nhourl = GameObject.Find("nhlabel").GetComponent<UILabel>();
        nminutel = GameObject.Find("nmlabel").GetComponent<UILabel>();
        songpopl = GameObject.Find("music").GetComponent<UILabel>();
        NotifyFlag = GameObject.Find("toggleNotify").GetComponent<UIToggle>();
        VoiceFlag = GameObject.Find("toggleVoice").GetComponent<UIToggle>();
        BGMFlag = GameObject.Find("toggleBGM").GetComponent<UIToggle>();

        // Only the popup under the pivot activated above is looked up, and it is the one that
        // speedSet, speedSetD and brushModeRecall later read and write.
        if (deviceLanguage == "Japanese")
        {
            SpeedFlag = GameObject.Find("toggleSpeed").GetComponent<UIPopupList>();
            DirectionFlag = GameObject.Find("toggleDirection").GetComponent<UIPopupList>();
        }
        else
        {
            SpeedFlag = GameObject.Find("toggleSpeedE").GetComponent<UIPopupList>();
            DirectionFlag = GameObject.Find("toggleDirectionE").GetComponent<UIPopupList>();
        }
        

        FlossFlag = GameObject.Find("toggleFloss").GetComponent<UIToggle>();
        WashFlag = GameObject.Find("toggleWash").GetComponent<UIToggle>();
  
        // The inputs take the saved time strings, for example "07" and "00" for a new user.
        mhour.value = PlayerPrefs.GetString("hour1");
        mminute.value = PlayerPrefs.GetString("min1");
        nhour.value = PlayerPrefs.GetString("hour2");
        nminute.value = PlayerPrefs.GetString("min2");
        menupivot = GameObject.Find("MenuPivot");
        settingpage = GameObject.Find("SettingPage");

        
        // Read after the initialisation block, so the key exists with a value of at least 2 for
        // new users.
        skiplimit = PlayerPrefs.GetInt("skiplim");

        reward = PlayerPrefs.GetString("reward");
        // Shows the saved reward, which is either the localized placeholder or the user's text.
        myreward.text = reward;

        // Update depends on this object being found here.
        teeth = GameObject.Find("teeth_Animate11");

        // Both calls come after the Find calls above because they use the animator, the overlays
        // and the popups found here.
        TopMenuRefresh();
        brushModeRecall();

        // A sleepTimeout of -1 is Unity's SleepTimeout.NeverSleep value, which keeps the screen
        // from dimming while the app runs.
        Screen.sleepTimeout = -1;
        Debug.Log("NeverSleep set by Awake Method in StartUp.cs");



    }
	
	
	void start() {
		
	}

    /// <summary>
    /// Reloads the floss and wash switches from PlayerPrefs, updates the animator's Skipmode and
    /// the overlays, and re-requests notifications when they are enabled.
    /// </summary>
    public void TopMenuRefresh()
    {
        // Now and nowhour are refreshed on each call.
        Now = System.DateTime.Now;
        nowhour = Now.Hour;

        FlossSW = PlayerPrefs.GetInt("FlossSW");
        WashSW = PlayerPrefs.GetInt("WashSW");

        // The four branches cover each 0/1 combination. For example, FlossSW 1 and WashSW 0 gives
        // SkipMode 1.
        if(FlossSW == 0 && WashSW == 0)
        {
            SkipMode = 0;
        }
        else if(FlossSW == 1 && WashSW == 0)
        {
            SkipMode = 1;
        }
        else if (FlossSW == 0 && WashSW == 1)
        {
            SkipMode = 2;
        }
        else if (FlossSW == 1 && WashSW == 1)
        {
            SkipMode = 3;
        }

        // The animator receives the mode as the integer parameter "Skipmode".
        anim1.SetInteger("Skipmode", SkipMode);

        if(FlossSW == 1)
        {
            // An enabled step hides its overlay with alpha 0.
            FlossHide.alpha = 0f;
        }
        else
        {
            FlossHide.alpha = 1f;
        }

        if (WashSW == 1)
        {
            WashHide.alpha = 0f;
        }
        else
        {
            WashHide.alpha = 1f;
        }

        // When notifysw is 1, every refresh calls setAndroidNotify again, using the
        // AndroidNotifyer on this same GameObject.
        int nsw = PlayerPrefs.GetInt("notifysw");
        if (nsw == 1)
        {
            Debug.Log("NotifyFlag true found by TopMenuRefresh method");
            AndroidNotifyer _notifyer = GetComponent<AndroidNotifyer>();
            _notifyer.setAndroidNotify();
        }

    }

    /// <summary>
    /// Copies the AnimListner's nowplay value into playing every frame.
    /// </summary>
    void Update() {

        playing = teeth.GetComponent<AnimListner>().nowplay;

    }
	    
	/// <summary>
	/// Deletes every key without calling Save. On the next Awake neither marker key exists, so the
	/// full initialisation runs.
	/// </summary>
	public void AllReset()
    {
        PlayerPrefs.DeleteAll();
        Debug.Log("Delete All Prefs Now!");
    }
	
	/// <summary>
	/// Overwrites the totals with fixed values, 5 days and 35 points, and saves them immediately.
	/// </summary>
	public void SetNewData()
	{
        PlayerPrefs.SetInt("totaldays",5);
        PlayerPrefs.SetInt("totalpoints", 35);
        PlayerPrefs.Save();
	}

    /// <summary>
    /// Commits any pending PlayerPrefs writes to storage.
    /// </summary>
    public void SaveNewPrefData()
    {
        PlayerPrefs.Save();
        Debug.Log("Save NewPref Data.");
    }

    /// <summary>
    /// Saves the settings screen state. The times come from the labels rather than the inputs, so
    /// TimesetExit must copy new input values into the labels first or the values loaded by
    /// EnterSetting are saved again.
    /// </summary>
    public void Exiting()
    {
        //saveデータに各ラベルのデータを入れる
        //時間 Sleep
        mh = mhourl.text;
        mm = mminutel.text;
        nh = nhourl.text;
        nm = nminutel.text;       
        PlayerPrefs.SetString("hour1", mh);
        PlayerPrefs.SetString("min1", mm);
        PlayerPrefs.SetString("hour2", nh);
        PlayerPrefs.SetString("min2", nm);

        // The BGM choice is taken from the label text, not from songpop.value.
        PlayerPrefs.SetString("bgmsong", songpopl.text);

        // Turning notifications on saves 1 and calls setAndroidNotify through MsgCtrl; turning
        // them off saves 0 and calls CancelAllNotif.
        if (NotifyFlag.value == true)
        {
            Debug.Log("NotifyFlag true find by Exiting method");
            PlayerPrefs.SetInt("notifysw", 1);
            MsgCtrl();
        }
        else
        {
            PlayerPrefs.SetInt("notifysw", 0);
            AndroidNotifyer _notifyer = GetComponent<AndroidNotifyer>();
            _notifyer.CancelAllNotif();
            Debug.Log("NotifyFlag false find by Exiting method and cancell All notifications.");
        }
        // Voice and BGM toggles are stored as 1 or 0 and are only read back in EnterSetting.
        if (VoiceFlag.value == true)
        {
            PlayerPrefs.SetInt("voicesw", 1);
        }
        else
        {
            PlayerPrefs.SetInt("voicesw", 0);
        }
        if (BGMFlag.value == true)
        {
            PlayerPrefs.SetInt("bgmsw", 1);
        }
        else
        {
            PlayerPrefs.SetInt("bgmsw", 0);
        }
        // The fields are updated along with the keys, so the SkipMode computation below uses the
        // new choice without re-reading PlayerPrefs.
        if (FlossFlag.value == true)
        {
            PlayerPrefs.SetInt("FlossSW", 1);
            FlossSW = 1;
        }
        else
        {
            PlayerPrefs.SetInt("FlossSW", 0);
            FlossSW = 0;
        }
        if (WashFlag.value == true)
        {
            PlayerPrefs.SetInt("WashSW", 1);
            WashSW = 1;
        }
        else
        {
            PlayerPrefs.SetInt("WashSW", 0);
            WashSW = 0;
        }

        // This uses the same mapping as TopMenuRefresh, so leaving the settings screen updates the
        // animator immediately.
        if (FlossSW == 0 && WashSW == 0)
        {
            SkipMode = 0;
        }
        else if (FlossSW == 1 && WashSW == 0)
        {
            SkipMode = 1;
        }
        else if (FlossSW == 0 && WashSW == 1)
        {
            SkipMode = 2;
        }
        else if (FlossSW == 1 && WashSW == 1)
        {
            SkipMode = 3;
        }

        anim1.SetInteger("Skipmode", SkipMode);

        // One Save at the end commits every key written by this method.
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Fills the settings widgets from PlayerPrefs; it is the reverse of Exiting.
    /// </summary>
    public void EnterSetting()
    {
        // Shows the skip limit read directly from the "skiplim" key.
        skiplimitlabel.text = PlayerPrefs.GetInt("skiplim").ToString();

        if (deviceLanguage == "Japanese")
        {
            // Each speedmode sets both popups. A value outside 1 to 8 matches no branch and leaves
            // both popups as they were.
            if (PlayerPrefs.GetInt("speedmode") == 3)
            {
                SpeedFlag.value = "通常";
                DirectionFlag.value = "たて";
            }
            else if (PlayerPrefs.GetInt("speedmode") == 2)
            {
                SpeedFlag.value = "速い";
                DirectionFlag.value = "たて";
            }
            else if (PlayerPrefs.GetInt("speedmode") == 1)
            {
                SpeedFlag.value = "最速";
                DirectionFlag.value = "たて";
            }
            else if (PlayerPrefs.GetInt("speedmode") == 4)
            {
                SpeedFlag.value = "最速";
                DirectionFlag.value = "よこ";
            }
            else if (PlayerPrefs.GetInt("speedmode") == 5)
            {
                SpeedFlag.value = "速い";
                DirectionFlag.value = "よこ";
            }
            else if (PlayerPrefs.GetInt("speedmode") == 6)
            {
                SpeedFlag.value = "通常";
                DirectionFlag.value = "よこ";
            }
            else if (PlayerPrefs.GetInt("speedmode") == 7)
            {
                SpeedFlag.value = "ゆっくり";
                DirectionFlag.value = "たて";
            }
            else if (PlayerPrefs.GetInt("speedmode") == 8)
            {
                SpeedFlag.value = "ゆっくり";
                DirectionFlag.value = "よこ";
            }
        }
        else
        {
            // The English branch follows the same mapping with the English labels: for example,
            // speedmode 6 shows Normal and Hori.
            if (PlayerPrefs.GetInt("speedmode") == 3)
            {
                SpeedFlag.value = "Normal";
                DirectionFlag.value = "Vert";
            }
            else if (PlayerPrefs.GetInt("speedmode") == 2)
            {
                SpeedFlag.value = "Fast";
                DirectionFlag.value = "Vert";
            }
            else if (PlayerPrefs.GetInt("speedmode") == 1)
            {
                SpeedFlag.value = "SuperFast";
                DirectionFlag.value = "Vert";
            }
            else if (PlayerPrefs.GetInt("speedmode") == 4)
            {
                SpeedFlag.value = "SuperFast";
                DirectionFlag.value = "Hori";
            }
            else if (PlayerPrefs.GetInt("speedmode") == 5)
            {
                SpeedFlag.value = "Fast";
                DirectionFlag.value = "Hori";
            }
            else if (PlayerPrefs.GetInt("speedmode") == 6)
            {
                SpeedFlag.value = "Normal";
                DirectionFlag.value = "Hori";
            }
            else if (PlayerPrefs.GetInt("speedmode") == 7)
            {
                SpeedFlag.value = "Slow";
                DirectionFlag.value = "Vert";
            }
            else if (PlayerPrefs.GetInt("speedmode") == 8)
            {
                SpeedFlag.value = "Slow";
                DirectionFlag.value = "Hori";
            }
        }

        // Toggles are set only from an exact 1; any other stored value shows as off.
        if (PlayerPrefs.GetInt("notifysw") == 1)
        {
            NotifyFlag.value = true;
            Debug.Log("NotifyFlag set true by EnterSetting method");
        }
        else
        {
            NotifyFlag.value = false;
            Debug.Log("NotifyFlag set false by EnterSetting method");
        }

        if (PlayerPrefs.GetInt("voicesw") == 1)
        {
            VoiceFlag.value = true;
        }
        else
        {
            VoiceFlag.value = false;
        }
        if (PlayerPrefs.GetInt("bgmsw") == 1)
        {
            BGMFlag.value = true;
        }
        else
        {
            BGMFlag.value = false;
        }
        if (PlayerPrefs.GetInt("FlossSW") == 1)
        {
            FlossFlag.value = true;
        }
        else
        {
            FlossFlag.value = false;
        }
        if (PlayerPrefs.GetInt("WashSW") == 1)
        {
            WashFlag.value = true;
        }
        else
        {
            WashFlag.value = false;
        }

        // Restores the saved song name into the BGM popup.
        songpop.value = PlayerPrefs.GetString("bgmsong");

        // The saved times go into the labels. TimesetExit covers the other direction, from the
        // inputs to the labels.
        mhourl.text = PlayerPrefs.GetString("hour1");
        mminutel.text = PlayerPrefs.GetString("min1");
        nhourl.text = PlayerPrefs.GetString("hour2");
        nminutel.text = PlayerPrefs.GetString("min2");
    }

    /// <summary>
    /// Tweens menupivot to the origin and settingpage to x = 560 over 0.25 seconds.
    /// </summary>
    public void Transition()
    {
        TweenPosition.Begin(menupivot, 0.25f, new Vector3(0, 0, 0));
        TweenPosition.Begin(settingpage, 0.25f, new Vector3(560, 0, 0));
    }

    /// <summary>
    /// Copies the current input values into the time labels, which Exiting later reads and saves.
    /// </summary>
    public void TimesetExit()
    {
        //入力欄の値を各ラベルに入れる
        mhourl.text = mhour.value;
        mminutel.text = mminute.value;
        nhourl.text = nhour.value;
        nminutel.text = nminute.value;
    }

    /// <summary>
    /// Requests notifications through the AndroidNotifyer component on this GameObject.
    /// </summary>
    public void MsgCtrl()
    {
        AndroidNotifyer _notifyer = GetComponent<AndroidNotifyer>();
        _notifyer.setAndroidNotify();
    }

    /// <summary>
    /// Runs when the speed changes. It pairs the new speed text with the stored DirectionFlagText
    /// to choose a speedmode, saves it, and swaps the animator controller.
    /// </summary>
    public void speedSet()
    {
        SpeedFlagText = SpeedFlag.value;

        if (deviceLanguage == "Japanese")
        {
            // Each pair maps to one speedmode and controller.
            if (SpeedFlagText == "通常" && DirectionFlagText == "たて")
            {
                PlayerPrefs.SetInt("speedmode", 3);
                speedmode = 3;
                anim1.runtimeAnimatorController = aniconslow;
            }
            else if (SpeedFlagText == "速い" && DirectionFlagText == "たて")
            {
                PlayerPrefs.SetInt("speedmode", 2);
                speedmode = 2;
                anim1.runtimeAnimatorController = aniconfast;
            }
            else if (SpeedFlagText == "最速" && DirectionFlagText == "たて")
            {
                PlayerPrefs.SetInt("speedmode", 1);
                speedmode = 1;
                anim1.runtimeAnimatorController = aniconfastest;
            }
            else if (SpeedFlagText == "最速" && DirectionFlagText == "よこ")
            {
                PlayerPrefs.SetInt("speedmode", 4);
                speedmode = 4;
                anim1.runtimeAnimatorController = aniconHfastest;
            }
            else if (SpeedFlagText == "速い" && DirectionFlagText == "よこ")
            {
                PlayerPrefs.SetInt("speedmode", 5);
                speedmode = 5;
                anim1.runtimeAnimatorController = aniconHfast;
            }
            else if (SpeedFlagText == "通常" && DirectionFlagText == "よこ")
            {
                PlayerPrefs.SetInt("speedmode", 6);
                speedmode = 6;
                anim1.runtimeAnimatorController = aniconHslow;
            }
            else if (SpeedFlagText == "ゆっくり" && DirectionFlagText == "たて")
            {
                PlayerPrefs.SetInt("speedmode", 7);
                speedmode = 7;
                anim1.runtimeAnimatorController = aniconslowest;
            }
            else if (SpeedFlagText == "ゆっくり" && DirectionFlagText == "よこ")
            {
                PlayerPrefs.SetInt("speedmode", 8);
                speedmode = 8;
                anim1.runtimeAnimatorController = aniconHslowest;
            }

            // Save runs even when no pair matched, for example when the popup text is not one of
            // the listed labels; in that case speedmode and the controller are unchanged.
            PlayerPrefs.Save();
            Debug.Log("speed saved");
        }
        else
        {
            // Example: Fast with Hori sets speedmode 5 and aniconHfast.
            if (SpeedFlagText == "Normal" && DirectionFlagText == "Vert")
            {
                PlayerPrefs.SetInt("speedmode", 3);
                speedmode = 3;
                anim1.runtimeAnimatorController = aniconslow;
            }
            else if (SpeedFlagText == "Fast" && DirectionFlagText == "Vert")
            {
                PlayerPrefs.SetInt("speedmode", 2);
                speedmode = 2;
                anim1.runtimeAnimatorController = aniconfast;
            }
            else if (SpeedFlagText == "SuperFast" && DirectionFlagText == "Vert")
            {
                PlayerPrefs.SetInt("speedmode", 1);
                speedmode = 1;
                anim1.runtimeAnimatorController = aniconfastest;
            }
            else if (SpeedFlagText == "SuperFast" && DirectionFlagText == "Hori")
            {
                PlayerPrefs.SetInt("speedmode", 4);
                speedmode = 4;
                anim1.runtimeAnimatorController = aniconHfastest;
            }
            else if (SpeedFlagText == "Fast" && DirectionFlagText == "Hori")
            {
                PlayerPrefs.SetInt("speedmode", 5);
                speedmode = 5;
                anim1.runtimeAnimatorController = aniconHfast;
            }
            else if (SpeedFlagText == "Normal" && DirectionFlagText == "Hori")
            {
                PlayerPrefs.SetInt("speedmode", 6);
                speedmode = 6;
                anim1.runtimeAnimatorController = aniconHslow;
            }
            else if (SpeedFlagText == "Slow" && DirectionFlagText == "Vert")
            {
                PlayerPrefs.SetInt("speedmode", 7);
                speedmode = 7;
                anim1.runtimeAnimatorController = aniconslowest;
            }
            else if (SpeedFlagText == "Slow" && DirectionFlagText == "Hori")
            {
                PlayerPrefs.SetInt("speedmode", 8);
                speedmode = 8;
                anim1.runtimeAnimatorController = aniconHslowest;
            }

            PlayerPrefs.Save();
            Debug.Log("speed saved");
        }
        
    }

    /// <summary>
    /// Runs when the direction changes and uses the same table as speedSet. The stored
    /// SpeedFlagText comes from the last speedSet or brushModeRecall call.
    /// </summary>
    public void speedSetD()
    {
        DirectionFlagText = DirectionFlag.value;

        if (deviceLanguage == "Japanese")
        {
            // The pair table is identical to speedSet's, so both methods must be updated together
            // when a mode is added.
            if (SpeedFlagText == "通常" && DirectionFlagText == "たて")
            {
                PlayerPrefs.SetInt("speedmode", 3);
                speedmode = 3;
                anim1.runtimeAnimatorController = aniconslow;
            }
            else if (SpeedFlagText == "速い" && DirectionFlagText == "たて")
            {
                PlayerPrefs.SetInt("speedmode", 2);
                speedmode = 2;
                anim1.runtimeAnimatorController = aniconfast;
            }
            else if (SpeedFlagText == "最速" && DirectionFlagText == "たて")
            {
                PlayerPrefs.SetInt("speedmode", 1);
                speedmode = 1;
                anim1.runtimeAnimatorController = aniconfastest;
            }
            else if (SpeedFlagText == "最速" && DirectionFlagText == "よこ")
            {
                PlayerPrefs.SetInt("speedmode", 4);
                speedmode = 4;
                anim1.runtimeAnimatorController = aniconHfastest;
            }
            else if (SpeedFlagText == "速い" && DirectionFlagText == "よこ")
            {
                PlayerPrefs.SetInt("speedmode", 5);
                speedmode = 5;
                anim1.runtimeAnimatorController = aniconHfast;
            }
            else if (SpeedFlagText == "通常" && DirectionFlagText == "よこ")
            {
                PlayerPrefs.SetInt("speedmode", 6);
                speedmode = 6;
                anim1.runtimeAnimatorController = aniconHslow;
            }
            else if (SpeedFlagText == "ゆっくり" && DirectionFlagText == "たて")
            {
                PlayerPrefs.SetInt("speedmode", 7);
                speedmode = 7;
                anim1.runtimeAnimatorController = aniconslowest;
            }
            else if (SpeedFlagText == "ゆっくり" && DirectionFlagText == "よこ")
            {
                PlayerPrefs.SetInt("speedmode", 8);
                speedmode = 8;
                anim1.runtimeAnimatorController = aniconHslowest;
            }

            PlayerPrefs.Save();
            Debug.Log("speed saved");
        }
        else
        {
            // Example: Slow stored earlier and Vert chosen now gives speedmode 7 and
            // aniconslowest.
            if (SpeedFlagText == "Normal" && DirectionFlagText == "Vert")
            {
                PlayerPrefs.SetInt("speedmode", 3);
                speedmode = 3;
                anim1.runtimeAnimatorController = aniconslow;
            }
            else if (SpeedFlagText == "Fast" && DirectionFlagText == "Vert")
            {
                PlayerPrefs.SetInt("speedmode", 2);
                speedmode = 2;
                anim1.runtimeAnimatorController = aniconfast;
            }
            else if (SpeedFlagText == "SuperFast" && DirectionFlagText == "Vert")
            {
                PlayerPrefs.SetInt("speedmode", 1);
                speedmode = 1;
                anim1.runtimeAnimatorController = aniconfastest;
            }
            else if (SpeedFlagText == "SuperFast" && DirectionFlagText == "Hori")
            {
                PlayerPrefs.SetInt("speedmode", 4);
                speedmode = 4;
                anim1.runtimeAnimatorController = aniconHfastest;
            }
            else if (SpeedFlagText == "Fast" && DirectionFlagText == "Hori")
            {
                PlayerPrefs.SetInt("speedmode", 5);
                speedmode = 5;
                anim1.runtimeAnimatorController = aniconHfast;
            }
            else if (SpeedFlagText == "Normal" && DirectionFlagText == "Hori")
            {
                PlayerPrefs.SetInt("speedmode", 6);
                speedmode = 6;
                anim1.runtimeAnimatorController = aniconHslow;
            }
            else if (SpeedFlagText == "Slow" && DirectionFlagText == "Vert")
            {
                PlayerPrefs.SetInt("speedmode", 7);
                speedmode = 7;
                anim1.runtimeAnimatorController = aniconslowest;
            }
            else if (SpeedFlagText == "Slow" && DirectionFlagText == "Hori")
            {
                PlayerPrefs.SetInt("speedmode", 8);
                speedmode = 8;
                anim1.runtimeAnimatorController = aniconHslowest;
            }

            PlayerPrefs.Save();
            Debug.Log("speed saved");
        }

    }

    /// <summary>
    /// Rebuilds the popups, both stored texts and the animator controller from the saved speedmode.
    /// A missing key reads as 0 and matches no branch, so nothing changes.
    /// </summary>
    public void brushModeRecall()
    {
        speedmode = PlayerPrefs.GetInt("speedmode");

        // Setting the stored texts here lets a later speedSet or speedSetD find a complete pair
        // even if the user changes only one popup.
        if (deviceLanguage == "Japanese")
        {
            if (speedmode == 3)
            {
                DirectionFlagText = "たて";
                DirectionFlag.value = "たて";
                SpeedFlagText = "通常";
                SpeedFlag.value = "通常";
                anim1.runtimeAnimatorController = aniconslow;
            }
            else if (speedmode == 2)
            {
                DirectionFlagText = "たて";
                DirectionFlag.value = "たて";
                SpeedFlagText = "速い";
                SpeedFlag.value = "速い";
                anim1.runtimeAnimatorController = aniconfast;
            }
            else if (speedmode == 1)
            {
                DirectionFlagText = "たて";
                DirectionFlag.value = "たて";
                SpeedFlagText = "最速";
                SpeedFlag.value = "最速";
                anim1.runtimeAnimatorController = aniconfastest;
            }
            else if (speedmode == 4)
            {
                DirectionFlagText = "よこ";
                DirectionFlag.value = "よこ";
                SpeedFlagText = "最速";
                SpeedFlag.value = "最速";
                anim1.runtimeAnimatorController = aniconHfastest;
            }
            else if (speedmode == 5)
            {
                DirectionFlagText = "よこ";
                DirectionFlag.value = "よこ";
                SpeedFlagText = "速い";
                SpeedFlag.value = "速い";
                anim1.runtimeAnimatorController = aniconHfast;
            }
            else if (speedmode == 6)
            {
                DirectionFlagText = "よこ";
                DirectionFlag.value = "よこ";
                SpeedFlagText = "通常";
                SpeedFlag.value = "通常";
                anim1.runtimeAnimatorController = aniconHslow;
            }
            else if (speedmode == 7)
            {
                DirectionFlagText = "たて";
                DirectionFlag.value = "たて";
                SpeedFlagText = "ゆっくり";
                SpeedFlag.value = "ゆっくり";
                anim1.runtimeAnimatorController = aniconslowest;
            }
            else if (speedmode == 8)
            {
                DirectionFlagText = "よこ";
                DirectionFlag.value = "よこ";
                SpeedFlagText = "ゆっくり";
                SpeedFlag.value = "ゆっくり";
                anim1.runtimeAnimatorController = aniconHslowest;
            }
        }
        else
        {
            // Uses the same mapping with the English labels. For example, speedmode 4 gives Hori,
            // SuperFast and aniconHfastest.
            if (speedmode == 3)
            {
                DirectionFlagText = "Vert";
                DirectionFlag.value = "Vert";
                SpeedFlagText = "Normal";
                SpeedFlag.value = "Normal";
                anim1.runtimeAnimatorController = aniconslow;
            }
            else if (speedmode == 2)
            {
                DirectionFlagText = "Vert";
                DirectionFlag.value = "Vert";
                SpeedFlagText = "Fast";
                SpeedFlag.value = "Fast";
                anim1.runtimeAnimatorController = aniconfast;
            }
            else if (speedmode == 1)
            {
                DirectionFlagText = "Vert";
                DirectionFlag.value = "Vert";
                SpeedFlagText = "SuperFast";
                SpeedFlag.value = "SuperFast";
                anim1.runtimeAnimatorController = aniconfastest;
            }
            else if (speedmode == 4)
            {
                DirectionFlagText = "Hori";
                DirectionFlag.value = "Hori";
                SpeedFlagText = "SuperFast";
                SpeedFlag.value = "SuperFast";
                anim1.runtimeAnimatorController = aniconHfastest;
            }
            else if (speedmode == 5)
            {
                DirectionFlagText = "Hori";
                DirectionFlag.value = "Hori";
                SpeedFlagText = "Fast";
                SpeedFlag.value = "Fast";
                anim1.runtimeAnimatorController = aniconHfast;
            }
            else if (speedmode == 6)
            {
                DirectionFlagText = "Hori";
                DirectionFlag.value = "Hori";
                SpeedFlagText = "Normal";
                SpeedFlag.value = "Normal";
                anim1.runtimeAnimatorController = aniconHslow;
            }
            else if (speedmode == 7)
            {
                // speedmode 7 uses aniconslowest, while Normal (3) uses aniconslow.
                DirectionFlagText = "Vert";
                DirectionFlag.value = "Vert";
                SpeedFlagText = "Slow";
                SpeedFlag.value = "Slow";
                anim1.runtimeAnimatorController = aniconslowest;
            }
            else if (speedmode == 8)
            {
                DirectionFlagText = "Hori";
                DirectionFlag.value = "Hori";
                SpeedFlagText = "Slow";
                SpeedFlag.value = "Slow";
                anim1.runtimeAnimatorController = aniconHslowest;
            }
        }
    }
}
