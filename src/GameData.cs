/// <summary>
/// 游戏数据
/// </summary>
public static class GameData
{
    public static int cash;
}
