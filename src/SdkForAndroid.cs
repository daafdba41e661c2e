/*
 * Forwards each SdkBase request to the Android side. Every override calls CallActivity with no
 * argument, so CallerMemberName fills in the override's own name, and CallActivity then runs the
 * Java method of exactly that name, with no arguments, on UnityPlayer's currentActivity.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

/// <summary>
/// Android 渠道：每个调用转给当前 Activity 上的同名 Java 方法
/// </summary>
public class SdkForAndroid : SdkBase
{
    /// <summary>
    /// Renaming an override renames the Java method it reaches. Both Java handles are disposed
    /// after each call, so nothing is held between requests.
    /// </summary>
    void CallActivity([CallerMemberName] string method = null)
    {
        using (var cls = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        using (var objActivity = cls.GetStatic<AndroidJavaObject>("currentActivity"))
        {
            objActivity.Call(method);
        }
    }

    public override void showBannerStatic()
    {
        CallActivity();
    }

    public override void showInsertStatic()
    {
        CallActivity();
    }

    public override void showNativeStatic()
    {
        CallActivity();
    }

    public override void showNativeHallStatic()
    {
        CallActivity();
    }

    public override void showVideoStatic()
    {
        CallActivity();
    }

    public override void closeBannerStatic()
    {
        CallActivity();
    }

    public override void onPressBack()
    {
        CallActivity();
    }

    public override void getModuleFlag()
    {
        CallActivity();
    }

    public override void login()
    {
        CallActivity();
    }
}
