/*
 * A singleton that survives scene loads and forwards ad, login and back-button calls to an
 * SdkForAndroid backend created in Awake. It also handles the reward button. IsShowADButton stores
 * the show flag in KeyWord.instance.isShowOrNot. IsClickADButton grants cash, saves, and counts
 * down the remaining ads, hiding the button once the count drops below zero.
 */
using UnityEngine;


public class SDK_Manager : MonoBehaviour {
    public static SDK_Manager instance
    {
        get
        {
            return _instance;
        }
        set
        {
            _instance = value;
        }
    }
    private static SDK_Manager _instance;


    private void Awake()
    {
        // Keeping the object across scene loads keeps instance and sdk valid for callers in later
        // scenes.
        DontDestroyOnLoad(this.gameObject);
        _instance = this;
        sdk = new SdkForAndroid();
        ConfuseCode();
    }

    /// <summary>
    /// Set only in Awake, so the forwarding methods below fail if they are called before Awake
    /// runs.
    /// </summary>
    SdkBase sdk;

    public void ShowBanner()
    {
        sdk.showBannerStatic();
    }

    public void ShowInsert()
    {
        sdk.showInsertStatic();

    }
    public void ShowNative()
    {
        sdk.showNativeStatic();
    }

    public void ShowNativeHall()
    {
        sdk.showNativeHallStatic();
    }

    public void ShowVideoStatic()
    {
        sdk.showVideoStatic();
    }

    public void CloseBanner()
    {
        sdk.closeBannerStatic();
    }

    public void OnPressBack()
    {
        sdk.onPressBack();
    }

    public void GetModuleFlag()
    {
        sdk.getModuleFlag();
    }

    public void SendEvent()
    {

    }

    public void PayPlatform()
    {

    }

    //登录获取token
    public void Login()
    {
        sdk.login();
    }


    //判断是否显示视频IconButton
    public void IsShowADButton(string isOrNot = "1")
    {
        Debug.Log("zhizhen isOrNot == " + isOrNot);
        KeyWord.instance.isShowOrNot = isOrNot;
    }


    //发放福利
    public void IsClickADButton()
    {
        GameData.cash += 5000;
        UserData.Save();
        GameObject.Find("Interface").transform.Find("ADGetPromptBG").gameObject.SetActive(false);
        // TimeManager resets adNumber to 2 each new day, so rewards take it 2→1→0→-1, and the
        // button hides on the third claim.
        KeyWord.instance.adNumber--;
        if (KeyWord.instance.adNumber < 0)
        {
            TimeManager.instance.SetIsShowADButton((int)ADButtonType.HIDE);
            GameObject.Find("Interface").transform.Find("MenuPanel").Find("ADButton").gameObject.SetActive(false);

        }
    }


    public void ConfuseCode()
    {
        // For example, an index of 10 sums 1 through 9 and logs 45.
        int index = UnityEngine.Random.Range(10, 100000);
        int result = 0;
        for (int i = 1; i < index; i++)
        {
            result += i;
        }
        Debug.Log(result);
    }
}
