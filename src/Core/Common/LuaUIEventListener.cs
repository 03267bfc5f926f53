/*
 * Relays UI event messages on this object to Lua functions registered under the event's name,
 * passing the object itself and any event value as the second argument. Most events are dropped
 * unless the object has an enabled Collider. Drag start, drag and drag end are passed regardless
 * of the collider.
 */
using LuaInterface;
using UnityEngine;

namespace Core.Common
{
    public class LuaUIEventListener : LuaBehaviour
    {
        /// <summary>
        /// Cached collider. While it is null the lookup repeats on each access, so a collider added
        /// later is still found.
        /// </summary>
        Collider _c;

        bool isColliderEnabled
        {
            get
            {
                if (_c == null)
                {
                    _c = GetComponent<Collider>();
                }
                return _c != null && _c.enabled;
            }
        }

        /// <summary>
        /// Public entry point that goes through the same collider check as OnClick.
        /// </summary>
        public void OnClickEvent()
        {
            OnClick();
        }

        void OnSubmit()
        {
            if (isColliderEnabled)
                _CallDelegate("OnSubmit",gameObject, null);
        }

        void OnClick()
        {
            if (isColliderEnabled)
                _CallDelegate("OnClick",gameObject, null);
        }

        void OnDoubleClick()
        {
            if (isColliderEnabled)
                _CallDelegate("OnDoubleClick", gameObject, null);
        }

        /// <summary>
        /// The boxed bool is never null, so Lua receives two arguments even when isOver is false.
        /// </summary>
        void OnHover(bool isOver)
        {
            if (isColliderEnabled)
                _CallDelegate("OnHover",gameObject, isOver);
        }

        void OnPress(bool isPressed)
        {
            if (isColliderEnabled)
                _CallDelegate("OnPress",gameObject, isPressed);
        }

        void OnSelect(bool selected)
        {
            if (isColliderEnabled)
                _CallDelegate("OnSelect",gameObject, selected);
        }

        void OnScroll(float delta)
        {
            if (isColliderEnabled)
                _CallDelegate("OnScroll",gameObject, delta);
        }

        /// <summary>
        /// There is no collider check here, so a drag begun with the collider disabled still
        /// reports its start.
        /// </summary>
        void OnDragStart()
        {
            _CallDelegate("OnDragStart", gameObject, null);
        }

        /// <summary>
        /// The Vector2 is boxed and passed as the second Lua argument.
        /// </summary>
        void OnDrag(Vector2 delta)
        {
            _CallDelegate("OnDrag", gameObject, delta);
        }

        void OnDragOver()
        {
            if (isColliderEnabled)
                _CallDelegate("OnDragOver", gameObject, null);
        }

        void OnDragOut()
        {
            if (isColliderEnabled)
                _CallDelegate("OnDragOut", gameObject, null);
        }

        /// <summary>
        /// There is no collider check, so every drag that reached Lua also reports its end.
        /// </summary>
        void OnDragEnd()
        {
            _CallDelegate("OnDragEnd", gameObject, null);
        }

        void OnDrop(GameObject go)
        {
            if (isColliderEnabled)
                _CallDelegate("OnDrop", gameObject, go);
        }

        void OnKey(KeyCode key)
        {
            if (isColliderEnabled)
                _CallDelegate("OnKey", gameObject, key);
        }

        void OnTooltip(bool show)
        {
            if (isColliderEnabled)
                _CallDelegate("OnTooltip", gameObject, show);
        }
    }
}
