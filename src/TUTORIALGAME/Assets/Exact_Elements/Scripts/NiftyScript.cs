/*
 * Drives cloud account setup and daily score sync through the NCMB SDK, keyed on a stepPhase
 * number saved in PlayerPrefs under StepPhase: 0 means no address sent yet, 1 means a signup or
 * reset mail is pending and a password is expected, 2 means logged in with sync on, and 3 means
 * logged in with sync off. registerInit lays out the panel for the current phase, and regButton
 * routes the single button to mailregister, tryLogin or passwordReset, whose callbacks advance the
 * phase. While the phase is 2, Update uploads the local total and pulls three rivals' scores at
 * most once per calendar day. UI text is Japanese when the system language is Japanese and English
 * otherwise.
 */
using UnityEngine;
using NCMB;
using System;

public class NiftyScript : MonoBehaviour {
	public UILabel inputText;
	public string mymail;
	public int stepPhase;
	public UILabel inputTitle;
	public UILabel regEntrerButLabel;
	public UILabel regButLabel;
	public UILabel regStatus;
	public UILabel userIDLabel;

	public string loginmailaddress;
	public string loginpassword;

	public string myID;
	public GameObject LoginAlertPanel;

	public GameObject syncEnabler;
	public GameObject inputParent;
	public UIToggle cloudSync;
	public UIWidget checkmark;

	public bool webUpdateToken;
	public DateTime webUpdateDate;
	public string WebUpdateDateString;

	public string deviceLanguage;
	
	void Awake(){
		// Stores the SystemLanguage enum name, so every comparison with "Japanese" below picks
		// Japanese text only for that language and English for all others.
		deviceLanguage = Application.systemLanguage.ToString();
	}

	// Use this for initialization
	void Start () {
		//1.記録したstepPhaseを参照、なければエラー回避用のセットを行う
			if (PlayerPrefs.HasKey ("StepPhase")){
			stepPhase = PlayerPrefs.GetInt ("StepPhase");
			}
		else {
			// A missing key is written as 0 so later GetInt calls agree with the field's default
			// of 0.
			PlayerPrefs.SetInt("StepPhase", 0);
			PlayerPrefs.Save ();
		}

		if (!PlayerPrefs.HasKey ("WebUpdateDate")) {
				webUpdateToken = false;
				// Seeds the last-upload date with a fixed past day, so the first Update in phase 2
				// triggers an upload.
				PlayerPrefs.SetString ("WebUpdateDate", "2016/10/10");
				PlayerPrefs.Save ();
		} 

		Debug.Log ("Start method has invoked.");		
		// Shows the localized placeholder in the input label.
		inputWipe();

	}
	
	// Update is called once per frame
	void Update () {
		// webUpdateToken is raised only around the webUpdateScore call below, so here the guard
		// reduces to the phase check.
		if (!webUpdateToken&&stepPhase==2) {
			webUpdateDate = DateTime.Parse(PlayerPrefs.GetString("WebUpdateDate"));
			DateTime dateTimeNow = System.DateTime.Now;
				// Only the calendar day is compared, so e.g. a stored 23:50 yesterday and now
				// 00:01 today differ and an upload fires.
				if (dateTimeNow.Date != webUpdateDate.Date) {
					// The new date is stored before uploading, and nothing in the upload path
					// touches it, so a failed upload is not retried until the next day.
					PlayerPrefs.SetString("WebUpdateDate", dateTimeNow.ToString());
					webUpdateToken = true;
					Debug.Log ("webUpdateToken set to true");
					// webUpdateScore only starts asynchronous requests, so it returns before any
					// server result arrives.
					webUpdateScore();
					Debug.Log ("Back to Update function");
					webUpdateToken = false;
					Debug.Log ("webUpdateToken set to false");
				}
		}

		WebUpdateDateString = PlayerPrefs.GetString("WebUpdateDate");

	}

	/// <summary>
	/// Re-reads the phase from PlayerPrefs rather than using the field, then sets labels, input
	/// visibility and the sync checkmark for it; any value other than 0, 1 or 2 takes the phase 3
	/// layout with sync off.
	/// </summary>
	public void registerInit(){
		stepPhase = PlayerPrefs.GetInt ("StepPhase");
		Debug.Log ("regInit method get StepPhase and put into Variable now.");

		if (stepPhase == 0) {
			// Phase 0 asks for a mail address; the sync toggle stays hidden until an account
			// exists.
			inputParent.SetActive (true);
			if (deviceLanguage == "Japanese") {
				inputTitle.text = "メールアドレス";
				regEntrerButLabel.text = "ユーザー登録をする";
				regButLabel.text = "メール登録";
				regStatus.text = "メールアドレスを送信すると登録用メールが届きますので、そこに記載されたURLからパスワードを設定してください。アドレスは後から変更できませんのでご注意ください。";
				userIDLabel.text = "「未登録」";
			} else {
				inputTitle.text = "Mail address";
				regEntrerButLabel.text = "Tap to input";
				regButLabel.text = "Address Submit";
				regStatus.text = "Send us your email address and you'll receive an instruction email for registration. Please note that the address you give cannot be changed later.";
				userIDLabel.text = "「Not registered」";
			}
			syncEnabler.SetActive (false);


		} else if (stepPhase == 1) {
			// Phase 1 reuses the same input field for the password the user set through the mail
			// link.
			inputParent.SetActive (true);
			if (deviceLanguage == "Japanese") {
				inputTitle.text = "パスワード";
				regEntrerButLabel.text = "パスワードを入力する";
				regButLabel.text = "パスワード登録";
				regStatus.text = "ご自分で設定したパスワードをアプリに登録して、今後自動で歯磨き記録がクラウドに保存されるようにします。";
				userIDLabel.text = "「パスワード登録待ち」";
			} else {
				inputTitle.text = "password";
				regEntrerButLabel.text = "Input password";
				regButLabel.text = "PW Register";
				regStatus.text = "The password you set will be registered with this app, so your toothbrushing data will be automatically saved to the cloud from now on.";
				userIDLabel.text = "「Waiting password」";
			}
			syncEnabler.SetActive (false);

		} else if (stepPhase == 2) {
			// Phase 2 and the fallback branch both hide the input, show the sync toggle and
			// display the user name saved by tryLogin; they differ only in the checkmark alpha.
			myID = PlayerPrefs.GetString ("myid");
			inputParent.SetActive (false);
			syncEnabler.SetActive (true);
			if (deviceLanguage == "Japanese") {
				regEntrerButLabel.text = "クラウド同期設定";
				regButLabel.text = "パスワード再設定を申請";
				regStatus.text = "パスワードを紛失した場合などのために再設定できる機能です。申請すると再設定用のメールが送られてきます。";
			} else {
				regEntrerButLabel.text = "Cloud sync setting";
				regButLabel.text = "Apply for reset";
				regStatus.text = "If you lose or forget your password, you can set a new one. At your request, an email will be sent with instructions for resetting your password.";
			}
			userIDLabel.text = "「" + myID + "」";
			checkmark.alpha = 1f;
		} else {
			myID = PlayerPrefs.GetString ("myid");
			inputParent.SetActive (false);
			syncEnabler.SetActive (true);
			if (deviceLanguage == "Japanese") {
				regEntrerButLabel.text = "クラウド同期設定";
				regButLabel.text = "パスワード再設定を申請";
				regStatus.text = "パスワードを紛失した場合などのために再設定できる機能です。申請すると再設定用のメールが送られてきます。";
			} else {
				regEntrerButLabel.text = "Cloud sync setting";
				regButLabel.text = "Apply for reset";
				regStatus.text = "If you lose or forget your password, you can set a new one. At your request, an email will be sent with instructions for resetting your password.";
			}
			userIDLabel.text = "「" + myID + "」";
			// A hidden checkmark marks sync off; syncToggle flips between this state and phase 2.
			checkmark.alpha = 0f;
		}
	}

	/// <summary>
	/// One button serves every phase; 2, 3 and any other value fall to the default and request a
	/// password reset.
	/// </summary>
	public void regButton(){
		switch (stepPhase) {

		case 0:
			Debug.Log("メール登録メソッドに移行");
			mailregister ();
			break;
		case 1:
			Debug.Log("ログイントライメソッドに移行");
			tryLogin ();
			break;
		default:
			Debug.Log("パスワードリセットメソッドに移行");
			passwordReset ();
			break;

		}
	}//regButton end

	/// <summary>
	/// Sends the input text to NCMB as a signup address. The callback runs later, and only success
	/// moves the phase to 1 and saves the address under LoginAddress, which tryLogin and
	/// passwordReset read back; on failure phase and stored address stay unchanged, so the next
	/// press retries mail registration.
	/// </summary>
	public void mailregister(){
		//1、メールアドレスを取得
		mymail = inputText.text;
		Debug.Log ("メールアドレス取得");
		//2、登録メール送信要求メソッドを呼ぶ
		NCMBUser.RequestAuthenticationMailAsync(mymail, delegate(NCMBException e){
			//NCMBException型のオブジェクトにエラー情報が格納される
			if(e != null) {
				//エラーがあった場合は原因をログに表示
				Debug.Log("新規登録に失敗: " + e.ErrorMessage);
				if(deviceLanguage == "Japanese"){
					regStatus.text = "登録に失敗しました。アドレスが正確に入力されているか、ネットに接続できているか、などをご確認の上再度登録してみてください。";
				}
				else{
					regStatus.text = "Registration failed. Please check that your email address is correct and that you are connected to the internet, then try again.";
				}
			} else {
				//エラーがなかった場合は新規登録成功についてのログを表示
				Debug.Log("新規登録に成功");
				if(deviceLanguage == "Japanese"){
				regStatus.text = "新規登録に成功しました。この窓を閉じて送付されてくるメールを確認してください。";
				regButLabel.text = "登録成功";
				} else{
					regStatus.text = "Registration completed successfully. Close this window and check your email inbox for a new message.";
					regButLabel.text = "Succeeded";
				}
				//2.1、StepPhaseを1に変更
				stepPhase = 1;
				PlayerPrefs.SetInt("StepPhase", 1);
				//2.3、メールアドレスをローカル情報に記録
				PlayerPrefs.SetString ("LoginAddress", mymail);
				
				//2.4、ローカルに記録
				PlayerPrefs.Save ();
			}
			Debug.Log("メール登録メソッド最終行に到達");
		});//End of Callback getter
	}//mailregister

	/// <summary>
	/// Logs in with the address stored by mailregister or passwordReset and the password now typed.
	/// Success sets phase 2, keeps the password under LoginPass for routineLogin, shows the
	/// checkmark and saves the server user name under myid, which putScore uses as the scorer key.
	/// </summary>
	public void tryLogin(){
		loginmailaddress = PlayerPrefs.GetString ("LoginAddress");
		loginpassword = inputText.text;
		NCMBUser.LogInWithMailAddressAsync (loginmailaddress, loginpassword, delegate(NCMBException e) {
			if(e != null){
				Debug.Log("ログインに失敗: " + e.ErrorMessage);
				if(deviceLanguage == "Japanese"){
					regStatus.text = "ログインに失敗しました。パスワードが正確に入力されているか、ネットに接続できているか、などをご確認の上再度試してみてください。";
				}else{
					regStatus.text = "Login failed. Please check that your password is correct and that your are connected to the internet, then try again.";
				}
			} else{
				Debug.Log("ログインに成功！");
				if(deviceLanguage == "Japanese"){
					regStatus.text = "ログインに成功しました。今後は自動でクラウドに歯磨き記録が保存されます。（要ネット接続）";
					regButLabel.text = "ログイン成功";
				}else{
					regStatus.text = "Login successful. Your toothbrushing data will be automatically saved to the cloud. (Requires internet connection)";
					regButLabel.text = "Succeeded";
				}
				stepPhase = 2;
				PlayerPrefs.SetInt("StepPhase", 2);
				PlayerPrefs.SetString ("LoginPass", loginpassword);
				checkmark.alpha = 1f;
				myID = NCMBUser.CurrentUser.UserName;
				userIDLabel.text = "「" + myID + "」";
				PlayerPrefs.SetString ("myid", myID);

				PlayerPrefs.Save ();
			}
		});
	}

	/// <summary>
	/// Requests a reset mail for the stored address; on success the phase drops back to 1, so the
	/// next button press goes through tryLogin with the new password.
	/// </summary>
	public void passwordReset(){
		mymail = PlayerPrefs.GetString ("LoginAddress");
		NCMBUser.RequestPasswordResetAsync (mymail, delegate(NCMBException e) {
			if(e != null) {
				Debug.Log("再設定申請に失敗: " + e.ErrorMessage);
				if(deviceLanguage == "Japanese"){
					regStatus.text = "再設定申請に失敗しました。ネットに接続できているかをご確認の上再度申請してみてください。";
				}else{
					regStatus.text = "Reset request failed. Check that you are connected to the internet, then try again.";
				}
			} else{
				Debug.Log("再設定申請に成功");
				if(deviceLanguage == "Japanese"){
					regStatus.text = "再設定申請に成功しました。送付されてくるメールを確認してください。";
				}else{
					regStatus.text = "Request to reset password received. Check your email inbox for a new message.";
				}
				stepPhase = 1;
				PlayerPrefs.SetInt("StepPhase", 1);
				PlayerPrefs.SetString ("LoginAddress", mymail);

				PlayerPrefs.Save ();
			}
		});
	}

	public void routineLogin(){
		stepPhase = PlayerPrefs.GetInt ("StepPhase");
		// Acts only while webUpdateToken is set and the phase is 2; a failed login shows
		// LoginAlertPanel, which dismissAlert hides again.
		if (webUpdateToken&&stepPhase==2) {
			loginmailaddress = PlayerPrefs.GetString ("LoginAddress");
			loginpassword = PlayerPrefs.GetString ("LoginPass");
			NCMBUser.LogInWithMailAddressAsync (loginmailaddress, loginpassword, delegate(NCMBException e) {
				if (e != null) {
					Debug.Log ("ログインに失敗: " + e.ErrorMessage);
					LoginAlertPanel.SetActive (true);
				} else {
					Debug.Log ("ログインに成功！");
					myID = NCMBUser.CurrentUser.UserName;
					userIDLabel.text = "「" + myID + "」";

				}
			});
		}
	}
	public void dismissAlert(){
		LoginAlertPanel.SetActive (false);
	}

	public void inputWipe(){
		if (deviceLanguage == "Japanese") {
			inputText.text = "タップして入力する";
		}else{
		inputText.text="Tap to input";
		}
	}


	/// <summary>
	/// Flips between phase 2 (checkmark visible) and 3 (hidden); in phases 0 and 1 it does nothing,
	/// so the toggle cannot switch sync on before login.
	/// </summary>
	public void syncToggle(){
		if(stepPhase == 3) {
			checkmark.alpha = 1f;
			stepPhase = 2;
			PlayerPrefs.SetInt("StepPhase", 2);
			PlayerPrefs.Save();
		}else if(stepPhase == 2) {
			checkmark.alpha = 0f;
			stepPhase = 3;
			PlayerPrefs.SetInt("StepPhase", 3);
			PlayerPrefs.Save();
		}
	}

	/// <summary>
	/// Sets phase 3 unconditionally, unlike syncToggle, which checks the current phase first.
	/// </summary>
	public void syncWithdraw(){
		checkmark.alpha = 0f;
		stepPhase = 3;
		PlayerPrefs.SetInt("StepPhase", 3);
		PlayerPrefs.Save();
	}

	// メイン処理を個別メソッドにまとめて、必要をみたしたら呼ぶようにする
	// WebUpdateでDailyScoreレコードを更新する
	public void webUpdateScore(){
		Debug.Log ("webUpdateScore starts");
		// The upload and the three rival reads do not wait for each other, so their callbacks may
		// complete in any order.
		putScore();
		updateSlot1Score();
		updateSlot2Score();
		updateSlot3Score();
		
	}//webupdateScore end
	

	/// <summary>
	/// Upserts one DailyScore record keyed by the saved user name and the local totaldays counter,
	/// with TotalScore set to local totalpoints.
	/// </summary>
	public void putScore(){
		//1.日付を取得
		string myname = PlayerPrefs.GetString ("myid");
		int TD = PlayerPrefs.GetInt ("totaldays");
		int tempTotal = PlayerPrefs.GetInt ("totalpoints");
		//2.該当日付を検索
		NCMBQuery<NCMBObject> query = new NCMBQuery<NCMBObject> ("DailyScore");
		query.WhereEqualTo ("scorer", myname);
		query.WhereEqualTo ("DayCounter", TD);
		query.FindAsync((System.Collections.Generic.List<NCMBObject> objList ,NCMBException e)=>{
			if(e == null){
				// No match creates the record; e.g. totaldays 12 with no row for day 12 adds a new
				// one.
				if(objList.Count == 0) {
					Debug.Log ("No Today's Data Found.");
					//3.なければ新規作成
					NCMBObject my = new NCMBObject("DailyScore");
					my["scorer"]=myname;
					my["DayCounter"]=TD;
					my["TotalScore"]=tempTotal;
					my.SaveAsync((NCMBException f) => {
						if(f != null){
							Debug.Log ("Save Today's Score Failed");
						}else{
							Debug.Log ("Save Today's Score Succeeded!!");
						}
					});
					Debug.Log ("No Today's Score and Put New One");
				}else{ // 4.あれば上書き
					Debug.Log ("NoException Throwned");
					// If several rows match, only the first returned one is overwritten.
					objList[0]["TotalScore"] = tempTotal;
					objList[0].SaveAsync((NCMBException i) => {
						if(i != null){
							Debug.Log ("Failed Overwrite Today's Score");
						}else{
							Debug.Log ("Overwrite Today's Score Succeeded");
						}
					});
				}
			}else{
				Debug.Log ("Find execution Failed");
			}
		});
		// Logged before the query callback has run.
		Debug.Log ("putScore ends.");
	}//end putScore

	
	/// <summary>
	/// Reads a rival's score; nothing is queried when the slot holds one of the four fixed names
	/// checked here.
	/// </summary>
	public void updateSlot1Score(){
		string tempname = PlayerPrefs.GetString ("Slot1ID");
		if (tempname == "Rabbit" || tempname == "Turtle" || tempname == "Bear" || tempname == "Horse") {
		} else {
			int PrefsTodayCounter = PlayerPrefs.GetInt ("totaldays");
			NCMBQuery<NCMBObject> query = new NCMBQuery<NCMBObject> ("DailyScore");
			query.WhereEqualTo ("scorer", tempname);
			query.WhereLessThanOrEqualTo ("DayCounter", PrefsTodayCounter);
			// Descending order makes element 0 the latest day not after today; e.g. rows for days
			// 3, 5 and 8 with totaldays 6 yield day 5's TotalScore.
			query.AddDescendingOrder ("DayCounter");
			query.FindAsync((System.Collections.Generic.List < NCMBObject > objList , NCMBException e) => {
				if (e != null) {
					Debug.Log ("Get Score Failed");
				} else if (objList.Count > 0) {
					string temppoint = Convert.ToString (objList [0] ["TotalScore"]);
					// The value goes through a string so whatever numeric type the server returned
					// can be parsed; non-integer text makes int.Parse throw.
					int endpoint = int.Parse (temppoint);
					PlayerPrefs.SetInt ("Slot1Points", endpoint);
					PlayerPrefs.Save ();
					Debug.Log ("Target's score:" + temppoint);
				}
			});
			PlayerPrefs.Save ();
			Debug.Log ("update slot1 ends.");
		}
		}//end updateslot1
		
		/// <summary>
		/// Same steps as updateSlot1Score, reading Slot2ID and writing Slot2Points.
		/// </summary>
		public void updateSlot2Score(){
			string tempname = PlayerPrefs.GetString ("Slot2ID");
			if (tempname == "Rabbit" || tempname == "Turtle" || tempname == "Bear" || tempname == "Horse") {
			} else {
				int PrefsTodayCounter = PlayerPrefs.GetInt ("totaldays");
				NCMBQuery<NCMBObject> query = new NCMBQuery<NCMBObject> ("DailyScore");
				query.WhereEqualTo ("scorer", tempname);
				query.WhereLessThanOrEqualTo ("DayCounter", PrefsTodayCounter);
				query.AddDescendingOrder ("DayCounter");
				query.FindAsync((System.Collections.Generic.List < NCMBObject > objList , NCMBException e) => {
					if (e != null) {
						Debug.Log ("Get Score Failed");
					} else if (objList.Count > 0) {
						string temppoint = Convert.ToString (objList [0] ["TotalScore"]);
						int endpoint = int.Parse (temppoint);
						PlayerPrefs.SetInt ("Slot2Points", endpoint);
						PlayerPrefs.Save ();
						Debug.Log ("Target's score:" + temppoint);
					}
				});
				PlayerPrefs.Save ();
				Debug.Log ("update slot2 ends.");
			}
					}//end updateslot2
		
					/// <summary>
					/// Same steps as updateSlot1Score, reading Slot3ID and writing Slot3Points.
					/// </summary>
					public void updateSlot3Score(){
						string tempname = PlayerPrefs.GetString ("Slot3ID");
						if (tempname == "Rabbit" || tempname == "Turtle" || tempname == "Bear" || tempname == "Horse") {
						} else {
							int PrefsTodayCounter = PlayerPrefs.GetInt ("totaldays");
							NCMBQuery<NCMBObject> query = new NCMBQuery<NCMBObject> ("DailyScore");
							query.WhereEqualTo ("scorer", tempname);
							query.WhereLessThanOrEqualTo ("DayCounter", PrefsTodayCounter);
							query.AddDescendingOrder ("DayCounter");
							query.FindAsync((System.Collections.Generic.List < NCMBObject > objList , NCMBException e) => {
								if (e != null) {
									Debug.Log ("Get Score Failed");
								} else if (objList.Count > 0) {
									string temppoint = Convert.ToString (objList [0] ["TotalScore"]);
									int endpoint = int.Parse (temppoint);
									PlayerPrefs.SetInt ("Slot3Points", endpoint);
									PlayerPrefs.Save ();
									Debug.Log ("Target's score:" + temppoint);
								}
							});
							PlayerPrefs.Save ();
							Debug.Log ("update slot3 ends.");
						}
								}//end updateslot3
	
}
