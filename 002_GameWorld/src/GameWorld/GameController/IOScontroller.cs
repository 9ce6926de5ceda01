/*
 * Handles iOS device checks, store links and save data. LoadData reads a Base64 string from
 * PlayerPrefs and passes it to OnLoadDataBack. That method decodes it into a fresh GameUserData
 * and puts it in _netuserdata only if decoding succeeds. WriteData encodes _pcuserdata the same
 * way, saves it and reports "1" to OnSaveDataBack, and readSuccess shows whether the last load
 * produced data.
 */
using System;
using UnityEngine;

namespace GameWorld.GameController
{
    /// <summary>
    /// iOS 相关：设备查询、商店页面、存档的读写。读写完成后回调 OnLoadDataBack / OnSaveDataBack，
    /// 数据是 GameUserData 序列化后的 Base64 字符串。这里没有 iOS 原生存储，存档保存在本地（PlayerPrefs）。
    /// </summary>
    [AddComponentMenu("IOScontroller")]
    public class IOScontroller : MonoBehaviour
    {
        const string SaveKey = "IOSUserData";

        public GameUserData _netuserdata = new GameUserData();  // 读回来的存档
        public GameUserData _pcuserdata = new GameUserData();   // 要写入的本机存档
        public bool readSuccess = false;

        static bool isIOS()
        {
            return Application.platform == RuntimePlatform.IPhonePlayer;
        }

        /// <summary>
        /// 刘海屏：iOS 上屏幕长宽比超过 2 的机型
        /// </summary>
        public static bool IsIOSBangSreen()
        {
            // A 1125 by 2436 screen gives 2436 / 1125, about 2.17, so true; 1080 by 1920 gives
            // about 1.78, so false. The w > 0 test avoids a division by zero.
            if (!isIOS()) return false;
            float w = Mathf.Min(Screen.width, Screen.height);
            float h = Mathf.Max(Screen.width, Screen.height);
            return w > 0 && h / w > 2f;
        }

        /// <summary>
        /// 云存档是否可用，"1" 可用，"0" 不可用
        /// </summary>
        public static string isEnable()
        {
            // Always reports "0", so cloud saving reads as unavailable.
            return "0";
        }

        public static bool isIPad()
        {
            return isIOS() && SystemInfo.deviceModel.StartsWith("iPad");
        }

        public void LoadData()
        {
            readSuccess = false;
            OnLoadDataBack(PlayerPrefs.GetString(SaveKey, ""));
        }

        public void OnLoadDataBack(string data)
        {
            // Cleared first, so an empty or undecodable string leaves readSuccess false and
            // _netuserdata unchanged.
            readSuccess = false;
            if (string.IsNullOrEmpty(data)) return;
            try
            {
                GameUserData userdata = new GameUserData();
                userdata.Deserialize(Convert.FromBase64String(data));
                _netuserdata = userdata;
                readSuccess = true;
            }
            catch (Exception e)
            {
                Debug.LogWarning("IOScontroller: bad user data " + e.Message);
            }
        }

        public void WriteData()
        {
            PlayerPrefs.SetString(SaveKey, Convert.ToBase64String(_pcuserdata.Serialize()));
            PlayerPrefs.Save();
            // "1" is reported right after Save returns; no other result is produced.
            OnSaveDataBack("1");
        }

        public void OnSaveDataBack(string result)
        {
            Debug.Log("IOScontroller: save data back " + result);
        }

        public void OnGoToAppStore()
        {
            if (!isIOS()) return;
            Debug.Log("IOScontroller: go to app store");
        }

        public void OnGoToAppStoreScore()
        {
            if (!isIOS()) return;
            Debug.Log("IOScontroller: go to app store score");
        }
    }
}
