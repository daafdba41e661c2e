using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// 对外的启动，主要用于隐藏启动页
/// </summary>
public class HideSlaphForAndroid : MonoBehaviour
{

    /// <summary>
    /// 要加载的场景
    /// </summary>
    public string loadScene;

    void Awake()
    {
        GameObject.DontDestroyOnLoad(this.gameObject);
    }
    // Use this for initialization
    void Start()
    {
        StartCoroutine(LoadScene());
    }

    IEnumerator LoadScene()
    {
        // 开启异步加载
        if (!string.IsNullOrEmpty(loadScene))
        {
            SceneManager.LoadSceneAsync(loadScene);
        }
        else
        {
            int counts = SceneManager.sceneCountInBuildSettings;
            var currIndex = Application.loadedLevel;
            if (currIndex + 1 < counts)
            {
                SceneManager.LoadSceneAsync(currIndex + 1);
            }
        }

        yield return 0;

        this.Invoke("OnFinish", 0.5f);
    }

    // 完成启动之后的流程
    void OnFinish()
    {
#if UNITY_ANDROID
        // Android 设备上隐藏启动页
        if (Application.platform.Equals(RuntimePlatform.Android))
        {
            using (var cls = new UnityEngine.AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (var objActivity = cls.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                objActivity.Call("HideSplash");
            }
        }
#endif

        Destroy(this.gameObject);
    }

}
