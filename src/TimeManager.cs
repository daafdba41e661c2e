/*
 * Resets the reward button once per calendar day and keeps its state in PlayerPrefs. The stored
 * date is a yyyymmdd-style integer. Each time the component is enabled, TimeOperation loads the
 * saved date and button state, and on a new day it resets them to SHOW with two ads left. The
 * result is then pushed to SDK_Manager.IsShowADButton. A KeyWord flag of "2" (video watched)
 * forces HIDE. SetIsShowADButton lets the reward flow save and forward a new state.
 */
using UnityEngine;

public class TimeManager : MonoBehaviour
{
    public static TimeManager instance;//单例
    private int dateTimeData;//通过DateTime获取时间数据，每日隔页显示
    private int isShowADButton;//是否显示福利按钮的状态值

    private string dateTimeDataPlayerPrefsKey = "DATETIMEDATA";
    private string isShowADButtonPlayerPrefsKey = "ISSHOWADBUTTON";

    private void Awake()
    {
        instance = this;
    }
    // Start is called before the first frame update
    void Start()
    {
        SDK_Manager.instance.ConfuseCode();
    }

    void OnEnable()
    {
        // This must run first, so isShowADButton holds the loaded or daily-reset value before it
        // is sent.
        TimeOperation();
        //控制按钮是否显示, promodtion == 2 ？  默认参数0:不显示 1：显示 参数2：已看完视频
        if (KeyWord.instance.isShowOrNot != "2")
        {
            //获得渠道中是否显示福利按钮
            SDK_Manager.instance.IsShowADButton(isShowADButton.ToString());
        }
        else
        {
            // When the flag is "2", the flag string is passed through unchanged instead of the
            // HIDE value set in TimeOperation.
            SDK_Manager.instance.IsShowADButton(KeyWord.instance.isShowOrNot);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    //保存TimeData
    void SaveDateTimeData()
    {
        PlayerPrefs.SetInt(dateTimeDataPlayerPrefsKey, dateTimeData);
    }

    //读取TimeData
    void LoadDateTimeData()
    {
        if (PlayerPrefs.HasKey(dateTimeDataPlayerPrefsKey))
        {
            dateTimeData = PlayerPrefs.GetInt(dateTimeDataPlayerPrefsKey);
        }
        else
        {
            // A missing key is saved as 0, which TimeOperation reads as no recorded day, so a
            // reset follows.
            dateTimeData = 0;
            SaveDateTimeData();
        }
    }

    //读取是否要显示福利按钮的状态值
    private void LoadADButtonIsShow()
    {
        if (PlayerPrefs.HasKey(isShowADButtonPlayerPrefsKey))
        {
            isShowADButton = PlayerPrefs.GetInt(isShowADButtonPlayerPrefsKey);
        }
        else
        {
            // A missing key defaults to SHOW in memory only; nothing is written until a daily
            // reset or SetIsShowADButton.
            isShowADButton = (int)ADButtonType.SHOW;
        }
    }

    //保存是否要显示福利按钮的状态值
    private void SaveADButtonIsShow()
    {
        PlayerPrefs.SetInt(isShowADButtonPlayerPrefsKey, isShowADButton);
    }


    public void SetIsShowADButton(int value)
    {
        isShowADButton = value;
        SaveADButtonIsShow();
        SDK_Manager.instance.IsShowADButton(value.ToString());
    }
    private void TimeOperation()
    {
        // For example, month 3 and day 7 add 307 to year*10000, so every calendar day gives a
        // different integer.
        int nowTime = System.DateTime.Now.Year * 10000 + System.DateTime.Now.Month * 100 + System.DateTime.Now.Day;

        LoadDateTimeData();

        if (KeyWord.instance.isShowOrNot != "2")
        {
            LoadADButtonIsShow();
        }
        else
        {
            isShowADButton = (int)ADButtonType.HIDE;
        }

            //初始化日期存储数据
            if (dateTimeData != nowTime || dateTimeData == 0)
        {
            if(KeyWord.instance.isShowOrNot != "2")
            {
                isShowADButton = (int)ADButtonType.SHOW;
                KeyWord.instance.adNumber = 2;
                SaveADButtonIsShow();
            }
            else
            {
                isShowADButton = (int)ADButtonType.HIDE;
                SaveADButtonIsShow();
            }
            // Saving today's date makes later enables on the same day skip this reset.
            dateTimeData = nowTime;
            SaveDateTimeData();
        }
    }
}
