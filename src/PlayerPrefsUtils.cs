using UnityEngine;

/// <summary>
/// PlayerPrefsを使いやすいようにラップ
/// </summary>
public static class PlayerPrefsUtils
{
    /// <summary>
    /// クラスのインスタンスを保存する
    /// JSONにしてstringで記録する 引数「保存するキー」「インスタンス」
    /// </summary>
    public static void SetObject<T>(string key, T obj)
    {
        // JsonUtility writes only public or SerializeField fields, not properties or dictionaries.
        PlayerPrefs.SetString(key, JsonUtility.ToJson(obj));
    }

    /// <summary>
    /// クラスのインスタンスを取得する 引数「保存したキー」
    /// </summary>
    public static T GetObject<T>(string key)
    {
        // Read back with the same T that was passed to SetObject under this key.
        return JsonUtility.FromJson<T>(PlayerPrefs.GetString(key));
    }
}
