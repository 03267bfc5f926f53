namespace TryUpdate
{
    /// <summary>
    /// 按分包号移除、取消 AAB 资源包，由渠道 SDK 执行
    /// </summary>
    public static class UpdatePack
    {
        public static void removePackBySplitNum(int num)
        {
            SDKHelper.instance.sdkParent.removePackBySplitNum(num);
        }

        public static void cancelAABBySplitNum(int num)
        {
            SDKHelper.instance.sdkParent.cancelAABBySplitNum(num);
        }
    }
}
