/*
 * Checks the whale menu scene, build index 1, and its BlueWhaleSelection shop. The tests cover
 * panel switching, timed loads of story and endless scenes, music, reward videos, exit, links,
 * whale pages, skins and coin purchases. "MenuScore" and the "WildModeLevelN" keys written by
 * cleared levels drive the coin text and the level markers. "FootBall" acts as the coin balance
 * that purchases spend. Ad and URL requests are checked as strings recorded in Engine.Calls.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class WhaleMenuTests : World
{
	/// <summary>
	/// NextButtonPress is static and set by a level's next button. When it is true the menu
	/// switches to level selection on the next frame, so it is cleared before every load.
	/// </summary>
	static MainMenu Menu()
	{
		GameGraphics.NextButtonPress = false;
		Load(1);
		return Find<MainMenu>();
	}

	static BlueWhaleSelection Shop()
	{
		Menu();
		return Find<BlueWhaleSelection>();
	}

	/// <summary>
	/// Unlike On in DragonMenuTests, this one takes many objects and returns all their digits.
	/// </summary>
	static string On(params GameObject[] g) => string.Concat(g.Select(x => x.activeSelf ? 1 : 0));

	static string Scene => SceneManager.GetActiveScene().name;

	[Fact]
	public void StartShowsMenuAndUpdateHidesEarnedMarkers()
	{
		PlayerPrefs.SetInt("MenuScore", 12);
		PlayerPrefs.SetInt("WildModeLevel2", 1);
		PlayerPrefs.SetInt("WildModeLevel3", 1);
		GameGraphics.NextButtonPress = false;
		Engine.Load(1);
		var m = Find<MainMenu>();
		var g = new[] { m.Menu, m.Enviormrnt, m.WhaleSelection[2], m.WhaleSelection[0], m.WhaleSelection[1], m.RewardDialog, m.WhaleSelectionButton };
		for (int i = 0; i < 7; i++)
			g[i].SetActive(i > 2);
		Time.timeScale = 0;
		Engine.Frame();
		Assert.Equal("1110000", On(g));
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("Ad ShowBannerAtTop", Engine.Calls);
		// With score 12 and levels 2 and 3 cleared, the first two markers hide and the third
		// stays.
		Assert.Equal("001", On(m.waterLevel.Take(3).ToArray()));
		Assert.Equal("12", m.CoinsAdd.text);
	}

	[Fact]
	public void WhaleSelectionPanels()
	{
		var m = Menu();
		// This requests an interstitial, sets WhaleCounter to 1, and shows Loading for under 3 s
		// before WhaleSelectionButton appears. Back resets the counter to 0.
		m.BlueWhaleOnSelection();
		Engine.Frame();
		Assert.Contains("Ad ShowInterstitial", Engine.Calls);
		Assert.Equal(1, BlueWhaleSelection.WhaleCounter);
		var g = new[] { m.Menu, m.WhaleSelection[0], m.WhaleSelection[1], m.WhaleSelection[2], m.Loading, m.WhaleSelectionButton };
		Assert.Equal("011010", On(g));
		Engine.Run(3);
		Assert.Equal("011001", On(g));
		m.BackBlueWhaleSelection();
		Engine.Frame();
		Assert.Equal("100100", On(g));
		Assert.Equal(0, BlueWhaleSelection.WhaleCounter);
		m.ModeSelectionBlueWhale();
		Engine.Frame();
		Assert.True(m.ModeSelection.activeSelf);
		m.StoryLevelSelectionBlueWhale();
		Engine.Frame();
		Assert.Equal("001", On(m.Enviormrnt, m.ModeSelection, m.LevelSelection));
		m.StoryLevelOnClick1();
		// Setting the flag while the menu is shown switches to LevelSelection on the next frame.
		// The back handler clears it.
		GameGraphics.NextButtonPress = true;
		m.Menu.SetActive(true);
		m.LevelSelection.SetActive(false);
		Engine.Frame();
		Assert.Equal("01", On(m.Menu, m.LevelSelection));
		m.StoryLevelSelectionBlueWhaleBack();
		Engine.Frame();
		Assert.False(GameGraphics.NextButtonPress);
		Assert.Equal("1100", On(m.Enviormrnt, m.ModeSelection, m.LevelSelection, m.PlayStoryOnClick));
	}

	[Fact]
	public void StoryLevelPlaysAfterThreeSeconds()
	{
		var m = Menu();
		m.StoryLevelOnClick4();
		m.OnClickStoryPlay();
		Engine.Frame();
		Assert.True(m.PlayStoryOnClick.activeSelf && m.Loading.activeSelf);
		Assert.Contains("Ad ShowInterstitial", Engine.Calls);
		// Story levels load between 2.9 and 3.1 s after play, and level 10 is build index 11.
		Engine.Run(2.9f);
		Assert.Equal("Menu", Scene);
		Engine.Run(0.2f);
		Assert.Equal("StoryLevel4", Scene);
		m = Menu();
		m.StoryLevelOnClick10();
		m.OnClickStoryPlay();
		Engine.Run(3.1f);
		Assert.Equal(11, Application.loadedLevel);
	}

	[Fact]
	public void EndlessLoadsAfterTwoSeconds()
	{
		var m = Menu();
		m.EndLessOnClick();
		Engine.Frame();
		Assert.True(m.Loading.activeSelf);
		// The endless scene loads between 1.9 and 2.1 s after the click.
		Engine.Run(1.9f);
		Assert.Equal("Menu", Scene);
		Engine.Run(0.2f);
		Assert.Equal("EndLessMode", Scene);
	}

	[Fact]
	public void MusicMutesAndComesBack()
	{
		Load(1);
		var menu = Find<MainMenu>();
		menu.soundClickOn();
		Engine.Frame();
		Assert.Equal(0, menu.Music.volume);
		Assert.True(menu.SoundOff.activeSelf);
		Assert.False(menu.SoundOn.activeSelf);
		menu.soundClickOff();
		Engine.Frame();
		Assert.Equal(1, menu.Music.volume);
		Assert.False(menu.SoundOff.activeSelf);
		Assert.True(menu.SoundOn.activeSelf);
	}

	[Fact]
	public void RewardVideoMissingShowsDialogForTwoSeconds()
	{
		var m = Menu();
		// At "Reward" 4 no video is requested and the dialog shows for about 2 s. At 3 a video is
		// requested, and after 2.1 s the dialog is hidden and MainMenu.adnot is false.
		PlayerPrefs.SetInt("Reward", 4);
		m.RewardVideo();
		Engine.Run(1.9f);
		Assert.True(m.RewardDialog.activeSelf);
		Engine.Run(0.2f);
		Assert.False(m.RewardDialog.activeSelf);
		Assert.DoesNotContain("Ad Rewardedvideo", Engine.Calls);
		PlayerPrefs.SetInt("Reward", 3);
		m.RewardVideo();
		Engine.Frame();
		Assert.Contains("Ad Rewardedvideo", Engine.Calls);
		Assert.True(m.RewardDialog.activeSelf);
		Engine.Run(2.1f);
		Assert.False(m.RewardDialog.activeSelf || MainMenu.adnot);
	}

	[Fact]
	public void ExitAsksThenQuitsOrReturns()
	{
		var m = Menu();
		Engine.Calls.Clear();
		m.ExitOnClick();
		Engine.Frame();
		Assert.Equal("01", On(m.Menu, m.Quit));
		m.ExitOnClickNO();
		Engine.Frame();
		Assert.Equal("10", On(m.Menu, m.Quit));
		m.ExitOnClickYESS();
		// The exact order of ad calls before "Quit" is part of the check.
		Assert.Equal(new[] { "Ad nativeaddsmall", "Ad ShowUnityApplovin", "Ad NativeaSmalldestroy", "Quit" }, Engine.Calls);
	}

	[Fact]
	public void LinksOpenTheirUrls()
	{
		var m = Menu();
		Engine.Calls.Clear();
		m.Rate_us();
		m.Facebook();
		m.Instagram();
		m.Twiter();
		Assert.Equal(4, Engine.Calls.Count);
		// Zip pairs each expected word with the call at the same position, so Rate_us must open
		// the itunes URL, Facebook the facebook one, and so on.
		Assert.All(new[] { "itunes", "facebook", "instagram", "twitter" }.Zip(Engine.Calls), p => Assert.Matches("^OpenURL https://.*" + p.First, p.Second));
	}

	[Fact]
	public void WhalePagesStepAndWrap()
	{
		var s = Shop();
		var g = new[] { s.BlueWhales[0], s.BlueWhales[1], s.LockWhale, s.fishTexture, s.SelectButton, s.WhaleSelectionBack };
		// At first WhaleSelectionBack is hidden. Every later page-1 layout is "100111".
		Assert.Equal("100110", On(g));
		var seq = new Action[] { s.OnClickNext, s.OnClickNext, s.OnClickNext, s.OnClickBack, s.OnClickBack };
		var pages = new[] { 1, 2, 1, 2, 1 };
		// Next and back alternate WhaleCounter between 1 and 2. Page 2 shows the second whale and
		// LockWhale and hides the texture and select button.
		for (int i = 0; i < 5; i++)
		{
			seq[i]();
			Engine.Frame();
			Assert.Equal(pages[i], BlueWhaleSelection.WhaleCounter);
			Assert.Equal(pages[i] == 1 ? "100111" : "011001", On(g));
		}
	}

	[Fact]
	public void SkinsPutTheirMaterialOn()
	{
		var s = Shop();
		var picks = new Action[] { s.FootBall, s.Crocodile, s.Tiger, s.Chiritamas, s.Metal };
		var previews = new Action[] { s.FootBallLock, s.CrocodileLock, s.TigerLock, s.ChiritamasLock, s.MetalLock };
		var mesh = s.FishMesh.GetComponent<Renderer>();
		for (int i = 0; i < 5; i++)
		{
			previews[i]();
			Engine.Frame();
			Assert.Same(s.fishColors[i], mesh.material);
			Assert.Equal(i, BlueWhaleSelection.fishcolorcounter);
			// Puts a 1 at position i, so i = 2 gives "00100": a preview shows only its own buy
			// button.
			Assert.Equal("00000".Remove(i, 1).Insert(i, "1"), On(s.BuyButtons));
			picks[i]();
			Engine.Frame();
			Assert.Same(s.fishColors[i], mesh.material);
			// Picking a skin sets the counter to i + 1 and hides every buy button, and the
			// material stays the same.
			Assert.Equal(i + 1, BlueWhaleSelection.fishcolorcounter);
			Assert.Equal("00000", On(s.BuyButtons));
		}
	}

	[Fact]
	public void BuySkinWithCoins()
	{
		// The tiger skin costs 30, so 35 coins leave 5. "Tigeropan" and the new balance are in
		// PlayerPrefs.txt at once, and the coin text is padded to "005".
		PlayerPrefs.SetInt("FootBall", 35);
		var s = Shop();
		s.TigerLock();
		s.TigerUnlock();
		var saved = File.ReadAllLines(Path.Combine(Engine.DataPath, "PlayerPrefs.txt"));
		Assert.Contains("Tigeropan\t1", saved);
		Assert.Contains("FootBall\t5", saved);
		Engine.Frame();
		Assert.Equal("005", s.CoinsAdd.text);
		Assert.Equal("00", On(s.LockTexture[2], s.BuyButtons[2]));
		// The football skin costs 10, so with 5 coins the refusal dialog shows for about 3.5 s and
		// the balance is unchanged.
		s.FootBallUnlock();
		Engine.Run(3.4f);
		Assert.True(s.RewardDialog.activeSelf);
		Engine.Run(0.2f);
		Assert.False(s.RewardDialog.activeSelf);
		Assert.Equal(5, PlayerPrefs.GetInt("FootBall"));
	}

	[Fact]
	public void CoinsVideoMissingShowsNotice()
	{
		// Below 1000 a character reward video is requested and a notice shows for about 2 s. At
		// 1000 nothing is requested, the notice still shows, and RewardDialog is hidden
		// afterwards.
		PlayerPrefs.SetInt("FootBallReward", 999);
		var s = Shop();
		s.RewardVideoFootBall();
		Engine.Frame();
		Assert.Contains("Ad RewardedvideoChar", Engine.Calls);
		Assert.True(s.NotShowRewardDialog.activeSelf);
		Engine.Run(2.1f);
		Assert.False(s.NotShowRewardDialog.activeSelf);
		PlayerPrefs.SetInt("FootBallReward", 1000);
		Engine.Calls.Clear();
		s.RewardDialog.SetActive(true);
		s.RewardVideoFootBall();
		Engine.Frame();
		Assert.True(s.NotShowRewardDialog.activeSelf);
		Engine.Run(2.1f);
		Assert.False(s.RewardDialog.activeSelf);
		Assert.Empty(Engine.Calls);
	}

	[Fact]
	public void MarkersNeedTheScoreAndTheClearedLevel()
	{
		var m = Menu();
		Assert.Equal("1111111111", On(m.waterLevel));
		Assert.Equal("00", m.CoinsAdd.text);
		for (int n = 2; n <= 10; n++)
			PlayerPrefs.SetInt("WildModeLevel" + n, 1);
		// With all levels cleared, the hidden markers grow with the score: 5 hides one, 10 two, 59
		// nine and 60 all ten.
		var steps = new[] { 4, 5, 9, 10, 59, 60 };
		var shown = new[] { "1111111111", "0111111111", "0111111111", "0011111111", "0000000001", "0000000000" };
		for (int i = 0; i < 6; i++)
		{
			PlayerPrefs.SetInt("MenuScore", steps[i]);
			Engine.Frame();
			Assert.Equal(shown[i], On(m.waterLevel));
		}
		Assert.Equal("60", m.CoinsAdd.text);
	}

	[Fact]
	public void PlayWithNoLevelPickedLoadsNothing()
	{
		var m = Menu();
		// With no story level picked, Loading shows but the scene is still "Menu" after 4 s.
		m.OnClickStoryPlay();
		Engine.Run(4);
		Assert.True(m.Loading.activeSelf);
		Assert.Equal("Menu", Scene);
	}

	[Fact]
	public void EachSkinCostsItsPriceAndStaysBought()
	{
		var s = Shop();
		var buys = new Action[] { s.FootBallUnlock, s.CrocodileUnlock, s.TigerUnlock, s.ChiritamasUnlock, s.MetalUnlock };
		for (int i = 0; i < 5; i++)
		{
			// Skin i costs 10 * (i + 1). One coin short shows the dialog and keeps the lock, and
			// the exact price spends the balance to 0 and unlocks.
			PlayerPrefs.SetInt("FootBall", i * 10 + 9);
			buys[i]();
			Engine.Run(0.1f);
			Assert.True(s.RewardDialog.activeSelf && s.LockTexture[i].activeSelf);
			Engine.Run(3.5f);
			Assert.False(s.RewardDialog.activeSelf);
			PlayerPrefs.SetInt("FootBall", i * 10 + 10);
			buys[i]();
			Engine.Frame();
			Assert.Equal(0, PlayerPrefs.GetInt("FootBall"));
			Assert.False(s.RewardDialog.activeSelf || s.LockTexture[i].activeSelf);
		}
		// After a reload, previews show no lock or buy button, so purchases persist in
		// PlayerPrefs.
		s = Shop();
		var previews = new Action[] { s.FootBallLock, s.CrocodileLock, s.TigerLock, s.ChiritamasLock, s.MetalLock };
		foreach (var p in previews)
		{
			p();
			Engine.Frame();
			Assert.Equal("0000000000", On(s.LockTexture.Concat(s.BuyButtons).ToArray()));
		}
	}
}
