// The start: does the Unity player's part for the scripts in src/, on the engine stand-in in stubs/.
using UnityEngine;
using UnityEngine.SceneManagement;

SceneManager.buildScenes = new[] { "Launch", "Main" };
new GameObject("Launch").AddComponent<HideSlaphForAndroid>();
new GameObject("SDK_Manager").AddComponent<SDK_Manager>();
while (GameObject.Find("Launch") != null)
{
    MonoBehaviour.Frame(0.1f);
}

// 主场景
var ui = new GameObject("Interface");
new GameObject("ADGetPromptBG", ui.transform);
new GameObject("ADButton", new GameObject("MenuPanel", ui.transform).transform);
new GameObject("TimeManager").AddComponent<TimeManager>();
MonoBehaviour.Frame(0.1f);

// 游戏按钮和 Android Activity 对 SDK_Manager 的调用
var sdk = SDK_Manager.instance;
sdk.ShowBanner();
sdk.ShowInsert();
sdk.ShowNative();
sdk.ShowNativeHall();
sdk.CloseBanner();
sdk.OnPressBack();
sdk.GetModuleFlag();
sdk.Login();
for (int i = 0; i < 3; i++)
{
    sdk.ShowVideoStatic();
    sdk.IsClickADButton();
    Debug.Log("cash " + GameData.cash + ", rewards left " + (KeyWord.instance.adNumber + 1));
}
