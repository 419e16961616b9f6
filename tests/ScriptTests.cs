/*
 * The tests build a Scene, tap its buttons, run frames, and then check PlayerPrefs, the static
 * hunt fields, which objects are active and the captured console. xUnit makes a new instance for
 * each test, so each test gets its own StringWriter. Tests that call Load twice keep that same
 * writer, so their console counts add up across both loads. Load unloads the previous scene first,
 * so its coroutines do not run on into later frames.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the scripts as the start joins them, through its scene, and reads what they change and
/// what they say on the console.
/// </summary>
public class ScriptTests : IDisposable
{
    /// <summary>
    /// Collects everything printed during one test, across every Load in that test.
    /// </summary>
    readonly StringWriter console = new StringWriter();
    Scene scene;

    public ScriptTests() => Console.SetOut(console);

    // Unloads the scene: its objects go inactive, which stops their coroutines.
    public void Dispose() => scene?.objects.ForEach(o => o.SetActive(false));

    /// <summary>
    /// Dispose runs first so the old objects go inactive and their coroutines leave the static
    /// list. loadingstart is static and is reset after Awake and Start, so a later true can come
    /// only from a tap or a frame.
    /// </summary>
    SelectedLevel Load(params string[] saved)
    {
        Dispose();
        scene = new Scene(saved);
        LoadingImage.loadingstart = false;
        return scene.menu;
    }

    /// <summary>
    /// Counts matching lines, not occurrences. Splitting on '\n' can leave '\r' at the end of a
    /// line, which Contains ignores but EndsWith does not, hence the TrimEnd below.
    /// </summary>
    int Said(string text) => console.ToString().Split('\n').Count(line => line.Contains(text));

    [Fact]
    public void LevelsOpenBySavedProgress()
    {
        var menu = Load("StagLevelCompleted=3");
        for (int i = 0; i < 20; i++)
        {
            // With StagLevelCompleted=3, indexes 0 to 2 (levels 1 to 3) are open with their locks
            // hidden, and levels 4 to 20 are locked.
            Assert.Equal(i < 3, menu.levelBtn[i].interactable);
            Assert.Equal(i >= 3, menu.lockedBtn[i].gameObject.activeSelf);
        }

        menu = Load();
        Assert.Equal(new[] { "1" }, menu.levelBtn.Where(b => b.interactable).Select(b => b.gameObject.name));
        Assert.False(menu.lockedBtn[0].gameObject.activeSelf);
    }

    [Fact]
    public void PagesSlideAfterOneSecond()
    {
        var menu = Load();
        scene.Tap("setRight");
        scene.Frames(1);
        ShowsPage(2);

        // While page 2 shows, setRight is ignored, so the setLeft tapped before it wins.
        scene.Tap("setLeft");
        scene.Tap("setRight");
        scene.Frames(1);
        ShowsPage(1);

        void ShowsPage(int page)
        {
            Assert.Equal(page == 1, menu.panel[0].activeSelf);
            Assert.Equal(page == 2, menu.panel[1].activeSelf);
            Assert.Equal(page == 2, menu.leftBtn.gameObject.activeSelf);
            Assert.Equal(page == 1, menu.rightBtn.gameObject.activeSelf);
        }
    }

    [Fact]
    public void ChoosingALevelSetsItsHuntAndLoadsItsScene()
    {
        // Saving 16 makes level 16 interactable, so Scene.Tap sends the tap on instead of ignoring
        // it.
        Load("StagLevelCompleted=16");
        scene.Tap("16");
        for (int level = 1; level <= 20; level++)
            Assert.Equal(level == 16 ? 1 : 0, PlayerPrefs.GetInt("Staglevel" + level));
        Assert.Equal(8, DragonCounter.totalanimals);
        Assert.Equal(8, DragonCounter.activeanimals);
        Assert.Equal(40, GUI_Controller.time_Limit);
        Assert.Equal("Hunt Eight deer with\nsniper gun.", GUI_Controller.hint);
        Assert.Equal("Jungle", Application.loadedLevelName);
        Assert.True(LoadingImage.loadingstart);

        // Level 15 selects a different scene than level 16.
        scene.Tap("15");
        Assert.Equal("Snow", Application.loadedLevelName);

        // Only levels 1 to 16 are open, so Scene.Tap drops the tap on 17. Level 15's key, its
        // count of 7 and the single Snow load all stay as they were.
        scene.Tap("17");
        Assert.Equal(1, PlayerPrefs.GetInt("Staglevel15"));
        Assert.Equal(7, DragonCounter.totalanimals);
        Assert.Equal(1, Said("Loading scene: Snow"));
    }

    [Fact]
    public void BackLoadsTheMainMenu()
    {
        Load();
        scene.Tap("CallBack");
        Assert.Equal("Newmenu", Application.loadedLevelName);
        Assert.True(LoadingImage.loadingstart);
    }

    [Fact]
    public void StoreLinksOpenTheirOwnPages()
    {
        Load();
        scene.Tap("OpenLink1");
        scene.Tap("CarvinoreHunting");
        // The pages are kept in tap order, so the first is OpenLink1's and the second is
        // CarvinoreHunting's.
        var pages = console.ToString().Split('\n').Where(line => line.StartsWith("Opening page: ")).ToArray();
        Assert.Equal(2, pages.Length);
        Assert.EndsWith("id=com.alleria.duckhunting.freegame", pages[0].TrimEnd());
        Assert.EndsWith("id=com.solvivo.realsafari.dino.hunter.game", pages[1].TrimEnd());
    }

    [Fact]
    public void OneCrossPromotionIconShows()
    {
        Load();
        var icons = scene.crossAds.adsIcon;
        // Checks the icons after Start and after each of the first 49 draws. The fiftieth draw is
        // never checked.
        for (int draw = 0; draw < 50; draw++)
        {
            Assert.Single(icons, icon => icon.activeSelf);
            scene.crossAds.RandomAdsIcon();
        }
    }

    [Fact]
    public void InterstitialShowsAtStartAndRetriesUntilLoaded()
    {
        Load();
        // Half a second is 32 frames.
        scene.Frames(0.5f);
        Assert.Equal("COreRoutine Stop", scene.ads.outputMessage);
        Assert.Equal(1, Said("HZInterstitialAd shown"));
        // Start's show used the ad up, so Show finds none loaded and reports failed.
        scene.Tap("showInterstitialAds");
        Assert.Equal("Interstitial available : failed", scene.ads.outputMessage);

        // The ad is used up before the first check, so the check fetches again and shows it next time.
        Load();
        scene.Tap("showInterstitialAds");
        scene.Frames(0.5f);
        Assert.Equal("COreRoutine again start", scene.ads.outputMessage);
        Assert.True(scene.ads.isAvailable);
        // The console is shared across both loads, so 2 means one more show in this load.
        Assert.Equal(2, Said("HZInterstitialAd shown"));
        scene.Frames(0.5f);
        Assert.Equal("COreRoutine Stop", scene.ads.outputMessage);
        Assert.Equal(3, Said("HZInterstitialAd shown"));
    }

    [Theory]
    [InlineData("FethVideoAd", "ShowVideoAds", "Video", "HZVideoAd")]
    [InlineData("FetchRewardVideoAds", "showRewardVideoAds", "Reward Video", "HZIncentivizedAd")]
    public void VideoShowsOnlyOnceFetched(string fetch, string show, string video, string ad)
    {
        Load();
        scene.Tap(show);
        Assert.Equal(video + " is not available", scene.ads.outputMessage);
        Assert.Equal(0, Said(ad + " shown"));

        // Fetch loads the ad at once, so the show tap that follows finds it available.
        scene.Tap(fetch);
        scene.Tap(show);
        Assert.Equal(video + " is available", scene.ads.outputMessage);
        Assert.Equal(1, Said(ad + " shown"));
    }

    [Fact]
    public void WeaponButtonClicksOnlyWithSoundOnAndLoadsGunSelection()
    {
        // soundfx=1 turns the sound on. The second load has no such key, so its tap must add no
        // click line and the count stays 1.
        Load("soundfx=1");
        scene.Tap("Weaopon_click");
        Assert.Equal(1, Said("Playing sound: click"));
        Assert.Equal("GunSelection", Application.loadedLevelName);
        Assert.True(LoadingImage.loadingstart);

        Load();
        scene.Tap("Weaopon_click");
        Assert.Equal(1, Said("Playing sound: click"));
    }

    [Fact]
    public void WeaponTurnsHundredDegreesASecond()
    {
        Load();
        scene.Frames(1);
        // One second is 64 Updates with deltaTime 1/64. The comparison allows rounding to 3
        // decimal places for the float sum.
        Assert.Equal(100f, scene.weapon.transform.eulerAngles.y, 3);
    }

    [Fact]
    public void TestingGamePlaySetsTheHuntFromItsInspectorValues()
    {
        Load();
        // The values set in the Scene (activeAnimal 3, killAnimal 2, killAnimalTime 20) take
        // effect on load without any tap.
        Assert.Equal(3, DragonCounter.activeanimals);
        Assert.Equal(2, DragonCounter.totalanimals);
        Assert.Equal(20, GUI_Controller.time_Limit);
        Assert.Equal("Hunt 2 deer with\nsniper gun.", GUI_Controller.hint);
        Assert.Equal(1, PlayerPrefs.GetInt("Staglevel1"));
    }
}
