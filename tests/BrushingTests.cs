/*
 * Tests of the brushing scene that drive it with player command lines through Scene.Run and with
 * named steps through Scene.Events, then assert on the state the stubs keep: PlayerPrefs values,
 * MasterAudio bus mutes and the played list, and the fields of widgets, renderers, animators and
 * particle systems. The session helper runs one full brushing on a new day, so the day counter,
 * points, medals and monthly items can be checked for a given count of earlier days. PlayerPrefs
 * is static, so values written in one step stay visible to later steps in the same test.
 */
using System;
using DarkTonic.MasterAudio;
using UnityEngine;
using Xunit;

public class BrushingTests
{
	// a session on a new day, with this many days counted before it
	static void session(int daysBefore)
	{
		// The earlier day count comes first, so the finish adds one to it. For example, 29 becomes
		// the 30th day.
		PlayerPrefs.SetInt("totaldays", daysBefore);
		// Yesterday's date marks this session as falling on a new day, so the day counter
		// advances.
		PlayerPrefs.SetString("BrushDTstring", DateTime.Now.AddDays(-1).ToString());
		Scene.Run("tap EventMaster AnimInit", "tap EventMaster StartFromLeftTop");
		Scene.Events("startready", "LTE7", "gargle5", "ended", "hold");
	}

	static bool shown(string name)
	{
		// GameObject.Find matches only active objects, so a name that is inactive or missing
		// throws here instead of returning false.
		return GameObject.Find(name).GetComponent<Renderer>().enabled;
	}

	[Fact]
	public void BrushingSessionFollowsTheAnimationAndCountsTheDayOnce()
	{
		Scene.Launch();
		Scene.Run("tap EventMaster AnimInit", "tap EventMaster StartFromLeftTop");
		// Indexing the dictionary also requires that the bus was touched at least once, or a
		// KeyNotFoundException fails the test.
		Assert.False(MasterAudio.busMuted["Voices"]);
		Assert.True(Scene.Get<Animator>("teeth_Animate11").GetBool("Pause") == false);

		Scene.Events("startready", "LTE7");
		// The string is compared instead of floats. Vector3 prints up to four decimals in the
		// invariant culture, so -26.75 appears exactly.
		Assert.Equal("(-5, -26.75, 0)", GameObject.Find("ModelRoot").transform.eulerAngles.ToString());
		Assert.Equal("Top left, outer surfaces", Scene.Text("Bstatus"));
		Scene.Events("LTE2");
		Assert.Equal(0.056f, Scene.Get<UIProgressBar>("progress").value);

		Scene.Events("gargle5");
		Scene.Run("frame 5");
		Scene.Events("ended", "hold");
		// A first counted day takes totaldays from 0 to 1 and earns 7 points.
		Assert.Equal(1, PlayerPrefs.GetInt("totaldays"));
		Assert.Equal(7, PlayerPrefs.GetInt("totalpoints"));
		Assert.Equal("You've reached a total of 1day(s)!", Scene.Text("FinishedMs2"));
		Assert.Equal(560f, Scene.Position("brusvew").x);
		Assert.False(Scene.Get<ParticleSystem>("PaperFrakes").isPlaying);
		Assert.True(Scene.Get<Animator>("teeth_Animate11").GetBool("Pause"));
	}

	[Fact]
	public void JapaneseSessionWithVoiceOff()
	{
		Scene.Launch(japanese: true);
		// Set after launch but before the first frame and the start tap, so the setting is already
		// in place when the session begins.
		PlayerPrefs.SetInt("voicesw", 0);
		Scene.Run("frame", "tap EventMaster StartFromLeftTop");
		Assert.True(MasterAudio.busMuted["Voices"] && MasterAudio.busMuted["CountDown"]);

		Scene.Events("LTE7");
		Assert.Equal("左上外側", Scene.Text("Bstatus"));
		Scene.Events("gargle5");
		Assert.Equal("通算1日達成しました！", Scene.Text("FinishedMs2"));
	}

	[Fact]
	public void PauseToggleMutesAndStopsParticles()
	{
		Scene.Launch();
		Scene.Run("tap EventMaster StartFromLeftTop", "frame", "tap EventMaster animPauseToggle");
		Assert.True(MasterAudio.busMuted["BGM"] && MasterAudio.busMuted["Voices"]);
		Assert.False(Scene.Get<ParticleSystem>("pixy1").isPlaying);
		Assert.True(Scene.Get<Animator>("teeth_Animate11").inPlayback);

		// A second toggle undoes the first: both buses are unmuted and the particles play again.
		Scene.Run("tap EventMaster animPauseToggle");
		Assert.False(MasterAudio.busMuted["BGM"] || MasterAudio.busMuted["Voices"]);
		Assert.True(Scene.Get<ParticleSystem>("pixy1").isPlaying);
	}

	[Fact]
	public void RinsePauseAndCountdown()
	{
		Scene.Launch();
		Scene.Events("g3pause");
		Assert.Equal(1f, Scene.Alpha("g3pauseMsgE"));
		Assert.Equal(0f, Scene.Alpha("g3pauseMsg"));
		Assert.Equal("Rinse to kill germs for 20 seconds.", Scene.Text("Bstatus"));
		Assert.True(MasterAudio.busMuted["BGM"]);

		Scene.Run("tap EventMaster g3start");
		Assert.Equal(0f, Scene.Alpha("g3pauseMsgE"));
		Assert.False(MasterAudio.busMuted["BGM"]);

		Scene.Events("gargle3", "g3-01");
		// Nine frames advance the clock by 0.3 s. The fill is checked against a range rather than
		// an exact float.
		Scene.Run("frame 9");
		Assert.Equal("cd_01", Scene.Get<UISprite>("cdsprite").spriteName);
		Assert.Equal(0.55f, Scene.Alpha("circleBase"));
		Assert.InRange(Scene.Get<UISprite>("circle").fillAmount, 0.01f, 0.02f);
		Scene.Events("g3-20");
		Assert.Equal("cd_20", Scene.Get<UISprite>("cdsprite").spriteName);

		Scene.Events("gargle4");
		Assert.Equal("transparent", Scene.Get<UISprite>("cdsprite").spriteName);
		Assert.Equal("Gargle for 5 seconds.", Scene.Text("Bstatus"));
		Assert.Contains("realCD5", MasterAudio.playing);
		Scene.Events("g4-1", "g4-5");
		Assert.Equal("cd_05", Scene.Get<UISprite>("cdsprite").spriteName);
	}

	/// <summary>
	/// The first row is the 10th day, which gets the ten-day message, 17 points and no medal (alpha
	/// 0). Each milestone row gets 27 points and the medal at alpha 1.
	/// </summary>
	[Theory]
	[InlineData(9, "You've recorded another 10days!", 17, 0f)]
	[InlineData(29, "Congrats 30days! You got a", 27, 1f)]
	[InlineData(59, "You got 20bonus points and a", 27, 1f)]
	[InlineData(179, "Congrats 180days! You got a", 27, 1f)]
	[InlineData(359, "Congrats 360days! You got a", 27, 1f)]
	public void MilestoneDaysGiveTheirMessageAndBonus(int daysBefore, string message, int points, float medal)
	{
		Scene.Launch();
		session(daysBefore);

		Assert.Equal(message, Scene.Text("FinishedMs2"));
		Assert.Equal(points, PlayerPrefs.GetInt("totalpoints"));
		Assert.Equal(medal, Scene.Alpha("PrizeMedal"));
		Assert.True(Scene.Get<ParticleSystem>("PaperFrakes").isPlaying);
	}

	[Fact]
	public void ThirtiethDayGivesSilverAndTheMonthsItem()
	{
		// Indexed by month minus one, so January maps to GotNewyear and December to GotXmas.
		string[] items = { "GotNewyear", "GotVallentine", "GotHina", "GotCherry", "GotLeaves", "GotRain",
			"GotSummer", "GotBeach", "GotGrape", "GotHalloween", "GotMaple", "GotXmas" };
		Scene.Launch();
		session(29);

		Assert.Equal(1, PlayerPrefs.GetInt("GotSilver"));
		Assert.Equal(0, PlayerPrefs.GetInt("GotGold"));
		// Only the item for the month the test runs in is granted, so the expected values follow
		// the machine clock.
		for (int m = 0; m < 12; m++)
			Assert.Equal(m == DateTime.Now.Month - 1 ? 1 : 0, PlayerPrefs.GetInt(items[m]));

		// The helper writes yesterday's date again, so this second session is also a new day, here
		// the 180th.
		session(179);
		Assert.Equal(1, PlayerPrefs.GetInt("GotGold"));
	}

	[Fact]
	public void DiamondIsGrantedOnce()
	{
		Scene.Launch();
		session(359);
		Assert.Equal(1, PlayerPrefs.GetInt("GotDiamond"));

		// Day 370 is not a milestone, so the ordinary ten-day message is shown.
		session(369);
		Assert.Equal("You've recorded another 10days!", Scene.Text("FinishedMs2"));
	}

	[Fact]
	public void SecondBrushingOfTheDayAddsPointsOnly()
	{
		Scene.Launch();
		// The second run leaves the stored date at today, so totaldays stays at 10 while points go
		// from 17 to 24 (17 + 7).
		session(9);
		Scene.Run("tap EventMaster AnimInit");
		Scene.Events("startready", "LTE7", "gargle5", "ended", "hold");

		Assert.Equal(10, PlayerPrefs.GetInt("totaldays"));
		Assert.Equal(24, PlayerPrefs.GetInt("totalpoints"));
		Assert.Equal("You added more points", Scene.Text("FinishedMs2"));
		Assert.Equal(0f, Scene.Alpha("PrizeMedal"));
		Assert.False(Scene.Get<ParticleSystem>("PaperFrakes").isPlaying);
	}

	[Fact]
	public void ModelPartsFollowTheState()
	{
		Scene.Launch();
		Scene.Events("startready");
		Assert.True(shown("topteeth") && shown("brush"));
		Assert.False(shown("bottomteeth") || shown("floss") || shown("diaBrush"));

		Scene.Events("fRBE7");
		Assert.True(shown("bottomteeth") && !shown("topteeth"));
		Scene.Events("LTF6");
		Assert.True(shown("floss") && !shown("brush"));
		Scene.Events("gargle");
		Assert.True(shown("gargleback") && !shown("floss"));
		Scene.Events("g3pause", "gargle3");
		Assert.Equal(0.2f, GameObject.Find("garglesmoke").GetComponent<Renderer>().material.color.a);
		Scene.Events("ended");
		Assert.True(shown("topteeth") && shown("bottomteeth") && !shown("gargleback"));
	}

	[Fact]
	public void DiamondBrushPartsByLookAndSpeed()
	{
		Scene.Launch();
		// The looks are read only when getCurrentLook is tapped, so the prefs must be set before
		// that tap.
		PlayerPrefs.SetInt("brushLook", 11);
		PlayerPrefs.SetInt("flossLook", 11);
		Scene.Run("tap ModelVisibility getCurrentLook");
		Scene.Events("startready");
		Assert.True(shown("diaBrush") && !shown("diaBrushHL") && shown("diaFloss"));

		PlayerPrefs.SetInt("speedmode", 6);
		Scene.Run("tap ModelVisibility getCurrentLook", "frame");
		Assert.True(shown("diaBrushHL") && !shown("diaBrush"));
	}

	[Fact]
	public void LooksAreSavedAndAppliedAtTheNextLaunch()
	{
		Scene.Launch();
		// Reads the name of the main texture on the object's renderer material. A missing texture
		// would throw here.
		Func<string, string> texture = name => GameObject.Find(name).GetComponent<Renderer>().material.mainTexture.name;
		Controller01 cont = Scene.Get<Controller01>("EventMaster");
		Scene.Run("tap LookSetting brush2newyear", "tap LookSetting floss2xmas", "tap LookSetting saveLookPrefs");
		Assert.Equal("newyearMat", texture("brushGrip"));
		Assert.Equal("FxmasMat", texture("flossGrip"));
		// Assert.Same checks identity: the controller's pixy1 field must now refer to the chosen
		// look's particle system.
		Assert.Same(Scene.Get<ParticleSystem>("newyearPtcl"), cont.pixy1);
		Assert.Equal(3, PlayerPrefs.GetInt("BPtcl"));
		Assert.Equal(9, PlayerPrefs.GetInt("flossLook"));

		PlayerPrefs.SetInt("speedmode", 5);
		// "restart" reloads the scene through Load while PlayerPrefs keeps its values, so the
		// saved looks must be applied again from storage.
		Scene.Run("restart", "tap LookSetting lookSetJustify");
		// Fetched again because Load builds new objects, so the earlier reference belongs to the
		// previous load.
		cont = Scene.Get<Controller01>("EventMaster");
		Assert.Equal("TPnewyearMat", texture("brushGrip"));
		Assert.True(Scene.Get<UIToggle>("Bnewyear").value && Scene.Get<UIToggle>("Fxmas").value);
		Assert.False(Scene.Get<UIToggle>("Bdefault").value);
		Assert.Same(Scene.Get<ParticleSystem>("newyearPtcl"), cont.pixy1);
		Assert.Same(Scene.Get<ParticleSystem>("FxmasPtcl"), cont.pixy2);
	}

	[Fact]
	public void FlossingEndSkipsOnParticlesRewindAndPanel()
	{
		Scene.Launch();
		Scene.Events("LBF6");
		Assert.Equal(560f, Scene.Position("brusvew").x);

		Scene.Run("tap EventMaster StartParticle");
		Assert.True(Scene.Get<ParticleSystem>("pixy1").isPlaying);
		Scene.Run("tap EventMaster AnimInit", "frame", "tap EventMaster PixyToggle");
		Assert.False(Scene.Get<ParticleSystem>("pixy1").isPlaying);

		Scene.Run("tap RewindAnim off2Fadein");
		Assert.Equal(1f, Scene.Alpha("rewindButton"));
		Assert.Equal(0f, Scene.Alpha("rewindCover"));
		// The set command converts "0.5" to a float and writes the widget's alpha property before
		// the fade-out.
		Scene.Run("set rewindCover alpha 0.5", "tap RewindAnim on2Fadeout");
		Assert.Equal(0f, Scene.Alpha("rewindCover"));

		Scene.Run("tap PanelDissmissing EraseMe");
		Assert.False(Scene.Get<UIButton>("Mybutton").isEnabled);
	}

	[Fact]
	public void HandAnimationRunsOverTimeBothWays()
	{
		Scene.Launch();
		// Eight frames are 8/30 s of clock time.
		Scene.Run("frame 8");
		Assert.Equal("ha1", Scene.Get<UISprite>("handanim").spriteName);
		// The set command turns "false" into a bool for the direction member. Afterwards, two more
		// steps of eight frames are needed to get back to ha0.
		Scene.Run("set HandAnim direction false", "frame 8");
		Assert.Equal("ha1", Scene.Get<UISprite>("handanim").spriteName);
		Scene.Run("frame 8");
		Assert.Equal("ha0", Scene.Get<UISprite>("handanim").spriteName);
	}

	[Fact]
	public void HandIsHiddenAtTheStartWhileItsFramesGoOn()
	{
		Scene.Launch();
		Scene.Events("NAstart");
		Scene.Run("frame 8");
		Assert.Equal(0f, Scene.Get<UISprite>("handanim").alpha);
		Assert.Equal("ha1", Scene.Get<UISprite>("handanim").spriteName);
	}

	[Fact]
	public void BackgroundMusicBySettings()
	{
		Scene.Launch();
		Scene.Run("tap MyMasterAudioController StartBGM");
		Assert.Equal(new[] { "BeHappyLoopwav" }, MasterAudio.playing);

		// The stored name has leading spaces, yet the played clip below is named without them.
		PlayerPrefs.SetString("bgmsong", "       Soul");
		Scene.Run("frame", "tap MyMasterAudioController StartBGM");
		Assert.Equal("SoulLoopwav", MasterAudio.playing[1]);

		PlayerPrefs.SetInt("bgmsw", 0);
		Scene.Run("frame", "tap MyMasterAudioController StartBGM");
		// With bgmsw at 0, StartBGM adds nothing, so the list still holds the two earlier plays.
		Assert.Equal(2, MasterAudio.playing.Count);
	}
}
