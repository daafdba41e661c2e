using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in's state is static, so all tests stay in this one class and run in turn.
public class GameTests
{
    static StringWriter Capture()
    {
        var log = new StringWriter();
        Console.SetOut(log);
        return log;
    }

    /// <summary>
    /// Ten frames of 0.1 s give a second of play time to whatever the launch script queued. After
    /// that, the launch object must be gone from Find.
    /// </summary>
    static string Launch(string loadScene)
    {
        var log = Capture();
        new GameObject("Launch").AddComponent<HideSlaphForAndroid>().loadScene = loadScene;
        for (int i = 0; i < 10; i++)
        {
            MonoBehaviour.Frame(0.1f);
        }
        Assert.Contains("currentActivity.HideSplash()", log.ToString());
        Assert.Null(GameObject.Find("Launch"));
        return log.ToString();
    }

    [Fact]
    public void LaunchLoadsTheSceneThenHidesTheSplashAndRemovesItself()
    {
        // Loading index 0 first makes loadedLevel start at the launch scene. The third launch,
        // made while Extra is still loaded, expects no load at all.
        SceneManager.buildScenes = new[] { "Launch", "Main", "Extra" };
        SceneManager.LoadSceneAsync(0);
        Assert.Contains("Loaded scene Main", Launch(""));
        Assert.Contains("Loaded scene Extra", Launch("Extra"));
        Assert.DoesNotContain("Loaded scene", Launch(""));
    }

    [Fact]
    public void SdkCallsReachTheActivity()
    {
        var sdk = new GameObject("SDK_Manager").AddComponent<SDK_Manager>();
        var calls = new (Action call, string java)[]
        {
            (sdk.ShowBanner, "showBannerStatic"), (sdk.ShowInsert, "showInsertStatic"),
            (sdk.ShowNative, "showNativeStatic"), (sdk.ShowNativeHall, "showNativeHallStatic"),
            (sdk.ShowVideoStatic, "showVideoStatic"), (sdk.CloseBanner, "closeBannerStatic"),
            (sdk.OnPressBack, "onPressBack"), (sdk.GetModuleFlag, "getModuleFlag"), (sdk.Login, "login"),
        };
        foreach (var (call, java) in calls)
        {
            var log = Capture();
            call();
            Assert.Equal("currentActivity." + java + "()", log.ToString().Trim());
        }
    }

    /// <summary>
    /// The saved values are set before TimeManager is added, because its Awake and OnEnable run
    /// inside AddComponent. The asserts that follow run without a frame.
    /// </summary>
    static void StartOn(int savedDate, int savedButton, string isShowOrNot)
    {
        new GameObject("SDK_Manager").AddComponent<SDK_Manager>();
        PlayerPrefs.SetInt("DATETIMEDATA", savedDate);
        PlayerPrefs.SetInt("ISSHOWADBUTTON", savedButton);
        KeyWord.instance.isShowOrNot = isShowOrNot;
        new GameObject("TimeManager").AddComponent<TimeManager>();
    }

    [Fact]
    public void DailyResetShowsTheButtonOnceADay()
    {
        int today = int.Parse(DateTime.Now.ToString("yyyyMMdd"));
        // 20000101 lies in the past, so a new day is detected: the flag becomes 1, adNumber
        // becomes 2, and today is saved.
        StartOn(20000101, 0, "0");
        Assert.Equal("1", KeyWord.instance.isShowOrNot);
        Assert.Equal(2, KeyWord.instance.adNumber);
        Assert.Equal(today, PlayerPrefs.GetInt("DATETIMEDATA"));

        StartOn(today, 0, "0");
        Assert.Equal("0", KeyWord.instance.isShowOrNot);

        // A flag of 2, meaning a watched video, survives the reset, but the saved button state
        // becomes 0.
        StartOn(20000101, 1, "2");
        Assert.Equal("2", KeyWord.instance.isShowOrNot);
        Assert.Equal(0, PlayerPrefs.GetInt("ISSHOWADBUTTON"));
    }

    [Fact]
    public void RewardClaimsPayAndHideTheButtonAfterTheThird()
    {
        var ui = new GameObject("Interface");
        var prompt = new GameObject("ADGetPromptBG", ui.transform);
        var button = new GameObject("ADButton", new GameObject("MenuPanel", ui.transform).transform);
        StartOn(20000101, 1, "0");
        GameData.cash = 0;
        for (int i = 1; i <= 3; i++)
        {
            prompt.SetActive(true);
            SDK_Manager.instance.IsClickADButton();
            // Each claim adds 5000, so the saved cash runs 5000, 10000, 15000. The button stays
            // shown until the third claim.
            Assert.Equal(5000 * i, PlayerPrefs.GetInt("CASH"));
            Assert.False(prompt.activeSelf);
            Assert.Equal(i < 3, button.activeSelf);
        }
        Assert.Equal("0", KeyWord.instance.isShowOrNot);
        Assert.Equal(0, PlayerPrefs.GetInt("ISSHOWADBUTTON"));
    }
}
