/*
 * Exposes two TCP connections, a game one and a scene one, to Lua: Lua calls connect, send, close
 * and reconnect-state methods here, and data and status events from either connection are
 * forwarded to functions in the Lua table SocketClientLua. Both clients are static fields created
 * when the type first initializes, so all instances share them. The constructor installs this
 * instance's handlers on both clients and stores it in ins, so the most recently built instance
 * receives all events. Most members come in pairs, the plain one acting on the game connection and
 * the Scene one on the scene connection; Clear and Close act on both.
 */
using Branobex.Net;
using UnityEngine;
using LuaInterface;
 
public class TcpGameClientForLua
{
    public static string GAME="game";
    public static string SCENE = "scene";

    public static TcpGameClientForLua ins = null;

    /// <summary>
    /// The game client comes from AbstractTcpClient.GetIns and the scene client from createNewIns,
    /// each given one of the names above.
    /// </summary>
    private static AbstractTcpClient tcp = AbstractTcpClient.GetIns(GAME);
    private static AbstractTcpClient sceneTcp = AbstractTcpClient.createNewIns(SCENE);

    /**
    * 是否关闭心跳包检测
    * true:关闭 false:打开
    * */
    public bool dotCutNet
    {
        set
        {
            // Heartbeat times are synced only when the game client's flag goes from true to false;
            // the scene client's own flag is not checked, and both flags are then set to value.
            if (tcp.dotCutNet != value)
            {
                if (value ==false)//从禁止变为不禁止，说明是要刷新，避免发送了心跳包但是不等待，就失效
                {
                    tcp.SynLastHeartBeatTime();
                    sceneTcp.SynLastHeartBeatTime();
                }
            }
            tcp.dotCutNet = value;
            sceneTcp.dotCutNet = value;
        }
        get
        {
            // Reads only the game client's flag, though the setter writes both.
            return tcp.dotCutNet;
        }
    }

    public TcpGameClientForLua() {
        // A later instance replaces ins and all four callbacks, so only one instance receives
        // events at a time.
        ins = this;
        tcp.dataInCallBack = _DataIn;
        tcp.netStatuCallBack = _NetStatuHandler;

        sceneTcp.dataInCallBack = _SceneDataIn;
        sceneTcp.netStatuCallBack = _SceneNetStatuHandler;
    }

    public void Clear()
    {
        tcp.Clear();
        sceneTcp.Clear();
    }
    
    public void Close()
    {
        tcp.Close();
        sceneTcp.Close();
    }
    
    public void CloseScene()
    {
        // Only the scene connection closes; the game connection stays up.
        sceneTcp.Close();
    }
    
    public void Connect(string ip, int port,int serverId = -1)
    {
        Logger.Log("TcpGameClientForLua:Connect() ip:" + ip + ",port:" + port + ",serverId:" + serverId);
        // serverId defaults to -1 when the caller gives none and is passed through as is.
        tcp.Connect(ip, port, serverId);
    }
    
    public void SetConnectTimeout(int time)
    {
        Logger.Log("TcpGameClientForLua:SetConnectTimeout() time:" + time);
        // This and the two heartbeat setters write static fields of AbstractTcpClient, so the
        // value is shared by the game and scene clients.
        AbstractTcpClient.mConnectTimeout = time;
    }
    
    public void SetHeartbeatDelay(int time)
    {
        Logger.Log("TcpGameClientForLua:SetHeartbeatDelay() time:" + time);
        AbstractTcpClient.mHeartbeatDelay = time;
    }
    
    public void SetHeartbeatTimeout(int time)
    {
        Logger.Log("TcpGameClientForLua:SetHeartbeatTimeout() time:" + time);
        AbstractTcpClient.mHeartbeatTimeout = time;
    }
    
    public void forceReconnect(string msg)
    {
        // The methods from here through GetReconnectedNum touch only the game client; the Scene
        // versions below do the same on sceneTcp.
        tcp.forceReconnect(msg);
    }
    
    public void SetReconnecting(bool is_reconnecting)
    {
        tcp.SetReconnecting(is_reconnecting);
    }
    
    public bool GetReconnecting()
    {
        return tcp.GetReconnecting();
    }
    
    public void SetConnecting(bool is_connecting)
    {
        tcp.SetConnecting(is_connecting);
    }
    
    public bool GetConnecting()
    {
        return tcp.GetConnecting();
    }
    
    public void SetIsConnectSuccess(bool isConnectSuccess)
    {
        tcp.SetIsConnectSuccess(isConnectSuccess);
    }
    
    public bool GetIsConnectSuccess()
    {
        return tcp.GetIsConnectSuccess();
    }
    
    public void SetReconnectedNum(int num)
    {
        tcp.SetReconnectedNum(num);
    }
    
    public int GetReconnectedNum()
    {
        return tcp.GetReconnectedNum();
    }
    
    public void forceReconnectScene(string msg)
    {
        sceneTcp.forceReconnect(msg);
    }
    
    public void SetReconnectingScene(bool is_reconnecting)
    {
        sceneTcp.SetReconnecting(is_reconnecting);
    }
    
    public bool GetReconnectingScene()
    {
        return sceneTcp.GetReconnecting();
    }
    
    public void SetConnectingScene(bool is_connecting)
    {
        sceneTcp.SetConnecting(is_connecting);
    }
    
    public bool GetConnectingScene()
    {
        return sceneTcp.GetConnecting();
    }
    
    public void SetIsConnectSuccessScene(bool isConnectSuccess)
    {
        sceneTcp.SetIsConnectSuccess(isConnectSuccess);
    }
    
    public bool GetIsConnectSuccessScene()
    {
        return sceneTcp.GetIsConnectSuccess();
    }
    
    public void SetReconnectedNumScene(int num)
    {
        sceneTcp.SetReconnectedNum(num);
    }
    
    public int GetReconnectedNumScene()
    {
        return sceneTcp.GetReconnectedNum();
    }
    
    public void ConnectScene(string ip, int port, int serverId = -1)
    {
        Logger.Log("TcpGameClientForLua:ConnectScene() ip:" + ip + ",port:" + port);
        sceneTcp.Connect(ip, port, serverId);
    }

    /**
* 收到协议数据后的回调
* 这里进行全局派发
* */
    private void _DataIn(int cmd, object data)
    {
        // cmd and data go unchanged to the Lua function named here, so renaming that Lua function
        // stops delivery.
        LuaClientBranobex.CallLuaFunction("SocketClientLua.DataIn", cmd, data);
    }

    private void _NetStatuHandler(string statu, string err)
    {
        LuaClientBranobex.CallLuaFunction("SocketClientLua.NetStatuHandler", statu, err);
    }

    /**
    * 收到协议数据后的回调
    * 这里进行全局派发
    * */
    private void _SceneDataIn(int cmd, object data)
    {
        // Scene traffic goes to separate Lua entry points, so Lua can tell the two connections
        // apart.
        LuaClientBranobex.CallLuaFunction("SocketClientLua.SceneDataIn", cmd, data);
    }

    private void _SceneNetStatuHandler(string statu, string err)
    {
        LuaClientBranobex.CallLuaFunction("SocketClientLua.SceneNetStatuHandler", statu, err);
    }

    //发送文本数据
    public void SendStrMessage(int cmd, string data)
    {
        tcp.SendString(cmd, data);
    }
    //发送二进制数据
    public void SendMessage(int cmd, byte[] data)
    {
        tcp.SendBytes(cmd, data);
    }

    //发送文本数据
    public void SendSceneStrMessage(int cmd, string data)
    {
        sceneTcp.SendString(cmd, data);
    }
    //发送二进制数据
    public void SendSceneMessage(int cmd, byte[] data)
    {
        sceneTcp.SendBytes(cmd, data);
    }

    public int netDelay
    {
        // Reports the game connection only; there is no scene counterpart.
        get { return tcp.netDelay; }
    }
}
