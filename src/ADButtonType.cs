/// <summary>
/// 福利按钮的状态值 0:不显示 1：显示
/// </summary>
public enum ADButtonType
{
    HIDE = 0,
    SHOW = 1
}
