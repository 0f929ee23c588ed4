// The start: does what the Unity engine would do for these scripts (makes the GameObjects, adds
// the real components, sets their inspector values, steps frames) and runs each job, printing what
// the objects hold afterwards.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DarkTonic.MasterAudio;
using GameDataEditor;
using VascoGames.Common;
using VascoGames.Rateme;

// Shorthand for EngineLoop.Spawn, used by every section. It returns the new component of type T.
// When setup is given, it receives that component to fill in its fields. The parent argument
// places the new object under another transform, as is done for the hint text below.
T Make<T>(string name, Action<T> setup = null, Transform parent = null) where T : Component => EngineLoop.Spawn(name, setup, parent);
// Joins the name of each window in GameWindowInterface.openList, in list order, so an empty list
// prints as "[]".
string OpenList() => "[" + string.Join(", ", GameWindowInterface.openList.Select(w => w.name)) + "]";

Console.WriteLine("== 1. GameWindowInterface");
// Runs once, ahead of every OpenWindow, GetWindow and close call in this section and in the
// TestWindow section.
GameWindowInterface.InitializeWindowData();
GameWindowInterface.OpenWindow(GameWindow.Shop);
Console.WriteLine($"open Shop: openList {OpenList()}, now {GameWindowInterface.nowWindow}");
// The returned window is kept so that its lastWindow can be printed beside openList and nowWindow.
GameWindowInterface daily = GameWindowInterface.OpenWindow(GameWindow.DailyBonus);
Console.WriteLine($"open DailyBonus: openList {OpenList()}, now {GameWindowInterface.nowWindow}, its last window {daily.lastWindow}");
Console.WriteLine($"CloseLastWindow: {GameWindowInterface.CloseLastWindow()}, openList {OpenList()}, now {GameWindowInterface.nowWindow}");
// Gets Setting without opening it; its activeSelf and the openList are printed to compare with the
// open and close that follow.
GameWindowInterface setting = GameWindowInterface.GetWindow(GameWindow.Setting);
Console.WriteLine($"GetWindow Setting: {setting.name}, active {setting.gameObject.activeSelf}, openList {OpenList()}");
GameWindowInterface.OpenWindow(GameWindow.Setting);
GameWindowInterface.CloseWindow(GameWindow.Setting);
Console.WriteLine($"open and CloseWindow Setting: active {setting.gameObject.activeSelf}, openList {OpenList()}");
Console.WriteLine($"mistake, CloseLastWindow with no last window: {GameWindowInterface.CloseLastWindow()}");

Console.WriteLine("== 2. TestWindow");
// Garage.Awake fills its car list from the Car schema in data-file order, and nowIndex 1 makes
// GetNowCar return the second of them; with fewer than two cars the list indexer would throw
// ArgumentOutOfRangeException.
Make<Garage>("Garage", g => g.nowIndex = 1);
// UITween.Awake adds this tween to the static group "Setting", so ShowTween and HideTween with
// that name reach it; it starts with isShow true.
UITween settingTween = Make<UITween>("SettingPanel", t => t.TweenName = "Setting");
TestWindow menu = Make<TestWindow>("Menu");
GameObject shopButton = new GameObject("ShopButton");
menu.OpenShop(shopButton);
Console.WriteLine($"OpenShop: openList {OpenList()}, shop button active {shopButton.activeSelf}");
menu.OpenLevelWindow();
Console.WriteLine($"OpenLevelWindow: openList {OpenList()}, user's nowcar {Main.Sington().GetUserData().nowcar}");
menu.OpenHelp();
// UITween.Update moves the scale by unscaledDeltaTime / duration each frame, clamped to 0..1, so
// with the default 0.3 s a full show or hide takes 0.3 s of unscaled time; running 0.5 s lets it
// settle before the print.
EngineLoop.Run(0.5f);
Console.WriteLine($"OpenHelp: Setting tween shown {settingTween.isShow}, scale {settingTween.transform.localScale.x}");
menu.OpenHelp();
EngineLoop.Run(0.5f);
// A hiding tween deactivates its own object once its scale reaches 0, so activeSelf tells whether
// the second OpenHelp hid the Setting group.
Console.WriteLine($"OpenHelp again: Setting tween shown {settingTween.isShow}, active {settingTween.gameObject.activeSelf}");
menu.OpenDaily();
Console.WriteLine($"OpenDaily: openList {OpenList()}");
menu.OpenGarage();
Console.WriteLine($"OpenGarage: openList {OpenList()}, Help window active {GameWindowInterface.GetWindow(GameWindow.Help).gameObject.activeSelf}");

Console.WriteLine("== 3. ChangeImage");
// The sizes differ so that the printed sizeDelta tells the sprites apart; the stub
// Image.SetNativeSize copies sprite.size, giving 120 x 60 for on and 100 x 50 for off.
Sprite on = new Sprite { name = "on", size = new Vector2(120, 60) }, off = new Sprite { name = "off", size = new Vector2(100, 50) };
// The three tabs share the TypeName "Tab" and differ by ImageName; each ClickEvent prints its
// tab's name, so the order of listener calls shows in the output.
ChangeImage[] tabs = new[] { "Garage", "Shop", "Level" }.Select(n => Make<ChangeImage>("Tab" + n, c =>
{
	c.TypeName = "Tab"; c.ImageName = n; c.isImageChange = true; c.ActivateImage = on; c.NoActivateImage = off;
	c.ClickEvent.AddListener(() => Console.WriteLine($"  ClickEvent of {n} ran"));
})).ToArray();
foreach (ChangeImage tab in tabs)
{
	// Invoking onClick stands for a click; the next line prints every tab's sprite name, or "-"
	// while it has none, with its sizeDelta.
	tab.GetComponent<Button>().onClick.Invoke();
	Console.WriteLine($"clicked {tab.ImageName}: " + string.Join(", ", tabs.Select(t => $"{t.ImageName}={t._image.sprite?.name ?? "-"} {t.GetComponent<RectTransform>().sizeDelta}")));
}
Console.Write("mistake, a group that does not exist: ");
ChangeImage.ChangeImageState("Missing", "Garage");

Console.WriteLine("== 4. CheckDailyHint, EasySetting, FixedRelativePosition, FreeModHit, GetColorData, LoadingPos");
Image hint = Make<Image>("DailyHint", i => i.gameObject.AddComponent<CheckDailyHint>());
EngineLoop.Step();
Console.WriteLine($"daily hint before the reward: shown {hint.enabled}");
// Uses the same yyyy-MM-dd format as DailyBonusCtrl.Today, because the saved strings are compared
// for equality; a run that crosses midnight between here and the next Step would no longer match.
string today = DateTime.Today.ToString("yyyy-MM-dd");
// Before this write neither key is saved, so GetString returns string.Empty: the reward counts as
// not taken and the ad as still watchable.
GDEDataManager.SetString("DailyBonus_rewardDay", today);
EngineLoop.Step();
Console.WriteLine($"reward taken, ad still there: shown {hint.enabled}");
// With both dates equal to today, isGetRewardBool is true and isCanWatchADBool is false.
GDEDataManager.SetString("DailyBonus_watchADDay", today);
EngineLoop.Step();
Console.WriteLine($"reward taken and ad watched: shown {hint.enabled}");

EasySetting easy = Make<EasySetting>("Setting", s =>
{
	s.isHide = true;
	s.musicOn = new GameObject("musicOn"); s.musicOff = new GameObject("musicOff");
	s.soundOn = new GameObject("soundOn"); s.soundOff = new GameObject("soundOff");
});
// Two rounds, so each toggle is printed once and then reversed; the stub PersistentAudioSettings
// starts both volumes at 1.
for (int i = 0; i < 2; i++)
{
	easy.OnSound();
	easy.OnMusic();
	Console.WriteLine($"toggle {i + 1}: mixer {PersistentAudioSettings.MixerVolume}, music {PersistentAudioSettings.MusicVolume}, soundOn {easy.soundOn.activeSelf}, soundOff {easy.soundOff.activeSelf}, musicOn {easy.musicOn.activeSelf}, musicOff {easy.musicOff.activeSelf}");
}

FixedRelativePosition mover = Make<FixedRelativePosition>("Tile", f => f.OffectValue = new Vector2(40, 0));
EngineLoop.Step();
// The first move runs only 0.1 s before printing; the next two run 0.5 s each.
mover.StartRevise(new Vector2(600, 0), null, true);
EngineLoop.Run(0.1f);
Console.WriteLine($"StartRevise to origin (600, 0): after 0.1 s {mover.rect.anchoredPosition}");
// Passes the mover itself as the second argument, first with true and then with false; its
// OffectValue of (40, 0) is the offset behind the printed right and left positions.
mover.StartRevise(new Vector2(600, 0), mover, true);
EngineLoop.Run(0.5f);
Console.WriteLine($"with an offset target on the right: {mover.rect.anchoredPosition}");
mover.StartRevise(new Vector2(600, 0), mover, false);
EngineLoop.Run(0.5f);
Console.WriteLine($"on the left: {mover.rect.anchoredPosition}");

FreeModHit hit = Make<FreeModHit>("Hint");
// This is the hint's only child, which GetChild(0) finds again below.
Make<UITween>("HintText", t => t.gameObject.AddComponent<Text>(), hit.transform);
EngineLoop.Step();
// Two hints are sent back to back, so the loop shows how the second is handled while the first is
// up.
FreeModHit.ShowHit("Car unlocked", 1);
FreeModHit.ShowHit("Not enough money", 1);
Text hintText = hit.transform.GetChild(0).GetComponent<Text>();
string seen = hintText.text;
bool shownNow = false;
// The loop ends only if EngineLoop.Step advances Time.time. It prints only when the text or the
// tween's isShow changes, so each line marks one transition within the 4 s.
for (float end = Time.time + 4; Time.time < end; EngineLoop.Step())
{
	UITween t = hintText.GetComponent<UITween>();
	if (t.isShow != shownNow || hintText.text != seen)
		Console.WriteLine($"at {Time.time:F2} s: \"{hintText.text}\" {(t.isShow ? "shown" : "hiding")}");
	shownNow = t.isShow; seen = hintText.text;
}

GetColorData color = Make<GetColorData>("Color", c => c.nowColor = new Color(0.5f, 0.25f, 1f, 0.3f));
color.GetColor();
Console.WriteLine($"GetColor of (0.5, 0.25, 1, 0.3): {color.colordata}");

Loading loading = Make<Loading>("Loading");
LoadingPos bar = Make<LoadingPos>("LoadingBar", l =>
{
	l.loadvulae = loading;
	l.schledule = l.gameObject.AddComponent<Image>();
	l.rectpos = new GameObject("Marker").GetComponent<RectTransform>();
});
// The marker is placed at the left end and recorded as the minimum, then at the right end and
// recorded as the maximum, before any progress is set.
bar.rectpos.anchoredPosition = new Vector2(-300, 20);
bar.GetCurrentMinPos();
bar.rectpos.anchoredPosition = new Vector2(300, 20);
bar.GetCurrentMaxPos();
foreach (float v in new[] { 0f, 0.25f, 1f })
{
	// Each value is set on Loading and one frame is stepped before the fill and marker are read.
	loading.value = v;
	EngineLoop.Step();
	Console.WriteLine($"loading {v}: fill {bar.schledule.fillAmount}, marker {bar.rectpos.anchoredPosition}");
}

Console.WriteLine("== 5. NewUnlockItem");
// Both groups register under their names on Awake and start shown; Groups() prints their isShow
// after each NewUnlockItem call.
UITween unlockGroup = Make<UITween>("BuyButtons", t => t.TweenName = "ItemUnlock");
UITween realGroup = Make<UITween>("RealBuyButton", t => t.TweenName = "SceneRealBuy");
string Groups() => $"ItemUnlock shown {unlockGroup.isShow}, SceneRealBuy shown {realGroup.isShow}";
NewUnlockItem unlock = Make<NewUnlockItem>("Unlock", u =>
{
	u.MoneyText = u.gameObject.AddComponent<Text>();
	u.watchbutton = u.gameObject.AddComponent<RewardWatchAdButton>();
	u.realmoneybutton = u.gameObject.AddComponent<RealMoneyBuyButton>();
	// priceText lives on its own object; RealMoneyBuyButton.SetButtonInfo writes the price only
	// when priceText is set.
	u.realmoneybutton.priceText = new GameObject("Price").AddComponent<Text>();
});
bool watched = false, realBought = false;
unlock.SetMoneyButton("500", () => Console.WriteLine("  buy action ran"), () => watched = true);
Console.WriteLine($"SetMoneyButton: price {unlock.MoneyText.text}, {Groups()}");
unlock.BuyItem();
// RewardWatchAdButton.OnClick calls availableActionButton only when it is set. The stub
// ZallalinSDK records the button and calls FinishWatchAd within the same call, so if the press
// reaches it, watched is already true at the print.
unlock.watchbutton.OnClick();
Console.WriteLine($"watch-ad press: ad requests {ZallalinSDK.Instance().requests.Count}, finish action ran {watched}");
unlock.SetRealMoneyButton("800", "car3", "$0.99", () => Console.WriteLine("  buy action ran"), () => realBought = true);
Console.WriteLine($"SetRealMoneyButton: price {unlock.MoneyText.text}, real price {unlock.realmoneybutton.priceText.text}, {Groups()}");
unlock.realmoneybutton.OnClick();
Console.WriteLine($"real-money press: store asked for {string.Join(",", IAPStore.Instance.requests)}, real-buy action ran {realBought}");
unlock.HideButton();
Console.WriteLine($"HideButton: {Groups()}");

Console.WriteLine("== 6. RateShowScrpit, RewardMoneyScript, TextChangeAnimation");
// An empty PointerEventData is enough here. The print shows the stub MasterAudio list of sounds
// started and not stopped, and RatemeHandler's count of ShowGamePage calls.
Make<RateShowScrpit>("Rate").OnPointerUp(new PointerEventData());
Console.WriteLine($"OnPointerUp: sounds playing [{string.Join(",", MasterAudio.playing)}], rate page asked {Singleton<RatemeHandler>.Instance.pageRequests} time(s)");
// CarParkGameRule.Awake publishes this rule as CarParkGameRule.single; its uiCtrl reports 200 as
// the money earned in the level.
Make<CarParkGameRule>("GameRule", r => r.uiCtrl = r.gameObject.AddComponent<GameUICtrl>()).uiCtrl.nowGameGetMoney = 200;
TextChangeAnimation Counter(string name, string shown) => Make<TextChangeAnimation>(name, c => c.GetComponent<Text>().text = shown);
RewardMoneyScript reward = Make<RewardMoneyScript>("Reward", r =>
{
	r.showMoney = Make<UITween>("RewardText", t => t.gameObject.AddComponent<Text>()).GetComponent<Text>();
	r.Oextrat = Counter("Extra", "200");
	r.Totaltext = Counter("Total", "1000");
});
// Main caches the user record, so this is the same object the scripts change, and its money
// reflects their writes.
GDEUserDataData user = Main.Sington().GetUserData();
int before = user.money;
reward.RewardMoney(100);
EngineLoop.Run(0.5f);
Console.WriteLine($"RewardMoney(100): money {before} -> {user.money}, label \"{reward.showMoney.text}\" shown {reward.showMoney.GetComponent<UITween>().isShow}");
before = user.money;
reward.LevelRewardMultiply();
// Allows 1.1 s of frames before the print, against the 0.5 s allowed after RewardMoney.
EngineLoop.Run(1.1f);
Console.WriteLine($"LevelRewardMultiply: money {before} -> {user.money}, extra {reward.Oextrat.GetNume()}, total {reward.Totaltext.GetNume()}, scale {reward.transform.localScale}");
TextChangeAnimation count = Counter("Count", "100");
count.ChangeNum(1100, () => Console.WriteLine("  EndEvent ran"));
// Five runs of 0.25 s each print the counter at 0.25, 0.50, 0.75, 1.00 and 1.25 s.
for (int i = 0; i < 5; i++)
{
	EngineLoop.Run(0.25f);
	Console.WriteLine($"counting at {i * 0.25f + 0.25f:F2} s: {count.GetComponent<Text>().text}");
}

Console.WriteLine("== 7. SceneManage");
SceneManage map = Make<SceneManage>("SceneMap", m =>
{
	m.maker = m.gameObject.AddComponent<LevelListMaker>();
	// LevelListMaker places tile i at positionOffset + (300, tileYDistance) * i; with both left at
	// zero, the tiles sit at x 0, 300, 600 and so on.
	m.maker.tileXDistance = 300;
	m.select = new[] { new Sprite { name = "selected" }, new Sprite { name = "unselected" } };
});
map.StartScene();
EngineLoop.Run(1);
string Tiles() => string.Join(", ", map.nowScenes.Select(t => $"{t.nowScene.Key} {t.SelectImage.sprite?.name ?? "-"} {t.revisePosition.rect.anchoredPosition}"));
Console.WriteLine($"{map.nowScenes.Count} tiles, selected {map.lastMap.nowScene.Key}: {Tiles()}");
// Index 2 is the third tile, so at least three tiles are needed. StartSelect writes the tile's
// scene key to the user's nowScene, which saves it under the user key plus "_nowScene" when it
// changes. It then calls CheckSceleState on the SceneManage above it.
map.nowScenes[2].StartSelect();
EngineLoop.Run(1);
Console.WriteLine($"select scene3: user's nowScene {user.nowScene}: {Tiles()}");

Console.WriteLine("== 8. GDELevelDataData");
// Each call builds a new object from the data-file item and then from its saved values, the same
// steps as Main's GetData, so a reload shows only what was saved.
GDELevelDataData Level()
{
	Dictionary<string, object> dict;
	GDEDataManager.Get(GDEItemKeys.LevelData_level2, out dict);
	GDELevelDataData data = new GDELevelDataData();
	data.LoadFromDict(GDEItemKeys.LevelData_level2, dict);
	return data;
}
string Show(GDELevelDataData l) => $"isunlcok {l.isunlcok}, hp {l.hp}, best {l.best}, showName {l.showName}, belongscene {l.belongscene}, positions {l.positions.Count}";
GDELevelDataData level = Level();
Console.WriteLine($"loaded {GDEItemKeys.LevelData_level2}: {Show(level)}");
level.isunlcok = true;
level.hp = 3;
level.best = 12.5f;
// Add edits the object's own list; the stub store copies lists in and out, so only the
// Set_positions call after it saves the new entry.
level.positions.Add(new Vector3(1, 2, 3));
level.Set_positions();
// The fresh load shows which of the four changes were saved.
Console.WriteLine($"reloaded after changes: {Show(Level())}");
level.Reset_hp();
Console.WriteLine($"Reset_hp: {Show(level)}");
level.ResetAll();
// Printing the object and a fresh load side by side shows whether ResetAll reached both the object
// and the saved values.
Console.WriteLine($"ResetAll: {Show(level)}, reloaded {Show(Level())}");
