/*
 * Drives the main scene's account menu, password pane, slot pages, links, language images and
 * input highlight through Scene, then checks labels, alphas, positions and stored PlayerPrefs
 * after each scripted tap. The account tests follow the StepPhase pref. It is 0 before
 * registration and 1 once an address is accepted and a password is awaited. It is 2 when logged
 * in, and 3 after the sync toggle clears the checkmark or after syncWithdraw. The login helper
 * registers a fresh account under a random address, and dailyScores reads DailyScore objects back
 * through an NCMB query, so those tests rely on the cloud store as well as local prefs.
 */
using System;
using System.Collections.Generic;
using NCMB;
using UnityEngine;
using Xunit;

public class MenuTests
{
	static bool active(string name)
	{
		return GameObject.sceneObjects.Find(g => g.name == name).activeSelf;
	}

	// a new account registered and logged in through the cloud menu
	static void login(string address)
	{
		Scene.Run("set inputText text " + address, "tap NiftyScript regButton", "set inputText text pw1", "tap NiftyScript regButton");
	}

	/// <summary>
	/// Returns the list the query callback stored. That list is returned only if FindAsync calls
	/// back before it returns; otherwise the result is null.
	/// </summary>
	static List<NCMBObject> dailyScores(string scorer)
	{
		List<NCMBObject> found = null;
		NCMBQuery<NCMBObject> query = new NCMBQuery<NCMBObject>("DailyScore");
		query.WhereEqualTo("scorer", scorer);
		query.FindAsync((list, e) => found = list);
		return found;
	}

	/// <summary>
	/// Phases 0 and 1 keep the input parent shown and put a status in the device language on the
	/// label. Phases 2 and 3 hide the input, show the sync enabler and the stored myid, and set the
	/// checkmark alpha to 1 for phase 2 and 0 for phase 3.
	/// </summary>
	[Theory]
	[InlineData(0, false, "「Not registered」", true)]
	[InlineData(1, false, "「Waiting password」", true)]
	[InlineData(0, true, "「未登録」", true)]
	[InlineData(1, true, "「パスワード登録待ち」", true)]
	[InlineData(2, false, "「kenta」", false)]
	[InlineData(3, true, "「kenta」", false)]
	public void RegisterInitShowsEachPhase(int phase, bool japanese, string userID, bool input)
	{
		Scene.Launch(japanese: japanese);
		PlayerPrefs.SetInt("StepPhase", phase);
		PlayerPrefs.SetString("myid", "kenta");
		// The prefs are written after launch, so the scene is restarted with them before
		// registerInit is tapped.
		Scene.Run("restart", "tap NiftyScript registerInit");

		Assert.Equal(userID, Scene.Text("userIDLabel"));
		Assert.Equal(input, active("inputParent"));
		Assert.Equal(!input, active("syncEnabler"));
		if (!input)
			Assert.Equal(phase == 2 ? 1f : 0f, Scene.Alpha("checkmark"));
	}

	[Fact]
	public void MailRegistrationLoginAndPasswordReset()
	{
		// The "N" format gives 32 hex digits without hyphens, so each run registers an address not
		// used before.
		string address = "user" + Guid.NewGuid().ToString("N") + "@example.com";
		Scene.Launch();
		Scene.Run("set inputText text not-an-address", "tap NiftyScript regButton");
		Assert.StartsWith("Registration failed.", Scene.Text("regStatus"));
		Assert.Equal(0, PlayerPrefs.GetInt("StepPhase"));

		Scene.Run("set inputText text " + address, "tap NiftyScript regButton");
		Assert.Equal(1, PlayerPrefs.GetInt("StepPhase"));
		Assert.Equal("Succeeded", Scene.Text("regButLabel"));

		// An empty password at phase 1 fails the login and keeps the phase, so the same button can
		// be used again.
		Scene.Run("set inputText text", "tap NiftyScript regButton");
		Assert.StartsWith("Login failed.", Scene.Text("regStatus"));
		Assert.Equal(1, PlayerPrefs.GetInt("StepPhase"));

		Scene.Run("set inputText text pw1", "tap NiftyScript regButton");
		Assert.Equal(2, PlayerPrefs.GetInt("StepPhase"));
		Assert.Equal("pw1", PlayerPrefs.GetString("LoginPass"));
		// myid is the part of the address before '@': a local part "userXYZ" gives myid "userXYZ"
		// whatever the domain.
		Assert.Equal(address.Substring(0, address.IndexOf('@')), PlayerPrefs.GetString("myid"));

		// Tapping at phase 2 requests a password reset and drops back to phase 1, so the next tap
		// sets the new password.
		Scene.Run("tap NiftyScript regButton");
		Assert.StartsWith("Request to reset password received.", Scene.Text("regStatus"));
		Assert.Equal(1, PlayerPrefs.GetInt("StepPhase"));
		Scene.Run("set inputText text pw2", "tap NiftyScript regButton");
		Assert.Equal(2, PlayerPrefs.GetInt("StepPhase"));
	}

	[Fact]
	public void SyncToggleAndWithdraw()
	{
		Scene.Launch();
		PlayerPrefs.SetInt("StepPhase", 2);
		// From phase 2, the first tap goes to 3 and clears the checkmark, and the second returns
		// to 2 and sets it. Withdraw then moves to 3.
		Scene.Run("restart", "tap NiftyScript syncToggle");
		Assert.Equal(3, PlayerPrefs.GetInt("StepPhase"));
		Assert.Equal(0f, Scene.Alpha("checkmark"));
		Scene.Run("tap NiftyScript syncToggle");
		Assert.Equal(2, PlayerPrefs.GetInt("StepPhase"));
		Assert.Equal(1f, Scene.Alpha("checkmark"));
		Scene.Run("tap NiftyScript syncWithdraw");
		Assert.Equal(3, PlayerPrefs.GetInt("StepPhase"));
	}

	[Fact]
	public void RoutineLoginWithAWrongSavedPasswordShowsTheAlert()
	{
		Scene.Launch();
		Assert.False(active("LoginAlertPanel"));
		login("routine" + Guid.NewGuid().ToString("N") + "@example.com");
		// After login with pw1 the saved password no longer matches the account, and routineLogin
		// then shows the alert panel.
		PlayerPrefs.SetString("LoginPass", "changed elsewhere");
		Scene.Run("set NiftyScript webUpdateToken true", "tap NiftyScript routineLogin");
		Assert.True(active("LoginAlertPanel"));

		Scene.Run("tap NiftyScript dismissAlert");
		Assert.False(active("LoginAlertPanel"));
	}

	[Fact]
	public void DailyScoreIsUploadedOnANewDayAndSlotsGetTheirLatestScore()
	{
		string rival = "rival" + Guid.NewGuid().ToString("N");
		// Each rival total is ten times its day: 10, 20 and 50 for days 1, 2 and 5. Save errors
		// are ignored.
		foreach (int day in new[] { 1, 2, 5 })
		{
			NCMBObject score = new NCMBObject("DailyScore");
			score["scorer"] = rival;
			score["DayCounter"] = day;
			score["TotalScore"] = day * 10;
			score.SaveAsync(e => { });
		}
		Scene.Launch();
		PlayerPrefs.SetString("Slot2ID", rival);
		PlayerPrefs.SetInt("totaldays", 3);
		PlayerPrefs.SetInt("totalpoints", 21);
		login("me" + Guid.NewGuid().ToString("N") + "@example.com");
		Scene.Run("frame");

		NCMBObject mine = Assert.Single(dailyScores(PlayerPrefs.GetString("myid")));
		Assert.Equal(3, mine["DayCounter"]);
		Assert.Equal(21, mine["TotalScore"]);
		// With 3 days of our own, slot 2 gets the rival's day-2 total of 20 rather than the later
		// day-5 total of 50. Slot 1 has no ID and stays 0.
		Assert.Equal(20, PlayerPrefs.GetInt("Slot2Points"));
		Assert.Equal(0, PlayerPrefs.GetInt("Slot1Points"));
		Assert.Equal(DateTime.Now.Date, DateTime.Parse(PlayerPrefs.GetString("WebUpdateDate")).Date);

		// The second upload, with 28 points, must change the existing record rather than add one,
		// since Assert.Single still finds exactly one.
		PlayerPrefs.SetInt("totalpoints", 28);
		Scene.Run("frame", "tap NiftyScript putScore");
		Assert.Equal(28, Assert.Single(dailyScores(PlayerPrefs.GetString("myid")))["TotalScore"]);
	}

	[Fact]
	public void RightPasswordOpensTheRewardViewAndLeavingSavesIt()
	{
		Scene.Launch();
		// On a fresh device "0000" is accepted. The pivot slides to x −560 and both inputs are
		// filled, the reward one with the default text.
		Scene.Run("set Password2 value 0000", "tap PasswordHandler passvalidation");
		Assert.Equal(-560f, Scene.Position("PassWordPanePivot").x);
		Assert.Equal("Tap the bottom right icon to set your reward.", Scene.Get<UIInput>("RewardInputPane").value);
		Assert.Equal("0000", Scene.Get<UIInput>("PasswordInputPane").value);

		Scene.Run("tap RewardHandler EnterRWsetView");
		Assert.Equal("2", Scene.Text("sldays"));
		// Leaving the view saves the reward, the password, and the sldays text as skiplim. It also
		// shows the reward on rwonsetview and clears Password2.
		Scene.Run("set RewardInputPane value A trip to the zoo", "set PasswordInputPane value 1234", "set sldays text 4", "tap RewardHandler ExitRWsetView");
		Assert.Equal("A trip to the zoo", PlayerPrefs.GetString("reward"));
		Assert.Equal("1234", PlayerPrefs.GetString("pw"));
		Assert.Equal(4, PlayerPrefs.GetInt("skiplim"));
		Assert.Equal("A trip to the zoo", Scene.Text("rwonsetview"));
		Assert.Equal("", Scene.Get<UIInput>("Password2").value);
	}

	[Fact]
	public void WrongPasswordShowsNG()
	{
		Scene.Launch();
		Scene.Run("set Password2 value 1111", "tap PasswordHandler passvalidation");
		Assert.Equal(1f, Scene.Alpha("NG"));
		Assert.Equal(0f, Scene.Position("PassWordPanePivot").x);
		// onlyNGpaneOff hides the NG mark and leaves the pivot at 0. NGpaneOff, below, also slides
		// the pivot to x 560.
		Scene.Run("tap PasswordHandler onlyNGpaneOff");
		Assert.Equal(0f, Scene.Alpha("NG"));

		Scene.Run("tap PasswordHandler passvalidation", "tap PasswordHandler NGpaneOff");
		Assert.Equal(0f, Scene.Alpha("NG"));
		Assert.Equal(560f, Scene.Position("PassWordPanePivot").x);
	}

	/// <summary>
	/// The privacy link differs by language; the licence link is checked in English only.
	/// </summary>
	[Fact]
	public void WebLinksByLanguage()
	{
		Scene.Launch();
		Assert.Contains("OpenURL: https://toothcare.example/english/app-privacy.html", Scene.Run("tap OpenURL goPrivacy"));
		Assert.Contains("OpenURL: http://creativecommons.org/licenses/by/3.0/", Scene.Run("tap OpenURL goCCLisenceSite"));
		Scene.Launch(japanese: true);
		Assert.Contains("OpenURL: https://toothcare-info.example/app-privacy.htm", Scene.Run("tap OpenURL goPrivacy"));
	}

	[Fact]
	public void SlotPagesShowTheirAnimalAndNoneForAUserID()
	{
		Scene.Launch();
		Scene.Run("tap SlotPageToggle slot1Active");
		Assert.Equal(1f, Scene.Alpha("slot1"));
		Assert.Equal(0f, Scene.Alpha("slot0"));
		Assert.Equal(1f, Scene.Alpha("slot1Rabbit"));
		Assert.Equal(0f, Scene.Alpha("slot1Bear"));

		// When slot 3 has a user ID its bear stays hidden, and switching to slot 3 hides slot 1.
		Scene.Run("set compeview slot3ID kenta", "tap SlotPageToggle slot3Active");
		Assert.Equal(0f, Scene.Alpha("slot1"));
		Assert.Equal(0f, Scene.Alpha("slot3Bear"));
	}

	/// <summary>
	/// Japanese uses the unsuffixed sprite and objects and English their "E" versions, each hiding
	/// the other.
	/// </summary>
	[Fact]
	public void LanguageImagesAndLicencePane()
	{
		Scene.Launch(japanese: true);
		Assert.Equal("PrefaceParts", Scene.Get<UISprite>("brushingParts").spriteName);
		Assert.True(active("GoButton") && !active("GoButtonE"));
		Scene.Launch();
		Assert.Equal("PrefacePartsE", Scene.Get<UISprite>("brushingParts").spriteName);
		Assert.True(active("FinishBannerE") && !active("FinishBanner"));

		Scene.Run("tap ImageReplacement CCpaneOff");
		Assert.Equal(0f, Scene.Alpha("CCCopyright"));
		Scene.Run("tap ImageReplacement CCpaneOn");
		Assert.Equal(1f, Scene.Alpha("CCCopyright"));
	}

	[Fact]
	public void InputIsHighlightedWhileSelected()
	{
		Scene.Launch();
		// A frame runs after each change so the plate is updated: grey at half alpha while
		// selected, transparent after.
		Scene.Run("set targetfield01 isSelected true", "frame");
		Assert.Equal("RGBA(0.3, 0.3, 0.3, 0.5)", Scene.Get<UIWidget>("BGplate").color.ToString());
		Scene.Run("set targetfield01 isSelected false", "frame");
		Assert.Equal(0f, Scene.Alpha("BGplate"));
	}
}
