/*
 * A TcpGameClient that always uses the scene set of status event names, whatever name it is given.
 */
using Branobex.Events;

namespace Branobex.Net
{
    public class TcpSceneGameClient : TcpGameClient
    {
        public TcpSceneGameClient(string name) : base(name)
        {
            
        }

        /// <summary>
        /// Runs from the base constructor and replaces the name-based choice made by the base
        /// InitEvent.
        /// </summary>
        protected override void InitEvent()
        {
            UnityEngine.Debug.Log("TcpSceneGameClient.InitEvent() start" );
            envMsgSuc = NetStatusEvent.EVENT_SCENE_CONNECTION_SUCCEED;
            envMsgRecSuc = NetStatusEvent.EVENT_SCENE_RECONNECTION_SUCCEED;
            envMsgFail = NetStatusEvent.EVENT_SCENE_CONNECTION_FAIL;
            envMsgTimeOut = NetStatusEvent.EVENT_SCENE_CONNECTION_TIMEOUT;
            envMsgDisCon = NetStatusEvent.EVENT_SCENE_DISCONNECT;
            envMsgSendFail = NetStatusEvent.EVENT_SCENE_SEND_FAIL;
            UnityEngine.Debug.Log("TcpSceneGameClient.InitEvent() end");
        }
    }
}
