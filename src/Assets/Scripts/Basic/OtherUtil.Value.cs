namespace Assets.Scripts.Basic
{
    public partial class OtherUtil
    {
        public static string GetValueByKeyFromJsonData(JsonData data, string key, string defaultValue)
        {
            if (data == null || !data.IsObject || !data.ContainsKey(key) || data[key] == null)
            {
                return defaultValue;
            }
            return data[key].ToString();
        }

        /// <summary>
        /// SDK 相关的本地键值，存于本地配置
        /// </summary>
        public static string GetSDKValueByKey(string key, string defaultValue)
        {
            return PlayerPrefs.GetString(key, defaultValue);
        }

        public static void SetSDKValueByKey(string key, string value)
        {
            PlayerPrefs.SetString(key, value);
        }
    }
}
