/*
 * Keeps a registry of GameObjects and, on each update, switches every enabled entry on or off
 * depending on whether its axis-aligned bounds intersect the chosen camera's view frustum. Entries
 * live in two parallel static lists: _actives holds the per-object data and _gos holds the
 * objects, so each add and remove touches both at the same index. A camera must be set through
 * InitScene or SetCamera before UpdateAll or Update runs. Handlers registered per type with
 * SetHandler replace the plain SetActive call for that type, and destroyed objects are pruned
 * during EnableType, UpdateAll and Update.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace Core{

    /// <summary>
    /// 基本原理，记录需要检测的物体，每帧计算物体是否在相机范围，如果是，就激活物体
    /// 如果不是，就关闭物体
    /// </summary>
    public class CameraActiveMgr
    {
        /// <summary>
        /// AddActive refuses new entries once the count equals this value, while AddActives still
        /// adds them and only logs an error once the count goes past it.
        /// </summary>
        public static int maxActive = 512;    //大场景需要激活的物件也可能非常多，如果达到512，设计上肯定哪里出了问题，应该优化了，故不使用超过512的缓存体系

        private static Camera _cameraer;

        /// <summary>
        /// Frustum planes shared by UpdateAll, Update and both TestPlanesAABB overloads; the tests
        /// use whatever the last UpdateAll or Update computed.
        /// </summary>
        private static Plane[] planes = new Plane[6];

        /// <summary>
        /// Per-object record; being a struct, any change read out of _actives must be written back
        /// by index, as EnableType does.
        /// </summary>
        struct ActiveInfo : IClear
        {
            internal Bounds bounds;
            /// <summary>
            /// When false, UpdateAll and Update skip the entry; only EnableType changes it after
            /// creation.
            /// </summary>
            internal bool enable;
            internal int type;
            internal bool canMove;
            internal GameObject go;
            /// <summary>
            /// Cached only when canMove is true, and read only in that case.
            /// </summary>
            internal Transform trf;

            /// <summary>
            /// Drops the object references but leaves bounds, type and flags as they were.
            /// </summary>
            public void Clear()
            {
                go = null;
                trf = null;
            }
        }

        /// <summary>
        /// Index i here pairs with index i in _actives; Contains on this list is the duplicate
        /// check when adding.
        /// </summary>
        private static List<GameObject> _gos = new List<GameObject>();
        private static List<ActiveInfo> _actives = new List<ActiveInfo>();
        private static Dictionary<int, Action<GameObject, bool>> _handlers = new Dictionary<int, Action<GameObject, bool>>();

        /// <summary>
        /// 场景切换需要清空处理
        /// </summary>
        public static void InitScene()
        {
            // Camera.main is tried only when no camera is set yet, so a camera already set is
            // kept.
            if (_cameraer == null) SetCamera(Camera.main);
            if (_cameraer == null)
            {
                Camera[] cameras = GameObject.FindObjectsOfType<Camera>();
                // Walks the cameras from last to first and takes the first one that clears to the
                // skybox; if none does, the camera stays null.
                for (int i = cameras.Length - 1; i >= 0; i--)
                {
                    if (cameras[i].clearFlags == CameraClearFlags.Skybox)
                    {
                        SetCamera(cameras[i]);
                        return;
                    }
                }
            }
        }

        public static void SetCamera(Camera c)
        {
            _cameraer = c;
        }

        //如果确实需要自定义聚拢管理，那么就用它，如血瓶Ui,我们也考虑使用这种方式管理
        public static void SetHandler(int type, Action<GameObject, bool> handler)
        {
            // A null handler unregisters the type, so its entries fall back to SetActive.
            if (handler == null)
            {
                _handlers.Remove(type);
                return;
            }

            if (_handlers.ContainsKey(type))
            {
                _handlers[type] = handler;
                return;
            }
            _handlers.Add(type, handler);
        }

        public static void AddActives(LuaInterface.LuaTable gs, int type, bool canMove)
        {
            var _actives = CameraActiveMgr._actives;
            var _gos = CameraActiveMgr._gos;
            // The Lua table is indexed from 1, so the loop reads gs[Length] down to gs[1].
            for(int i = gs.Length;i>0;--i)
            {
                var go = gs[i] as GameObject;
                // A duplicate ends the whole call: entries already added in this loop stay
                // registered and the remaining ones are not added.
                if (_gos.Contains(go))
                {
                    UnityEngine.Debug.LogError(string.Format("AddActives Exists, go={0}", go));
                    return;
                }
                var activeInfo = GetActiveInfo(go, type, canMove);
                _actives.Add(activeInfo);
                _gos.Add(go);
            }

            // The limit is checked only after adding, so the lists may hold more than maxActive;
            // this branch only logs a summary of names.
            if(_gos.Count > CameraActiveMgr.maxActive)
            {
                UnityEngine.Debug.LogError(string.Format("AddActives max,outprintGos={0}", outprintGos(_gos)));
                return;
            }
        }

        /// <summary>
        /// Counts objects by name and returns text such as Tree-3,Rock-1, showing which objects
        /// fill the list.
        /// </summary>
        private static string outprintGos(List<GameObject> gs)
        {
            var gss = new Dictionary<string, int>();
            for (int l = gs.Count - 1; l >= 0; --l)
            {
                GameObject go = gs[l];
                int count = 0;
                var name = go.name;
                if(gss.TryGetValue(name, out count))
                {
                    gss[name] = count + 1;
                    continue;
                }
                gss.Add(name, 1);
            }
            var sb = new StringBuilder();
            var keys = new List<string>(gss.Keys);
            for (int i = keys.Count - 1; i >= 0; --i){
                sb.Append(keys[i]).Append('-').Append(gss[keys[i]]).Append(',');
            }
            return sb.ToString();
        }

        public static void AddActive(GameObject go, int type, bool canMove)
        {
            if (!go) 
            {
                return;
            }
            if (_gos.Contains(go))
            {
                return;
            }
            if (_gos.Count == maxActive)
            {
                return;
            }
            var activeInfo = GetActiveInfo(go, type, canMove);
            _actives.Add(activeInfo);
            _gos.Add(go);
        }

        public static void RemoveActive(GameObject go)
        {
            if (!go) 
            {
                return;
            }
            var _actives = CameraActiveMgr._actives;
            // Searches from the end and removes the first match found, at the same index in both
            // lists.
            for (int i = _actives.Count - 1; i >= 0; i--)
            {
                if (_actives[i].go == go)
                {
                    _actives.RemoveAt(i);
                    _gos.RemoveAt(i);
                    break;
                }
            }
        }

        private static ActiveInfo GetActiveInfo(GameObject go, int type, bool canMove)
        {
            var info = new ActiveInfo();
            //不能单纯取bounds，会有镜头内部物件AABB没有的问题
            info.bounds = GetBounds(go);
            info.enable = true;
            info.type = type;
            info.canMove = canMove;
            // Only movable objects keep a Transform, used each pass to move the bounds centre;
            // static objects keep the bounds captured here.
            if (canMove)
            {
                info.trf = go.transform;
            }
            info.go = go;
            return info;
        }

        public static Bounds GetBounds(GameObject go)
        {
            Bounds bounds;
            var r = go.GetComponent<Renderer>();
            if (!r)
            {
                r = go.GetComponentInChildren<Renderer>();
            }
            if (r)
            {
                bounds = r.bounds;
                //始终有物体跳过，这里把bounds分开看
                if (bounds.center != Vector3.zero && bounds.size != Vector3.zero)
                {
                    // Reached only when neither centre nor size is zero; bounds centred at (0,0,0)
                    // with size (2,2,2) fall through to the collider check.
                    return bounds;
                }
            }

            var box = go.GetComponent<BoxCollider>();
            if (box)
            {
                var tf = go.transform;
                // The collider centre is added to the world position without rotation or scale,
                // while the size is scaled per axis: size (2,1,1) with lossyScale (3,3,3) gives
                // (6,3,3).
                var pos = tf.position + box.center;
                var size = box.size;
                var lscale = tf.lossyScale;
                size.x *= lscale.x;
                size.y *= lscale.y;
                size.z *= lscale.z;
                bounds = new Bounds(pos, size);
                return bounds;
            }

            // Last fallback: a 1x1x1 box at the object's position.
            bounds = new Bounds();
            bounds.center = go.transform.position;
            bounds.size = Vector3.one;
            return bounds;
        }

        public static void EnableType(int type, bool val)
        {
            var _actives = CameraActiveMgr._actives;
            Action<GameObject, bool> handler = null;
            var custom = _handlers.TryGetValue(type, out handler);
            for (int i = _actives.Count - 1; i >= 0; i--)
            {
                var activeInfo = _actives[i];
                if (activeInfo.type != type) continue;
                var go = activeInfo.go;
                if (go)
                {
                    // The copy is written back so UpdateAll and Update see the new flag.
                    activeInfo.enable = val;
                    _actives[i] = activeInfo;
                    if (custom)
                    {
                        // With a handler registered, the handler alone decides what val does and
                        // SetActive is not called.
                        handler(go, val);
                        continue;
                    }
                    if (go.activeSelf == val) continue;
                    go.SetActive(val);
                }
                else
                {
                    // A destroyed object is pruned from both lists at the same index; iterating
                    // backwards keeps the indices still to visit valid.
                    _actives.RemoveAt(i);
                    _gos.RemoveAt(i);
                }
            }
        }

        public static void UpdateAll()
        {
            // Planes come from the projection times view matrix of the camera set by InitScene or
            // SetCamera, so that camera must be set before this runs.
            CameraActiveUtil.CalculateFrustumPlanes(planes, _cameraer.projectionMatrix * _cameraer.worldToCameraMatrix);
            bool isactive;
            var _actives = CameraActiveMgr._actives;
            Action<GameObject, bool> handler = null;

            for (int i = _actives.Count - 1; i >= 0; i--)
            {
                var act = _actives[i];
                // Entries switched off by EnableType keep whatever state EnableType gave them.
                if (!act.enable) continue;
                var go = act.go;
                if (go)
                {
                    if (act.canMove)
                    {
                        act.bounds.center = act.trf.position;
                    }
                    isactive = GeometryUtility.TestPlanesAABB(planes, act.bounds);
                    // The handler is looked up per entry here because types vary within the loop.
                    if (_handlers.TryGetValue(act.type, out handler))
                    {
                        handler(act.go, isactive);
                        continue;
                    }
                    // SetActive is skipped when the object is already in the wanted state.
                    if (go.activeSelf == isactive) continue;
                    go.SetActive(isactive);
                }
                else
                {
                    _actives.RemoveAt(i);
                    _gos.RemoveAt(i);
                }
            }
        }

        public static void Update(int type)
        {
            // These planes come from Unity's helper and replace the shared array, which the
            // TestPlanesAABB overloads then read.
            planes = GeometryUtility.CalculateFrustumPlanes(_cameraer);
            bool isactive;
            var _actives = CameraActiveMgr._actives;
            Action<GameObject, bool> handler = null;
            var custom = _handlers.TryGetValue(type, out handler);

            for (int i = _actives.Count - 1; i >= 0; i--)
            {
                var act = _actives[i];
                if (!act.enable) continue;
                if (act.type != type) continue;
                var go = act.go;
                if (go)
                {
                    if (act.canMove)
                    {
                        act.bounds.center = act.trf.position;
                    }
                    isactive = GeometryUtility.TestPlanesAABB(planes, act.bounds);
                    if (custom)
                    {
                        handler(go, isactive);
                        continue;
                    }
                    if (go.activeSelf == isactive) continue;
                    go.SetActive(isactive);
                }
                else
                {
                    _actives.RemoveAt(i);
                    _gos.RemoveAt(i);
                }
            }
        }

        public static bool TestPlanesAABB(GameObject go)
        {
            if (!go) {
                return false;
            }
            // Bounds are rebuilt from the object's current renderer or collider and tested against
            // the planes from the last UpdateAll or Update.
            return GeometryUtility.TestPlanesAABB(planes, GetBounds(go));
        }

        public static bool TestPlanesAABB(Bounds bounds)
        {
            return GeometryUtility.TestPlanesAABB(planes, bounds);
        }

        public static void Clear()
        {
            // The camera is dropped too, so InitScene or SetCamera must run again before the next
            // UpdateAll or Update; registered handlers stay.
            _cameraer = null;
            _actives.Clear();
            _gos.Clear();
        }
    }
}
