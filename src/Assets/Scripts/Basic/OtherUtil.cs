using UnityEngine;
using LuaInterface;
namespace Assets.Scripts.Basic
{
    public partial class OtherUtil
    {

        public static void test_ret_void()
        {
        }
        public static int age = 10;
        public static string test_ret_string()
        {
            return "";
        }

        public static int Age
        {
            set { age = value; }
            get { return age; }
        }

        public static string say_hello(string msg)
        {
            return "say hello " + msg;
        }

        public static int say_age(int age)
        {
            OtherUtil.age = age + 1;
            return OtherUtil.age;
        }

        public static string say_hello_all(string name, int age)
        {
            return name + " age is " + age;
        }

        public static void removePackBySplitNum(int num)
        {
            TryUpdate.UpdatePack.removePackBySplitNum(num);
        }

        public static void cancelAABBySplitNum(int num)
        {
            TryUpdate.UpdatePack.cancelAABBySplitNum(num);
        }

        public static string GetUpdateUpkCompressMode()
        {
#if REMOTE_VERIFY || UNITY_EDITOR
            return "normal";
#else
            return "aes";
#endif
        }

        public static string GetAppSpliteCompressMode()
        {
            return BridgeObject.Instance.getAppSpliteCompressMode();
        }

        public static void SetConnectTimeout(int timeout)
        {
            BridgeObject.Instance.SetConnectTimeout(timeout);
        }

        public static void SetHeartbeatDelay(int delay)
        {
            BridgeObject.Instance.SetHeartbeatDelay(delay);
        }

        public static void SetHeartbeatTimeout(int timeout)
        {
            BridgeObject.Instance.SetHeartbeatTimeout(timeout);
        }

        public static void SetProgressPercent(int percent, int bright)
        {
            BridgeObject.Instance.SetProgressPercent(percent, bright);
        }

        public static void startAppSplitDecode()
        {
            BridgeObject.Instance.startAppSplitDecode();
        }

        public static void AppSplitError(string errcode)
        {
            BridgeObject.Instance.appSplitError(errcode);
        }

        public static int GetCurSplit()
        {
#if AppSplite
            return SplitDataEntry.curAppSplit;
#else
                return 0;
#endif
        }
    }

}
