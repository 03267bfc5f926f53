/*
 * Status event for the network layer: type holds one of the static keys, a set for the main
 * connection and a matching set for the scene connection, and message carries optional text. Both
 * Init overloads return the same instance so a caller can fill it and queue it in one expression.
 */
namespace Branobex.Events
{ 
    public class NetStatusEvent : Event
    {
        public static string EVENT_CONNECTION_SUCCEED = "event_connection_succeed";

        public static string EVENT_RECONNECTION_SUCCEED = "event_reconnection_succeed";

        public static string EVENT_CONNECTION_FAIL = "event_connection_fail";

        public static string EVENT_CONNECTION_TIMEOUT = "event_connection_timeout";

        public static string EVENT_DISCONNECT = "event_disconnect";

        public static string EVENT_SEND_FAIL = "event_send_fail";



        public static string EVENT_SCENE_CONNECTION_SUCCEED = "event_scene_connection_succeed";

        public static string EVENT_SCENE_RECONNECTION_SUCCEED = "event_scene_reconnection_succeed";

        public static string EVENT_SCENE_CONNECTION_FAIL = "event_scene_connection_fail";

        public static string EVENT_SCENE_CONNECTION_TIMEOUT = "event_scene_connection_timeout";

        public static string EVENT_SCENE_DISCONNECT = "event_scene_disconnect";

        public static string EVENT_SCENE_SEND_FAIL = "event_scene_send_fail";

        public string message;

        /// <summary>
        /// Leaves message untouched, so a reused instance keeps the text from its last two-argument
        /// Init.
        /// </summary>
        public NetStatusEvent Init(string type)
        {
            this.type = type;
            return this;
        }

        public NetStatusEvent Init(string type, string msg)
        {
            this.type = type;
            this.message = msg;
            return this;
        }
    }
}
