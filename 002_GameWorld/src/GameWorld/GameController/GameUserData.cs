/*
 * Keeps save data as a string-to-string dictionary and converts it to bytes and back. The bytes
 * hold a 32-bit entry count and then each key and value as a length-prefixed UTF-8 string;
 * Serialize writes them and Deserialize reads them in the same order. setTimeData stores the save
 * time in the same dictionary, so it travels with the data.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;

namespace GameWorld.GameController
{
    /// <summary>
    /// 玩家存档：字符串键值表，可序列化成字节保存（本地或云端），setTimeData 记下保存时间用来比较新旧
    /// </summary>
    public class GameUserData
    {
        const string TimeKey = "time";

        public Dictionary<string, string> dataDic { get; set; } = new Dictionary<string, string>();

        public void set_data(string key, string value)
        {
            dataDic[key] = value;
        }

        /// <summary>
        /// 没有这个键时返回 null
        /// </summary>
        public string get_data(string key)
        {
            string value;
            dataDic.TryGetValue(key, out value);
            return value;
        }

        /// <summary>
        /// Entries with the same key in dic are overwritten; its other entries are kept.
        /// </summary>
        public void copyTo(Dictionary<string, string> dic)
        {
            foreach (KeyValuePair<string, string> item in dataDic)
            {
                dic[item.Key] = item.Value;
            }
        }

        /// <summary>
        /// 记下当前时间（Unix 秒）
        /// </summary>
        public void setTimeData()
        {
            dataDic[TimeKey] = DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString();
        }

        public byte[] Serialize()
        {
            using (MemoryStream stream = new MemoryStream())
            {
                using (BinaryWriter writer = new BinaryWriter(stream, Encoding.UTF8))
                {
                    writer.Write(dataDic.Count);
                    foreach (KeyValuePair<string, string> item in dataDic)
                    {
                        writer.Write(item.Key);
                        // A null value is written as an empty string and reads back as "" rather
                        // than null.
                        writer.Write(item.Value ?? "");
                    }
                }
                // ToArray runs after the writer is disposed, which flushes it, and a closed
                // MemoryStream still allows ToArray.
                return stream.ToArray();
            }
        }

        /// <summary>
        /// 用字节里的数据替换当前的数据
        /// </summary>
        public void Deserialize(byte[] bytes)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(bytes), Encoding.UTF8))
            {
                // A negative count skips the loop and gives an empty dictionary; a short buffer
                // throws partway through.
                int count = reader.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    string key = reader.ReadString();
                    dic[key] = reader.ReadString();
                }
            }
            // The new dictionary replaces the old one only after every entry has been read, so a
            // throw leaves the current data as it was.
            dataDic = dic;
        }
    }
}
