/*
 * Stores the current GameData.cash in PlayerPrefs under the CASH key.
 */
using UnityEngine;

/// <summary>
/// 保存游戏数据
/// </summary>
public static class UserData
{
    private const string cashPlayerPrefsKey = "CASH";

    public static void Save()
    {
        PlayerPrefs.SetInt(cashPlayerPrefsKey, GameData.cash);
    }
}
