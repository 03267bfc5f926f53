/*
 * A scene component holding a text asset and a tag object; SetCurChunkLoadDelegate runs the
 * callback at once, skipping null.
 */
using UnityEngine;
using Assets.Scripts.Basic;
using Assets.Scripts.xLua;

namespace Assets.Scripts.SceneCutting
{
    public class AutoLoadScene : SealedMonoBehaviour
    {
        public TextAsset file;
        public GameObject tagObj;
        public void SetCurChunkLoadDelegate(System.Action p_callback)
        {
            if (p_callback != null)
                p_callback();
        }
    }
}
