/*
 * The tests build scene objects through Make, which records each one so that Dispose can destroy
 * it after the test, close every window still open and clear the open-window list. Time moves only
 * when a test calls EngineLoop.Step or Run, so timed and per-frame behaviour is checked by
 * stepping frames and then reading fields or text. Some tests change shared static state (audio
 * volumes, the store instance, saved level data), and only some of them set it back at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DarkTonic.MasterAudio;
using GameDataEditor;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using VascoGames.Common;
using VascoGames.Rateme;
using Xunit;

// The scripts share static state, as they do in the game, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests : IDisposable
{
	/// <summary>
	/// Holds each object spawned through Make so that Dispose can destroy it; objects made with new
	/// GameObject or with EngineLoop.Spawn directly are not listed and go only when a listed parent
	/// is destroyed.
	/// </summary>
	List<GameObject> made = new List<GameObject>();

	/// <summary>
	/// Spawn runs setup while the object is inactive, so the fields set there are in place before
	/// the script's Awake runs.
	/// </summary>
	T Make<T>(string name, Action<T> setup = null) where T : Component
	{
		T c = EngineLoop.Spawn(name, setup);
		made.Add(c.gameObject);
		return c;
	}
	public void Dispose()
	{
		// Destroy also destroys children and marks their components destroyed, so the next
		// EngineLoop.Step drops those behaviours from its list.
		made.ForEach(UnityEngine.Object.Destroy);
		// The loop ends once CloseLastWindow returns false, which happens when no window is left
		// open.
		while (GameWindowInterface.CloseLastWindow()) { }
		GameWindowInterface.openList.Clear();
	}

	[Fact]
	public void OpeningASecondWindowClosesTheFirstAndCloseLastWindowClosesIt()
	{
		GameWindowInterface shop = GameWindowInterface.OpenWindow(GameWindow.Shop);
		GameWindowInterface daily = GameWindowInterface.OpenWindow(GameWindow.DailyBonus);
		Assert.IsType<Shop>(shop);
		Assert.False(shop.gameObject.activeSelf);
		Assert.True(daily.isActivate);
		// openList is compared as a sequence, so the first window must have left it, not just gone
		// inactive.
		Assert.Equal(new[] { daily }, GameWindowInterface.openList);
		Assert.Equal(GameWindow.DailyBonus, GameWindowInterface.nowWindow);
		Assert.True(GameWindowInterface.CloseLastWindow());
		Assert.False(daily.gameObject.activeSelf);
		Assert.Empty(GameWindowInterface.openList);
		Assert.False(GameWindowInterface.CloseLastWindow());
		Assert.Equal(GameWindow.None, GameWindowInterface.nowWindow);
	}

	[Fact]
	public void ReopeningTheCurrentWindowLeavesItOpenOnceWithItsOldPredecessor()
	{
		GameWindowInterface.OpenWindow(GameWindow.Setting);
		GameWindowInterface setting = GameWindowInterface.OpenWindow(GameWindow.Setting);
		Assert.True(setting.gameObject.activeSelf);
		Assert.Equal(new[] { setting }, GameWindowInterface.openList);
		// Opening Setting again while it is current keeps the predecessor from the first open,
		// when no window was open.
		Assert.Equal(GameWindow.None, setting.lastWindow);
	}

	[Fact]
	public void ClosingTheOthersSkipsWindowsDestroyedByASceneLoad()
	{
		bool staleClosed = false;
		GameWindowInterface shop = GameWindowInterface.OpenWindow(GameWindow.Shop);
		GameWindowInterface setting = GameWindowInterface.GetWindow(GameWindow.Setting);
		setting.OpenWindow();
		shop.CloseEvent = setting.CloseEvent = () => staleClosed = true;
		UnityEngine.Object.Destroy(shop.gameObject);
		UnityEngine.Object.Destroy(setting.gameObject);
		// Registers a fresh Setting window in place of the destroyed one, as a reloaded scene
		// would.
		GameWindowInterface.RegiseWindow(GameWindow.Setting, Make<GameWindowInterface>("NewSetting"));
		GameWindowInterface.OpenWindow(GameWindow.DailyBonus, true);
		// Opening DailyBonus with true must not run the CloseEvent of either destroyed window.
		Assert.False(staleClosed);
	}

	[Fact]
	public void TestWindowButtonsOpenWindowsStoreTheGarageCarAndCloseShopAndHelp()
	{
		Make<Garage>("Garage", g => g.nowIndex = 2);
		TestWindow menu = Make<TestWindow>("Menu");
		GameObject button = new GameObject("ShopButton");
		menu.OpenShop(button);
		Assert.False(button.activeSelf);
		menu.OpenLevelWindow();
		Assert.IsType<LevelSelect>(GameWindowInterface.openList[^1]);
		// The Garage index 2 set above is expected to be saved as "car3".
		Assert.Equal("car3", Main.Sington().GetUserData().nowcar);
		menu.OpenShop(button);
		menu.OpenGarage();
		Assert.False(GameWindowInterface.GetWindow(GameWindow.Shop).isActivate);
		Assert.False(GameWindowInterface.GetWindow(GameWindow.Help).isActivate);
	}

	[Fact]
	public void ClickingAGroupMemberLightsItDimsTheOthersAndRunsClickEvent()
	{
		Sprite on = new Sprite { size = new Vector2(120, 60) }, off = new Sprite();
		int clicks = 0;
		ChangeImage[] tabs = new ChangeImage[3];
		for (int i = 0; i < 3; i++)
		{
			string n = "tab" + i;
			tabs[i] = Make<ChangeImage>(n, c =>
			{
				c.TypeName = "Tabs"; c.ImageName = n; c.isImageChange = true; c.ActivateImage = on; c.NoActivateImage = off;
				c.ClickEvent.AddListener(() => clicks++);
			});
		}
		// Each click runs the Button's onClick, so after two clicks only tab1 should be lit and
		// each click counts once.
		tabs[0].GetComponent<Button>().onClick.Invoke();
		tabs[1].GetComponent<Button>().onClick.Invoke();
		Assert.Equal(new[] { false, true, false }, Array.ConvertAll(tabs, t => t.isActivate));
		Assert.Same(off, tabs[0]._image.sprite);
		Assert.Same(on, tabs[1]._image.sprite);
		// 120 is the x of the on sprite's size, so the lit tab is expected to take its sprite's
		// native size.
		Assert.Equal(120, tabs[1].GetComponent<RectTransform>().sizeDelta.x);
		Assert.Equal(2, clicks);
	}

	[Fact]
	public void AnUnknownGroupIsReportedAsAnError()
	{
		StringWriter log = new StringWriter();
		TextWriter console = Console.Out;
		// The stub's Debug.LogError writes "[Error] " plus the message to Console.Out, so
		// redirecting it captures the report; the console is restored before the assertion.
		Console.SetOut(log);
		ChangeImage.ChangeImageState("NoSuchGroup", "x");
		Console.SetOut(console);
		Assert.Contains("[Error]", log.ToString());
	}

	[Fact]
	public void DailyHintHidesOnlyWhenTheRewardIsTakenAndNoAdIsLeft()
	{
		Image hint = Make<Image>("Hint", i => i.gameObject.AddComponent<CheckDailyHint>());
		string today = DateTime.Today.ToString("yyyy-MM-dd");
		GDEDataManager.SetString("DailyBonus_rewardDay", today);
		// "2000-01-01" is just a day that is not today, in the same yyyy-MM-dd form as today.
		GDEDataManager.SetString("DailyBonus_watchADDay", "2000-01-01");
		// One step lets the hint's script check the saved days; the three steps show the hint
		// hidden only when both days are today.
		EngineLoop.Step();
		Assert.True(hint.enabled);
		GDEDataManager.SetString("DailyBonus_watchADDay", today);
		EngineLoop.Step();
		Assert.False(hint.enabled);
		GDEDataManager.SetString("DailyBonus_rewardDay", "2000-01-01");
		EngineLoop.Step();
		Assert.True(hint.enabled);
	}

	[Fact]
	public void EasySettingReadsAZeroVolumeAsOffAndTogglesVolumesAndImages()
	{
		// A mixer volume of 0 should read as sound off, while 0.5 still counts as music on.
		PersistentAudioSettings.MixerVolume = 0;
		PersistentAudioSettings.MusicVolume = 0.5f;
		EasySetting easy = Make<EasySetting>("Setting", s =>
		{
			s.isHide = true;
			s.soundOn = new GameObject("on");
			s.soundOff = new GameObject("off");
		});
		Assert.False(easy.sound);
		Assert.True(easy.music);
		Assert.False(easy.soundOn.activeSelf);
		easy.OnSound();
		easy.OnMusic();
		Assert.Equal(1, PersistentAudioSettings.MixerVolume);
		Assert.Equal(0, PersistentAudioSettings.MusicVolume);
		Assert.True(easy.soundOn.activeSelf);
		Assert.False(easy.soundOff.activeSelf);
		// Music is set back to full for later tests; the mixer is left at the 1 that OnSound set.
		PersistentAudioSettings.MusicVolume = 1;
	}

	[Fact]
	public void RevisedPositionSettlesAtTheOriginShiftedToTheTargetSide()
	{
		FixedRelativePosition tile = Make<FixedRelativePosition>("Tile", f => f.OffectValue = new Vector2(40, 0));
		// Run(0.5) is 30 default frames; with an offset of 40 and a target of 600, the tile should
		// end at 640 with true, 560 with false and 600 with no target.
		tile.StartRevise(new Vector2(600, 0), tile, true);
		EngineLoop.Run(0.5f);
		Assert.Equal(640, tile.rect.anchoredPosition.x, 2);
		tile.StartRevise(new Vector2(600, 0), tile, false);
		EngineLoop.Run(0.5f);
		Assert.Equal(560, tile.rect.anchoredPosition.x, 2);
		tile.StartRevise(new Vector2(600, 0), null, false);
		EngineLoop.Run(0.5f);
		Assert.Equal(600, tile.rect.anchoredPosition.x, 2);
	}

	[Fact]
	public void HintsShowOneAtATimeInQueueOrderAndARepeatIsIgnored()
	{
		FreeModHit hit = Make<FreeModHit>("Hint");
		// The child text is not in the made list; it goes when its destroyed parent takes its
		// children with it.
		EngineLoop.Spawn<UITween>("Text", t => t.gameObject.AddComponent<Text>(), hit.transform);
		// One step lets both scripts run Start before the first hint is queued.
		EngineLoop.Step();
		FreeModHit.ShowHit("first", 1);
		FreeModHit.ShowHit("second", 1);
		// A second "first" while one is already queued is expected to be ignored, whatever its
		// duration.
		FreeModHit.ShowHit("first", 5);
		List<string> shown = new List<string>();
		// 300 frames are 5 seconds; only changes of the shown text are recorded, so each hint
		// appears once in the list.
		for (int i = 0; i < 300; i++)
		{
			EngineLoop.Step();
			if (hit.info != string.Empty && (shown.Count == 0 || shown[^1] != hit.info))
				shown.Add(hit.info);
		}
		Assert.Equal(new[] { "first", "second" }, shown);
		Assert.False(hit.transform.GetChild(0).gameObject.activeSelf);
		FreeModHit.ShowHit("third", 1);
		EngineLoop.Run(0.5f);
		// After ClearHit and a 2-second wait, a new hint should show within 0.2 seconds.
		FreeModHit.ClearHit();
		EngineLoop.Run(2);
		FreeModHit.ShowHit("fourth", 1);
		EngineLoop.Run(0.2f);
		Assert.Equal("fourth", hit.info);
	}

	[Fact]
	public void ColorIsWrittenAsTruncatedBytesWithFullAlpha()
	{
		GetColorData color = Make<GetColorData>("Color", c => c.nowColor = new Color(0.5f, 0.25f, 1f, 0.3f));
		color.GetColor();
		// 0.5 × 255 = 127.5 gives 127 and 0.25 × 255 = 63.75 gives 63, so channels are truncated,
		// and the 0.3 alpha is written as 255.
		Assert.Equal("127,63,255,255", color.colordata);
	}

	[Fact]
	public void LoadingFillsTheBarAndMovesTheMarkerBetweenItsEnds()
	{
		Loading loading = Make<Loading>("Loading", l => l.value = 0.25f);
		LoadingPos bar = Make<LoadingPos>("Bar", l =>
		{
			l.loadvulae = loading;
			l.schledule = l.gameObject.AddComponent<Image>();
			l.rectpos = l.GetComponent<RectTransform>();
			l.MinPos = -300;
			l.MaxPos = 300;
		});
		EngineLoop.Step();
		Assert.Equal(0.25f, bar.schledule.fillAmount);
		// 0.25 of the way from -300 to 300 is -300 + 0.25 × 600 = -150.
		Assert.Equal(-150, bar.rectpos.anchoredPosition.x);
	}

	/// <summary>
	/// A store that reports every purchase as paid; the test below expects the default IAPStore not
	/// to.
	/// </summary>
	class PaidStore : IAPStore
	{
		public override bool Buy(string productKey) { return true; }
	}

	/// <summary>
	/// Fills groups with the two tweens named ItemUnlock and SceneRealBuy so a test can see which
	/// button group each setter shows.
	/// </summary>
	NewUnlockItem MakeUnlock(UITween[] groups)
	{
		groups[0] = Make<UITween>("Buy", t => t.TweenName = "ItemUnlock");
		groups[1] = Make<UITween>("RealBuy", t => t.TweenName = "SceneRealBuy");
		return Make<NewUnlockItem>("Unlock", u =>
		{
			u.MoneyText = u.gameObject.AddComponent<Text>();
			u.watchbutton = u.gameObject.AddComponent<RewardWatchAdButton>();
			u.realmoneybutton = u.gameObject.AddComponent<RealMoneyBuyButton>();
		});
	}

	[Fact]
	public void MoneyButtonBuysAndTheWatchedAdRunsTheFinishAction()
	{
		UITween[] groups = new UITween[2];
		NewUnlockItem unlock = MakeUnlock(groups);
		bool bought = false, watched = false;
		unlock.SetMoneyButton("500", () => bought = true, () => watched = true);
		Assert.Equal("500", unlock.MoneyText.text);
		Assert.True(groups[0].isShow);
		Assert.False(groups[1].isShow);
		unlock.BuyItem();
		Assert.True(bought);
		unlock.watchbutton.OnClick();
		Assert.True(watched);
		unlock.HideButton();
		Assert.False(groups[0].gameObject.activeSelf || groups[1].gameObject.activeSelf);
	}

	[Fact]
	public void BuyItemBeforeASetterThrows()
	{
		NewUnlockItem unlock = MakeUnlock(new UITween[2]);
		// With no setter called, BuyItem has no action to run and is expected to throw.
		Assert.Throws<NullReferenceException>(() => unlock.BuyItem());
	}

	[Fact]
	public void RealMoneyBuyRunsOnlyWhenTheStoreAnswersPaid()
	{
		UITween[] groups = new UITween[2];
		NewUnlockItem unlock = MakeUnlock(groups);
		bool bought = false;
		unlock.SetRealMoneyButton("800", "car3", "$0.99", null, () => bought = true);
		Assert.True(groups[1].isShow);
		unlock.realmoneybutton.OnClick();
		Assert.False(bought);
		IAPStore.Instance = new PaidStore();
		unlock.realmoneybutton.OnClick();
		// The default store is put back before the assertion so later tests do not buy through
		// PaidStore.
		IAPStore.Instance = new IAPStore();
		Assert.True(bought);
	}

	[Fact]
	public void RateButtonPlaysTheClickAndAsksForTheGamePage()
	{
		// The singleton's count carries over from earlier tests, so the test compares against the
		// value read before the click.
		int asked = Singleton<RatemeHandler>.Instance.pageRequests;
		Make<RateShowScrpit>("Rate").OnPointerUp(new PointerEventData());
		Assert.Contains("Menu_Click01", MasterAudio.playing);
		Assert.Equal(asked + 1, Singleton<RatemeHandler>.Instance.pageRequests);
	}

	[Fact]
	public void LevelRewardMultiplyPaysTheEarningsAgainAndCountsThemUp()
	{
		Make<CarParkGameRule>("Rule", r => r.uiCtrl = r.gameObject.AddComponent<GameUICtrl>()).uiCtrl.nowGameGetMoney = 200;
		RewardMoneyScript reward = Make<RewardMoneyScript>("Reward", r =>
		{
			r.showMoney = r.gameObject.AddComponent<Text>();
			r.Oextrat = Make<TextChangeAnimation>("Extra", c => c.GetComponent<Text>().text = "200");
			r.Totaltext = Make<TextChangeAnimation>("Total", c => c.GetComponent<Text>().text = "1000");
		});
		int money = Main.Sington().GetUserData().money;
		reward.LevelRewardMultiply();
		// 1.1 seconds let the count-up animations reach their targets: 200 + 200 = 400 and 1000 +
		// 200 = 1200, with the player's money raised by the same 200.
		EngineLoop.Run(1.1f);
		Assert.Equal(money + 200, Main.Sington().GetUserData().money);
		Assert.Equal("+200", reward.showMoney.text);
		Assert.Equal(400, reward.Oextrat.GetNume());
		Assert.Equal(1200, reward.Totaltext.GetNume());
		Assert.Equal(0, reward.transform.localScale.x);
	}

	[Fact]
	public void TimedCountPassesThroughAndEndsOnTheTarget()
	{
		TextChangeAnimation count = Make<TextChangeAnimation>("Count", c => c.GetComponent<Text>().text = "100");
		bool ended = false;
		count.ChangeNum("$", 1100, () => ended = true);
		EngineLoop.Run(0.5f);
		// Halfway between 100 and 1100 is 600; after 0.5 seconds the count should be within 100 of
		// it.
		Assert.InRange(count.GetNume(), 500, 700);
		EngineLoop.Run(0.6f);
		Assert.Equal("$1100", count.GetComponent<Text>().text);
		Assert.True(ended);
		// With no prefix given, the text should end as the bare number.
		count.ChangeNum(1200);
		EngineLoop.Run(1.1f);
		Assert.Equal("1200", count.GetComponent<Text>().text);
	}

	[Fact]
	public void SpeedCountOvershootEndsOnTheTarget()
	{
		TextChangeAnimation count = Make<TextChangeAnimation>("Count", c =>
		{
			c.GetComponent<Text>().text = "0";
			c.isSpeedIncrease = true;
			c.speed = 600;
		});
		// A default frame moves the count by 600 / 60 = 10 if speed is per second, and 95 is not a
		// multiple of 10, so the count has to stop exactly on -95 rather than pass it.
		count.ChangeNum(-95);
		EngineLoop.Run(1);
		Assert.Equal(-95, count.GetNume());
		Assert.False(count.isStartChange);
	}

	[Fact]
	public void SceneMapSelectsTheSavedSceneThenAnotherAndSpreadsTheTiles()
	{
		Main.Sington().GetUserData().nowScene = "scene2";
		SceneManage map = Make<SceneManage>("Map", m =>
		{
			m.maker = m.gameObject.AddComponent<LevelListMaker>();
			m.maker.tileXDistance = 300;
			m.select = new[] { new Sprite(), new Sprite() };
		});
		map.StartScene();
		EngineLoop.Run(1);
		Assert.Equal(4, map.nowScenes.Count);
		Assert.Equal("scene2", map.lastMap.nowScene.Key);
		map.nowScenes[2].StartSelect();
		EngineLoop.Run(1);
		Assert.Equal("scene3", Main.Sington().GetUserData().nowScene);
		Assert.Same(map.select[1], map.nowScenes[1].SelectImage.sprite);
		// Positions are rounded so small float drift from the tweens does not fail the comparison.
		Assert.Equal(new[] { -150f, 150f, 600f, 1050f }, map.nowScenes.ConvertAll(t => (float)Math.Round(t.revisePosition.rect.anchoredPosition.x)));
	}

	/// <summary>
	/// Reads the stored level3 data into a new object on each call, so it shows what was saved, not
	/// another object's changes in memory.
	/// </summary>
	GDELevelDataData LoadLevel()
	{
		Dictionary<string, object> dict;
		GDEDataManager.Get(GDEItemKeys.LevelData_level3, out dict);
		GDELevelDataData level = new GDELevelDataData();
		level.LoadFromDict(GDEItemKeys.LevelData_level3, dict);
		return level;
	}

	[Fact]
	public void LevelChangesAreSavedReloadedAndResetToTheDataFile()
	{
		GDELevelDataData level = LoadLevel();
		Assert.Equal("scene1", level.belongscene);
		level.hp = 4;
		level.best = 12.5f;
		level.positions.Add(new Vector3(1, 2, 3));
		// Adding to the list alone saves nothing; after Set_positions the reload also expects the
		// new hp and best.
		Assert.Empty(LoadLevel().positions);
		level.Set_positions();
		GDELevelDataData reloaded = LoadLevel();
		Assert.Equal(4, reloaded.hp);
		Assert.Equal(12.5f, reloaded.best);
		Assert.Single(reloaded.positions);
		level.Reset_hp();
		Assert.Equal(0, level.hp);
		// Reset_hp clears hp only; the saved best stays 12.5 until ResetAll.
		Assert.Equal(12.5f, LoadLevel().best);
		level.ResetAll();
		Assert.Equal(0, level.best);
		Assert.Empty(LoadLevel().positions);
	}
}
