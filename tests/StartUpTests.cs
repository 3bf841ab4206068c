/*
 * Checks what StartUp sets up and saves on the main scene: first-launch defaults in each language,
 * data kept from earlier keys, settings shown and written back on exit, reminder scheduling, speed
 * and direction, and the reset buttons. Each test starts from Scene.Launch, which clears all prefs
 * and the notification and audio records, so the device action is the only earlier data. "restart"
 * is used to check that values hold across a relaunch.
 */
using System;
using System.Linq;
using Assets.SimpleAndroidNotifications;
using DarkTonic.MasterAudio;
using UnityEngine;
using Xunit;

public class StartUpTests
{
	[Fact]
	public void FirstLaunchSetsUpANewDevice()
	{
		Scene.Launch();

		Assert.Equal("Tap the bottom right icon to set your reward.", Scene.Text("myreward"));
		Assert.Equal(3, PlayerPrefs.GetInt("speedmode"));
		Assert.Equal(2, PlayerPrefs.GetInt("skiplim"));
		// The default names come from keys Slot1Name to Slot3Name, in order.
		Assert.Equal(new[] { "Rabbit", "Turtle", "Bear" }, new[] { 1, 2, 3 }.Select(i => PlayerPrefs.GetString("Slot" + i + "Name")));
		Assert.Equal("07:00 22:00", Scene.Get<UIInput>("MHour2").value + ":" + Scene.Get<UIInput>("MMinute2").value + " "
			+ Scene.Get<UIInput>("NHour2").value + ":" + Scene.Get<UIInput>("NMinute2").value);
		Animator teeth = Scene.Get<Animator>("teeth_Animate11");
		Assert.Equal("aniconslow", teeth.runtimeAnimatorController.name);
		Assert.Equal(3, teeth.GetInteger("Skipmode"));
		Assert.Equal("English", Localization.language);
		Assert.True(GameObject.Find("SpeedFlagEPivot").activeSelf);
		Assert.Null(GameObject.Find("SpeedFlagPivot"));
	}

	[Fact]
	public void JapaneseDeviceGetsJapaneseDefaultsAndPivots()
	{
		Scene.Launch(japanese: true);

		Assert.Equal("右下のボタンで設定メニューに入り、ごほうびを設定できます。", PlayerPrefs.GetString("reward"));
		Assert.Equal("うさぎ", PlayerPrefs.GetString("Slot1Name"));
		Assert.Equal("Japanese", Localization.language);
		Assert.NotNull(GameObject.Find("slot1descJ"));
		Assert.Null(GameObject.Find("slot1descE"));
		Assert.Equal("通常", Scene.Get<UIPopupList>("toggleSpeed").value);
	}

	[Fact]
	public void HC2UserKeepsData()
	{
		// startrecHC201 and totaldays2 stand for earlier data. totaldays is filled from totaldays2
		// and the reward is kept, and the GotMaple and startrecHC301 keys are added.
		Scene.Launch(device: () => { PlayerPrefs.SetInt("startrecHC201", 1); PlayerPrefs.SetInt("totaldays2", 42); PlayerPrefs.SetString("reward", "cake"); });

		Assert.Equal(42, PlayerPrefs.GetInt("totaldays"));
		Assert.Equal("cake", Scene.Text("myreward"));
		Assert.True(PlayerPrefs.HasKey("GotMaple") && PlayerPrefs.HasKey("startrecHC301"));
	}

	[Fact]
	public void RelaunchChangesNothing()
	{
		Scene.Launch();
		PlayerPrefs.SetInt("totaldays", 9);
		PlayerPrefs.SetString("reward", "cake");

		Scene.Run("restart");

		Assert.Equal(9, PlayerPrefs.GetInt("totaldays"));
		Assert.Equal("cake", Scene.Text("myreward"));
	}

	[Fact]
	public void SettingsAreShownAndSaved()
	{
		Scene.Launch();
		Scene.Run("tap StartUp EnterSetting");
		Assert.Equal("2", Scene.Text("skiplimitlabel"));
		Assert.Equal("BeHappy", Scene.Get<UIPopupList>("BGMselect").value);
		Assert.True(Scene.Get<UIToggle>("toggleVoice").value);

		// MHour2 is stored as hour1 and NMinute2 as min2. The BGM name keeps its leading spaces,
		// and turning floss off sets Skipmode to 2.
		Scene.Run("set MHour2 value 06", "set NMinute2 value 45", "tap StartUp TimesetExit", "set BGMselect value   Lounge",
			"set toggleBGM value false", "set toggleFloss value false", "tap StartUp Exiting");

		Assert.Equal("06", PlayerPrefs.GetString("hour1"));
		Assert.Equal("45", PlayerPrefs.GetString("min2"));
		Assert.Equal("  Lounge", PlayerPrefs.GetString("bgmsong"));
		Assert.Equal(0, PlayerPrefs.GetInt("bgmsw"));
		Assert.Equal(2, Scene.Get<Animator>("teeth_Animate11").GetInteger("Skipmode"));
		Scene.Run("tap StartUp TopMenuRefresh");
		// After the refresh the FlossHide cover is shown and WashHide is not.
		Assert.Equal(1f, Scene.Alpha("FlossHide"));
		Assert.Equal(0f, Scene.Alpha("WashHide"));
	}

	[Fact]
	public void SongIsKeptWhenOnlyTheVoiceChanges()
	{
		Scene.Launch();
		// Turning only the voice off keeps bgmsong, so StartBGM plays just its loop.
		Scene.Run("tap StartUp EnterSetting", "set toggleVoice value false", "tap StartUp Exiting", "frame", "tap MyMasterAudioController StartBGM");
		Assert.Equal("BeHappy", PlayerPrefs.GetString("bgmsong"));
		Assert.Equal(new[] { "BeHappyLoopwav" }, MasterAudio.playing);
	}

	[Fact]
	public void SkipmodeFollowsFlossAndRinse()
	{
		Scene.Launch();
		// Skipmode adds 2 for wash and 1 for floss: both on gives 3, wash off gives 1, both off
		// gives 0, and floss off alone gives 2.
		Scene.Run("tap StartUp EnterSetting", "set toggleWash value false", "tap StartUp Exiting");
		Assert.Equal(1, Scene.Get<Animator>("teeth_Animate11").GetInteger("Skipmode"));
		Scene.Run("set toggleFloss value false", "tap StartUp Exiting");
		Assert.Equal(0, Scene.Get<Animator>("teeth_Animate11").GetInteger("Skipmode"));
	}

	[Fact]
	public void TransitionMovesMenuAndSettingPage()
	{
		Scene.Launch();
		Scene.Run("tap StartUp Transition");
		Assert.Equal(560f, Scene.Position("SettingPage").x);
		Assert.Equal(0f, Scene.Position("MenuPivot").x);
	}

	[Fact]
	public void RemindersAreScheduledAtTheSavedTimesAndCancelled()
	{
		Scene.Launch();
		DateTime now = DateTime.Now;
		Scene.Run("tap StartUp EnterSetting", "set toggleNotify value true", "tap StartUp Exiting");

		// now is read before the tap, so both reminders, at 07:00 and 22:00, must fall within a
		// day of it. After the restart the count is still 2, so none are duplicated. Turning
		// reminders off empties the list.
		Assert.Equal(new[] { "07:00", "22:00" }, NotificationManager.scheduled.Select(n => n.time.ToString("HH:mm")));
		Assert.All(NotificationManager.scheduled, n => Assert.InRange(n.time, now, now.AddDays(1)));
		Assert.Equal("Open the app and brush your teeth!", NotificationManager.scheduled[0].message);

		Scene.Run("restart");
		Assert.Equal(2, NotificationManager.scheduled.Count);

		Scene.Run("set toggleNotify value false", "tap StartUp Exiting");
		Assert.Empty(NotificationManager.scheduled);
	}

	[Fact]
	public void ReminderWithATimeThatIsNotANumberIsLeftOut()
	{
		Scene.Launch(japanese: true);
		// A night hour of "--" is not a number. That reminder is left out with a printed notice,
		// and only the morning one is scheduled, with the Japanese text.
		Scene.Run("tap StartUp EnterSetting", "set nhlabel text --", "set toggleNotify value true");
		string output = Scene.Run("tap StartUp Exiting");

		Assert.Contains("Notification not set: --:00 is not a time.", output);
		Assert.Equal("07:00", Assert.Single(NotificationManager.scheduled).time.ToString("HH:mm"));
		Assert.Equal("アプリを開いて歯を磨きましょう！", NotificationManager.scheduled[0].message);
	}

	[Fact]
	public void SpeedAndDirectionAreSavedAndRecalled()
	{
		Scene.Launch();
		Scene.Run("set toggleSpeedE value Slow", "tap StartUp speedSet", "set toggleDirectionE value Hori", "tap StartUp speedSetD");

		// Slow with horizontal is mode 8 and uses aniconHslowest, and both choices are recalled
		// after the restart.
		Assert.Equal(8, PlayerPrefs.GetInt("speedmode"));
		Assert.Equal("aniconHslowest", Scene.Get<Animator>("teeth_Animate11").runtimeAnimatorController.name);

		Scene.Run("restart");
		Assert.Equal("Slow", Scene.Get<UIPopupList>("toggleSpeedE").value);
		Assert.Equal("Hori", Scene.Get<UIPopupList>("toggleDirectionE").value);
		Assert.Equal("aniconHslowest", Scene.Get<Animator>("teeth_Animate11").runtimeAnimatorController.name);
	}

	[Fact]
	public void SpeedInJapaneseWords()
	{
		Scene.Launch(japanese: true);
		Scene.Run("set toggleSpeed value 最速", "tap StartUp speedSet");
		// The Japanese fastest choice is mode 1, and switching to horizontal makes it 4.
		Assert.Equal(1, PlayerPrefs.GetInt("speedmode"));
		Scene.Run("set toggleDirection value よこ", "tap StartUp speedSetD");
		Assert.Equal(4, PlayerPrefs.GetInt("speedmode"));
		Assert.Equal("aniconHfastest", Scene.Get<Animator>("teeth_Animate11").runtimeAnimatorController.name);
		Scene.Run("tap StartUp EnterSetting");
		Assert.Equal("最速", Scene.Get<UIPopupList>("toggleSpeed").value);
	}

	[Fact]
	public void ResetAndDataButtons()
	{
		Scene.Launch();
		// SetNewData writes sample counters: 5 days and 35 points.
		Scene.Run("tap StartUp SetNewData");
		Assert.Equal(5, PlayerPrefs.GetInt("totaldays"));
		Assert.Equal(35, PlayerPrefs.GetInt("totalpoints"));

		Scene.Run("tap StartUp AllReset");
		Assert.False(PlayerPrefs.HasKey("startrecHC301"));

		Scene.Run("tap StartUp SetNewData", "tap PlayerPrefsInit ResetPref");
		// HasKey is needed because GetInt also gives 0 for a missing key. ResetPref removes
		// totaldays but leaves StepPhase stored as 0.
		Assert.False(PlayerPrefs.HasKey("totaldays"));
		Assert.Equal(0, PlayerPrefs.GetInt("StepPhase"));
		Assert.True(PlayerPrefs.HasKey("StepPhase"));
	}
}
