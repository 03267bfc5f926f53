/*
 * Forwards Start, OnEnable, OnDisable, OnDestroy and OnRecycle to Lua functions registered under
 * those same names, passing no arguments.
 */
using LuaInterface;
using UnityEngine;

namespace Core.Common
{
    public class LuaPanel : LuaBehaviour
    {
        public bool canPool = false;

        private void Start()
        {
            _CallDelegate("Start");
        }

        void OnEnable()
        {
            _CallDelegate("OnEnable");
        }

        void OnDisable()
        {
            _CallDelegate("OnDisable");
        }

        protected override void OnDestroy()
        {
            // Lua sees OnDestroy before base disposes the functions. OnApplicationQuit reaches
            // this override too.
            _CallDelegate("OnDestroy");
            base.OnDestroy();
        }

        public void OnRecycle()
        {
            _CallDelegate("OnRecycle");
        }
    }
}
