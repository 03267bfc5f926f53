using Branobex.Net;

/// <summary>
/// 原生层与游戏之间的桥：网络时间设置、进度、分包解压通知
/// </summary>
public class BridgeObject
{
    private static BridgeObject _instance;

    public static BridgeObject Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new BridgeObject();
            }
            return _instance;
        }
    }

    public string getAppSpliteCompressMode()
    {
        return AssetConst.app_splite_compress_mode;
    }

    public void SetConnectTimeout(int timeout)
    {
        AbstractTcpClient.mConnectTimeout = timeout;
    }

    public void SetHeartbeatDelay(int delay)
    {
        AbstractTcpClient.mHeartbeatDelay = delay;
    }

    public void SetHeartbeatTimeout(int timeout)
    {
        AbstractTcpClient.mHeartbeatTimeout = timeout;
    }

    public void SetProgressPercent(int percent, int bright)
    {
        Core.VersionMgr.instance.SetProgressPercent(percent, bright);
    }

    //分包解压在原生层进行
    public void startAppSplitDecode()
    {
        SDKHelper.instance.sdkParent.common_fun_void("startAppSplitDecode", "", "");
    }

    public void appSplitError(string errcode)
    {
        Logger.LogError("BridgeObject:appSplitError() errcode:" + errcode);
        SDKHelper.instance.sdkParent.common_fun_void("appSplitError", errcode, "");
    }
}
