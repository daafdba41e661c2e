/// <summary>
/// 渠道 SDK 的基类，SDK_Manager 通过它调用广告、返回键、模块开关和登录
/// </summary>
public abstract class SdkBase
{
    /// <summary>
    /// Each abstract method stands for one ad, back-key, module-flag or login request, and
    /// SdkForAndroid answers each with the Activity method of the same name.
    /// </summary>
    public abstract void showBannerStatic();
    public abstract void showInsertStatic();
    public abstract void showNativeStatic();
    public abstract void showNativeHallStatic();
    public abstract void showVideoStatic();
    public abstract void closeBannerStatic();
    public abstract void onPressBack();
    public abstract void getModuleFlag();
    public abstract void login();
}
