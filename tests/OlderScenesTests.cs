/*
 * Tests the older datetime and sandbox scenes. dayCounter launches datetime as a device that
 * already held a term count, then runs initialize and restarts, so later steps start from a total
 * of 299 days and one day left in the term. Counters are string prefs, and the message shows 30
 * minus the term days: no term gives 30, 10 gives 20, 4 gives 26. The sandbox tests reach the
 * count-down timer, OnGUI buttons, tweens, NGUI widgets and pref labels through the same Scene
 * helpers.
 */
using UnityEngine;
using Xunit;

public class OlderScenesTests
{
	// the day counter, used before (its counters saved), then set to its test values
	static void dayCounter()
	{
		Scene.Launch("datetime", device: () => PlayerPrefs.SetString("ctermdays", "10"));
		Assert.Equal("ごほうび獲得まであと20日です！", Scene.Text("Message"));
		Scene.Run("tap DateTimeHandler initialize", "restart");
	}

	[Fact]
	public void DayCounterSettersAndMessage()
	{
		dayCounter();
		Assert.Equal("ごほうび獲得まであと1日です！", Scene.Text("Message"));
		Assert.Equal("299", Scene.Get<UIInput>("TDays").value);

		Scene.Run("set TDays value 12", "tap DateTimeHandler setTotalDays", "set CTDays value 4", "tap DateTimeHandler setCTdays",
			"set SLimit value 2", "tap DateTimeHandler setSkipLimit", "set PvCtdDay value 09", "tap DateTimeHandler setpvday", "frame",
			"tap DateTimeHandler getnow");
		// pvday keeps its leading zero, "09", because the input text is stored as a string.
		Assert.Equal("12 4 2 09", string.Join(" ", PlayerPrefs.GetString("totaldays"), PlayerPrefs.GetString("ctermdays"),
			PlayerPrefs.GetString("skiplimit"), PlayerPrefs.GetString("pvcday")));
		Assert.Equal("ごほうび獲得まであと26日です！", Scene.Text("Message"));
		Assert.NotEqual("", Scene.Text("Now"));
	}

	[Fact]
	public void DayCounterWithNoOrAnEmptyTermCountsFromNone()
	{
		Scene.Launch("datetime");
		Assert.Equal("ごほうび獲得まであと30日です！", Scene.Text("Message"));

		// An empty CTDays counts as no term days, so finishCount takes the term to "1" and the
		// total from 299 to 300.
		Scene.Run("tap DateTimeHandler initialize", "set CTDays value", "tap DateTimeHandler setCTdays", "frame", "tap DateTimeHandler finishCount");
		Assert.Equal("1", PlayerPrefs.GetString("ctermdays"));
		Assert.Equal("300", PlayerPrefs.GetString("totaldays"));
	}

	[Fact]
	public void FinishCountCountsUpInTheTerm()
	{
		dayCounter();
		// From a term of 5, one finishCount shows 6 in the input and raises the total to 300.
		Scene.Run("set CTDays value 5", "tap DateTimeHandler setCTdays", "frame", "tap DateTimeHandler finishCount");
		Assert.Equal("300", PlayerPrefs.GetString("totaldays"));
		Assert.Equal("6", Scene.Get<UIInput>("CTDays").value);
	}

	[Fact]
	public void TermClosesAndOpensThePrizePaneByTheItemsHeld()
	{
		dayCounter();
		Assert.Equal("RGBA(0, 1, 0, 1)", Scene.Get<UIWidget>("GB2pane").color.ToString());
		Assert.Equal("RGBA(1, 1, 1, 1)", Scene.Get<UIWidget>("GB3pane").color.ToString());
		// finishCount on the term's last day resets the term to "0" and shows BFWid. After
		// brushGet and a restart, the same end shows FWid instead and leaves BFWid hidden.
		Scene.Run("set BFWid alpha 0", "tap DateTimeHandler finishCount");
		Assert.Equal(1f, Scene.Alpha("BFWid"));
		Assert.Equal("0", PlayerPrefs.GetString("ctermdays"));

		Scene.Run("tap DateTimeHandler initialize", "tap DateTimeHandler brushGet", "restart", "set BFWid alpha 0", "set FWid alpha 0",
			"tap DateTimeHandler finishCount");
		Assert.Equal(1f, Scene.Alpha("FWid"));
		Assert.Equal(0f, Scene.Alpha("BFWid"));
	}

	[Fact]
	public void FullCompletionAndOtherTermEnds()
	{
		dayCounter();
		// At a total of 359, finishCount shows FCWid and the total stays 359.
		Scene.Run("set TDays value 359", "tap DateTimeHandler setTotalDays", "set FCWid alpha 0", "frame", "tap DateTimeHandler finishCount");
		Assert.Equal(1f, Scene.Alpha("FCWid"));
		Assert.Equal("359", PlayerPrefs.GetString("totaldays"));

		// From 99 the total reaches 100 and the term resets to "0", but BFWid stays hidden.
		Scene.Run("set TDays value 99", "tap DateTimeHandler setTotalDays", "set BFWid alpha 0", "frame", "tap DateTimeHandler finishCount");
		Assert.Equal("100", PlayerPrefs.GetString("totaldays"));
		Assert.Equal("0", PlayerPrefs.GetString("ctermdays"));
		Assert.Equal(0f, Scene.Alpha("BFWid"));
	}

	[Fact]
	public void FlossItemsAreColouredInTurn()
	{
		dayCounter();
		Scene.Run("tap DateTimeHandler flossGet");
		Assert.Equal(1, PlayerPrefs.GetInt("GF3"));
		Assert.Equal("RGBA(0, 1, 0, 1)", Scene.Get<UIWidget>("GF3pane").color.ToString());
	}

	[Fact]
	public void CountDownTimer()
	{
		Scene.Launch("sandbox");
		Assert.Equal("01:05", Scene.Text("display"));
		Scene.Run("frame 30");
		Assert.Equal("01:05", Scene.Text("display"));

		// "3l" is not a whole number, so the player prints its usage. Before the pause tap, 30
		// frames left 01:05 unchanged; after it, 31 frames bring the display to 01:03.
		Assert.Contains("frame [N]", Scene.Run("tap CountDownTimer pause", "frame 3l"));
		Scene.Run("frame 31");
		Assert.Equal("01:03", Scene.Text("display"));
		// Run far past zero, the display stops at 00:00 and the timer is paused.
		Scene.Run("frame 2000");
		Assert.Equal("00:00", Scene.Text("display"));
		Assert.True(Scene.Get<CountDownTimer>("CountDownTimer").paused);

		Scene.Run("tap CountDownTimer reset");
		Assert.Equal("01:05", Scene.Text("display"));
	}

	[Fact]
	public void GuiButtonsClickedAndNot()
	{
		Scene.Launch("sandbox");
		string output = Scene.Run("gui");
		Assert.Contains("GUI.Label initial text", output);
		Assert.Contains("GUI.Button image btnTexture", output);
		Assert.Equal("default", Scene.Get<Localnotify>("Localnotify").msg);

		// "gui X Y" clicks at that point. A click at 300,300 sets the Localnotify message to an
		// h:m:s time and leaves FindDateTime's text as it was.
		Scene.Run("gui 300 300");
		Assert.Equal("initial text", Scene.Get<FindDateTime>("FindDateTime").msg);
		Assert.Matches(@"^\d+:\d+:\d+$", Scene.Get<Localnotify>("Localnotify").msg);

		// A non-numeric coordinate prints the usage. Plain "gui" draws without clicking, so only
		// the click at 20,20 prints the button message.
		Assert.Contains("gui [X Y]", Scene.Run("gui 20 twenty"));
		Assert.DoesNotContain("You clicked the button!", Scene.Run("gui"));
		Assert.Contains("You clicked the button!", Scene.Run("gui 20 20"));
		Assert.Equal("07:00", Scene.Get<FindDateTime>("FindDateTime").h + ":" + Scene.Get<FindDateTime>("FindDateTime").m);
	}

	[Fact]
	public void TweensAndNGUITries()
	{
		Scene.Launch("sandbox");
		Assert.Equal(0.7f, GameObject.Find("front").GetComponent<Renderer>().material.color.a);
		Assert.Equal(150.9982f, GameObject.Find("cubepivot").transform.eulerAngles.y);
		Scene.Run("tap iTweening01 OnMouseDown");
		Assert.Equal("(1, 1, 0)", Scene.Position("iTweening01").ToString());

		Assert.Equal(0.5f, Scene.Get<UIProgressBar>("Dots").value);
		Assert.Equal("04", Scene.Get<UIPopupList>("Popup").value);
		Assert.Equal("05", Scene.Get<UIInput>("TextInput").value);
		Scene.Run("tap SpriteResizeTest sizeChange");
		Assert.Equal(100, Scene.Get<UISprite>("myself").width);
	}

	[Fact]
	public void PrefLabelsAndWritePrefs()
	{
		Scene.Launch("sandbox");
		Assert.Equal("連続達成日数　　　5日", Scene.Text("total"));
		Assert.Equal("ごほうびまであと　3日", Scene.Text("cterm"));
		Assert.Equal("私へのごほうびはLet's Set Your Rewards here!です！！   ", Scene.Text("myreward"));

		PlayerPrefs.SetInt("totaldays", 8);
		// After writeprefs and a frame, the label still reads 5 while 8 is stored. Only a launch
		// with 8 already held shows 8.
		Scene.Run("tap PrefFunc writeprefs", "frame");
		Assert.Equal("連続達成日数　　　5日", Scene.Text("total"));

		Scene.Launch("sandbox", device: () => { PlayerPrefs.SetInt("totaldays", 8); PlayerPrefs.SetString("reward", "a trip"); });
		Assert.Equal("連続達成日数　　　8日", Scene.Text("total"));
		Assert.Equal("私へのごほうびはa tripです！！   ", Scene.Text("myreward"));
	}
}
