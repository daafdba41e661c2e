/// <summary>
/// 福利按钮的运行时状态，instance 随类创建，早于任何脚本的 Awake
/// </summary>
public class KeyWord
{
    public static KeyWord instance = new KeyWord();

    /// <summary>
    /// 0:不显示 1：显示 2：已看完视频
    /// </summary>
    public string isShowOrNot;

    /// <summary>
    /// 今天剩余的福利次数
    /// </summary>
    public int adNumber;
}
