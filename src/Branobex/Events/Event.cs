/*
 * Base event holding the type string that a dispatcher looks handlers up by; Clear nulls it, and
 * subclasses override Clear to reset their own fields too.
 */
namespace Branobex.Events
{
    public class Event : IClear
    {
        public string type;

        public static string Event_Def = "event_def";

        /// <summary>
        /// 构造
        /// </summary>
        public Event()
        {
            
        }

        public Event(string type)
        {
            this.type = type;
        }

        /// <summary>
        /// 清除.
        /// </summary>
        public virtual void Clear()
        {
            type = null;
        }
    }
}
