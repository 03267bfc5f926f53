/*
 * Static helpers for an NGUI-based Unity UI look up child objects and components by string type
 * name, load and recycle UI prefabs, textures and effects through Resourcer, project world
 * positions into UI space, scale and control particle effects, and set shader values through
 * MaterialPropertyBlocks. Type names pass through ChangeClassName's map and are then compared with
 * the short Type.Name. _crossType turns a name into a Type, both for adding components and for
 * subclass matching. A UIRoot cached in uiroot is shared by the resolution and UI particle scaling
 * helpers. Particle scaling multiplies sizes in place, so repeated calls compound, and
 * ResetScaleParticleSystem multiplies by the reciprocal.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Core.Common;
using Effect;
using Addons.PostProcessingExtend.Scripts;
using Help;
using Map;

namespace Core.Utilities
{
    /// <summary>
    /// Every member is static; the _crossType table, the cached uiroot and textureFormat are the
    /// only shared state. Each _crossType key equals the short Type.Name of the type it maps to, so
    /// a key such as "Renderer" resolves to UnityEngine.Renderer. That Type is used for
    /// IsSubclassOf tests and for AddComponent in GetComponent.
    /// </summary>
    public class UIUtil
    {
        /// <summary>
        /// 所有空间能力类
        /// </summary>
        private static IDictionary<string, System.Type> _crossType = new Dictionary<string, System.Type>
    {
        { "UILabel", typeof(UILabel) },
        { "UISprite", typeof(UISprite) },
        { "UIButton", typeof(UIButton) },
        { "UIToggle", typeof(UIToggle) },
        { "UITexture", typeof(UITexture) },
        { "UIInput", typeof(UIInput) },
        { "UIScrollView", typeof(UIScrollView) },
        { "UISlider", typeof(UISlider) },
        { "UIScrollBar", typeof(UIScrollBar) },
        { "UIPlayTween", typeof(UIPlayTween) },
        { "UITable", typeof(UITable) },
        { "UISpriteAnimation", typeof(UISpriteAnimation) },
        { "Text", typeof(UnityEngine.UI.Text) },
        { "Image", typeof(UnityEngine.UI.Image) },
        { "Button", typeof(UnityEngine.UI.Button) },
        { "Transform", typeof(Transform) },
        { "LuaUIEventListener", typeof(LuaUIEventListener) },
        {"MyUICenterOnChild",typeof(MyUICenterOnChild)},
        { "BoxCollider", typeof(BoxCollider) },
        { "Avtar", typeof(Avtar) },
        { "UITextList", typeof(UITextList) },
        { "MeshFilter", typeof(MeshFilter) },
        { "MeshRenderer", typeof(MeshRenderer) },
        { "Animator", typeof(Animator) },
        { "UIScrollViewSRCSort", typeof(UIScrollViewSRCSort) },
        { "UICircleTable", typeof(UICircleTable) },
        { "UIDragCircleTable", typeof(UIDragCircleTable) },
        { "ScreenSpaceFog", typeof(ScreenSpaceFog) },
        { "RadialBlurEffect", typeof(RadialBlurEffect) },
        { "GrayFlashEffect", typeof(GrayFlashEffect) },
        { "CameraCurvesController", typeof(CameraCurvesController) },
        { "AnimatedDepth", typeof(AnimatedDepth) },
        { "UIColorGradientBloom", typeof(UIColorGradientBloom) },
        { "LineRenderer", typeof(LineRenderer) },
        { "UITextureUVMove", typeof(UITextureUVMove) },
        { "UIScrollViewCurvesSort", typeof(UIScrollViewCurvesSort) },
        { "ParticleSystemClipper", typeof(ParticleSystemClipper) },
        { "PostProcessingController", typeof(PostProcessingController)},
        { "UITextureCamera", typeof(UITextureCamera) },
        { "UIModelReflectionCamera", typeof(UIModelReflectionCamera)},
        { "SceneResLoadOnDemand", typeof(SceneResLoadOnDemand) },
        { "UIEllipseTable", typeof(UIEllipseTable) },
        { "UIDynamicGaussianBlur", typeof(UIDynamicGaussianBlur) },
        {"Renderer", typeof(Renderer)},
        {"SceneShadowMapCamera", typeof(SceneShadowMapCamera)},
        { "RoleSelfShadowMapCamera", typeof(RoleSelfShadowMapCamera)},

        { "LuaPanel", typeof(LuaPanel) },

    };

        /// <summary>
        /// Filled lazily by FindObjectOfType in the methods that need it, and never reset here.
        /// Unity's overloaded == reports a destroyed UIRoot as null, so the next caller looks it up
        /// again.
        /// </summary>
        protected static UIRoot uiroot;

        #region 相对路径

        /// <summary>
        /// 获取子节点
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="component"></param>
        /// <param name="prefix"></param>
        /// <param name="minIndex"></param>
        /// <param name="maxIndex"></param>
        /// <returns></returns>
        public static Component[] GetChildrenByName(Component parent, string component, string prefix, int minIndex, int maxIndex)
        {
            // The Component overloads in this region only forward parent.gameObject, so parent
            // must not be null, and their results match the GameObject overloads below.
            return GetChildrenByName(parent.gameObject, component, prefix, minIndex, maxIndex);
        }

        /// <summary>
        /// 获取所有子对象的指定Component
        /// </summary>
        public static Component[] GetChildrenByName(Component parent, string component, string prefix, int minIndex, int maxIndex, bool deep)
        {
            return GetChildrenByName(parent.gameObject, component, prefix, minIndex, maxIndex, deep);
        }

        /// <summary>
        /// 获取所有子对象的指定Component
        /// </summary>
        public static Component[] GetChildrenByName(Component parent, string component, params string[] names)
        {
            return GetChildrenByName(parent.gameObject, component, names);
        }

        /// <summary>
        /// 获取所有子对象的指定Component
        /// </summary>
        public static Component[] GetChildrenByName(Component parent, string component, bool deep, params string[] names)
        {
            return GetChildrenByName(parent.gameObject, component, deep, names);
        }

        /// <summary>
        /// 获取子对象 name 为节点下路径如 Mode/Icon
        /// </summary>

        public static Transform GetChildByName(Component parent, string name)
        {
            // Transform.Find takes a slash-separated path relative to parent, such as Mode/Icon,
            // also finds inactive children, and returns null when any step of the path is missing.
            return parent.transform.Find(name);
        }


        /// <summary>
        /// 获取子对象 name 为节点下路径如 Mode/Icon
        /// </summary>
        public static Component GetChildByName(Component parent, string component, string name)
        {
            return GetChildByName(parent.gameObject, component, name);
        }

        /// <summary>
        /// 获取子对象 不考虑节点深度
        /// </summary>
        public static Component GetChildByName(Component parent, string component, string name, bool deep)
        {
            return GetChildByName(parent.gameObject, component, name, deep);
        }

        /// <summary>
        /// 获取Component
        /// </summary>
        public static Component[] GetComponents(Component it, string component)
        {
            // Looks only at components on the object itself, not on its children.
            return GetComponents(it.gameObject, component);
        }
        #endregion
        #region 直接使用GameObject获取子对象
        /// <summary>
        /// 获取所有子对象的指定Component
        /// </summary>
        public static Component[] GetChildrenByName(GameObject go, string component, string prefix, int minIndex, int maxIndex)
        {
            // An inverted range logs an error and returns null rather than an empty array, so
            // callers must check for null.
            if (minIndex > maxIndex)
            {
                Debug.LogError("[UIUtil - GetChildrenByName] minIndex is upper than maxIndex.");
                return null;
            }

            // The array holds one name per index in the inclusive range; for example, prefix
            // "Item" with 1 and 3 gives Item1, Item2, Item3.
            string[] names = new string[maxIndex - minIndex + 1];
            for (int i = minIndex; i <= maxIndex; i++)
            {
                names[i - minIndex] = prefix + i.ToString();
            }

            // Each generated name is looked up as a direct child path, so the result stays
            // parallel to the generated names.
            return GetChildrenByName(go, component, names);

        }

        /// <summary>
        /// 获取所有子对象的指定Component
        /// </summary>
        public static Component[] GetChildrenByName(GameObject go, string component, string prefix, int minIndex, int maxIndex, bool deep)
        {
            if (minIndex > maxIndex)
            {
                Debug.LogError("[UIUtil - GetChildrenByName] minIndex is upper than maxIndex.");
                return null;
            }

            string[] names = new string[maxIndex - minIndex + 1];
            for (int i = minIndex; i <= maxIndex; i++)
            {
                names[i - minIndex] = prefix + i.ToString();
            }

            // With deep set, the results no longer follow the numeric order; see the deep branch
            // of the overload called here.
            return GetChildrenByName(go, component, deep, names);
        }


        /// <summary>
        /// 获取所有子对象的指定Component
        /// </summary>
        public static Component[] GetChildrenByName(GameObject go, string component, params string[] names)
        {
            // The result has one slot per name, in the same order. A slot is null when the child
            // path or the component is missing, and an empty names array yields an empty result.
            Component[] items = new Component[names.Length];
            for (int n = 0; n < names.Length; n++)
            {
                items[n] = GetChildByName(go, component, names[n]);
            }
            return items;
        }

        /// <summary>
        /// 获取所有子对象的指定Component
        /// </summary>
        public static Component[] GetChildrenByName(GameObject go, string component, bool deep, params string[] names)
        {
            // Maps the requested type name through ChangeClassName before any comparison against
            // Type.Name.
            component = ChangeClassName.GetNameByClassNameMapDic(component);

            if (!deep)
            {
                return GetChildrenByName(go, component, names);
            }
            else
            {
                // The deep search covers go itself and every descendant, inactive ones included.
                // It keeps each component whose object name is in names and whose short type name
                // equals component. The order follows the hierarchy, not names; a name shared by
                // several objects yields several entries, and a missing name yields none.
                return System.Array.FindAll(go.GetComponentsInChildren<Component>(true), (it) =>
                {
                    return System.Array.IndexOf(names, it.name) >= 0 &&
                        (it.GetType()).Name == component;
                });
            }
        }

        /// <summary>
        /// 获取子对象
        /// </summary>
        public static Transform GetChildByName(GameObject go, string name)
        {
            // Same path-based Find as the Component overload; returns null when the path is
            // missing.
            return go.transform.Find(name);
        }

        /// <summary>
        /// 获取子对象
        /// </summary>
        public static Component GetChildByName(GameObject go, string component, string name)
        {
            component = ChangeClassName.GetNameByClassNameMapDic(component);

            Transform trans = go.transform.Find(name);

            // A missing child gives null without any component lookup; otherwise GetComponent
            // matches by the mapped type name.
            return trans != null ? trans.GetComponent(component) : null;
        }

        /// <summary>
        /// 获取子对象 不考虑节点深度
        /// </summary>
        public static Component GetChildByName(GameObject go, string component, string name, bool deep)
        {
            component = ChangeClassName.GetNameByClassNameMapDic(component);

            if (!deep)
            {
                return GetChildByName(go, component, name);
            }

            // includeInactive is true, so go itself and disabled objects under it are candidates.
            Component[] children = go.GetComponentsInChildren<Component>(true);
            // Returns the first component, in GetComponentsInChildren order, whose short type name
            // and object name both match, or null if none does.
            return System.Array.Find(children, delegate (Component it)
            {
                return (it.GetType()).Name == component && it.name == name;
            });
        }

        /// <summary>
        /// 获取Component
        /// </summary>
        public static Component[] GetComponents(GameObject go, string component, bool findSubClass = false)
        {
            component = ChangeClassName.GetNameByClassNameMapDic(component);

            // Only components on go itself are considered; GetComponentsInChildren below covers
            // descendants.
            Component[] coms = go.GetComponents<Component>();

            System.Predicate<Component> match = GetComponentMatchFunction(component, findSubClass);

            // FindAll returns an empty array, not null, when nothing matches.
            return System.Array.FindAll(coms, match);
        }
        #endregion

        #region 在父子关系节点下查找相对应的控件
        //在parent节点下查找component控件（能找到子节点下的）
        public static Component[] GetComponentsInChildren(Component it, string component)
        {
            return GetComponentsInChildren(it.gameObject, component);
        }
        //在当前节点下查找component控件（能找到子节点下的）
        public static Component[] GetComponentsInChildren(GameObject go, string component)
        {
            // Subclass matching is off here, so only exact short type names match.
            return GetComponentsInChildren(go, component, false);
        }
        //在当前节点下查找component控件（能找到子节点下的窗口）
        public static Component[] GetComponentsInChildren(GameObject go, string component, bool findSubClass)
        {
            component = ChangeClassName.GetNameByClassNameMapDic(component);

            // Includes go itself and its inactive descendants.
            Component[] coms = go.GetComponentsInChildren<Component>(true);

            System.Predicate<Component> match = GetComponentMatchFunction(component, findSubClass);

            return System.Array.FindAll(coms, match);
        }

        #endregion
        #region 其他功能
        /// <summary>
        /// Builds the predicate shared by GetComponents and GetComponentsInChildren. Matching uses
        /// the short Type.Name, so namespaces are ignored. With findSubClass, a name found in
        /// _crossType also matches derived types: "Renderer" accepts a MeshRenderer through
        /// IsSubclassOf, while the exact-name test still accepts the base type itself. A name
        /// missing from _crossType leaves type null, so only exact names match.
        /// </summary>
        private static System.Predicate<Component> GetComponentMatchFunction(string component, bool findSubClass = false)
        {
            System.Predicate<Component> match = null;

            if (findSubClass)
            {
                System.Type type;
                // TryGetValue leaves type null when the name is not a key; the predicate tests for
                // null before calling IsSubclassOf.
                _crossType.TryGetValue(component, out type);
                match = delegate (Component it)
                {
                    return (it.GetType()).Name == component ||
                                            type != null && it.GetType().IsSubclassOf(type);
                };
            }
            else
            {
                match = delegate (Component it)
                {
                    return (it.GetType()).Name == component;
                };
            }

            return match;
        }
        /// <summary>
        /// Searches components that were already collected, matching by GameObject name. The name
        /// first goes through ChangeClassName's map, and the first match or null is returned.
        /// </summary>
        public static Component GetChildInComponents(Component[] components, string name)
        {

            name = ChangeClassName.GetNameByClassNameMapDic(name);

            return System.Array.Find(components, delegate (Component it)
            {
                return it.name == name;
            });
        }

        /// <summary>
        /// 为父对象添加子对象
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="child"></param>
        public static void AddChild(Transform parent, Transform child)
        {
            // Assigning parent keeps the world pose, so local position, rotation and scale are
            // reset next. This places the child at the parent's origin with unit scale.
            child.parent = parent;
            child.localPosition = Vector3.zero;
            child.localRotation = Quaternion.identity;
            child.localScale = Vector3.one;
            // Tells NGUI the hierarchy changed so widgets under the child look up their panel
            // again; the overload with coordinates below does not make this call.
            NGUITools.MarkParentAsChanged(child.gameObject);
        }

        public static void AddChild(Transform parent, Transform child, int x, int y, int z)
        {
            child.parent = parent;
            // The integer coordinates become the local position; rotation and scale are reset as
            // in the other overload.
            child.localPosition = new Vector3(x, y, z);
            child.localRotation = Quaternion.identity;
            child.localScale = Vector3.one;
        }

        /// <summary>
        /// 资源只能在gui这条目录下
        /// </summary>
        public static GameObject GetUIGameObject(string path, string name, Transform parent = null)
        {
            // A null parent falls back to the scene's 2D UI layer.
            parent = parent == null ? Scene.instance.uiLayer2D : parent;
            return Resourcer.Get(path, name, parent);
        }
        public static GameObject GetUIGameObject(string name)
        {
            // Loads from the gui folder and parents the object under the 2D UI layer.
            return Resourcer.Get("gui", name, Scene.instance.uiLayer2D);
        }

        public static GameObject GetUIGameObject(string name, Transform parent)
        {
            return Resourcer.Get("gui", name, parent);
        }
        #endregion

        #region Texture

        /// <summary>
        /// Recycle keys are built as Texture/&lt;name&gt;, joining the folder name that GetTexture
        /// passes to Resourcer with the texture name.
        /// </summary>
        private static string textureFormat = "Texture/{0}";
        public static Texture2D GetTexture(string name, System.Action<Object, bool> onComplete = null)
        {
            // The callback and the trailing flag go straight to Resourcer. The result is cast with
            // as, so a texture that is not a Texture2D comes back null.
            Texture texture = Resourcer.GetTexture("Texture", name, onComplete, true);
            return texture != null ? texture as Texture2D : null;
        }

        public static void GetTextureAsync(string name, System.Action<Object, bool> onComplete)
        {
            // Nothing is returned; the loaded object reaches onComplete.
            Resourcer.GetTextureAsync("Texture", name, onComplete);
        }

        public static void RecycleTexture(string name)
        {
            Resourcer.Recycle(string.Format(textureFormat, name));
        }
        #endregion

        #region UI GameObject
        public static Core.Common.LuaPanel GetUI(string name)
        {
            // Loads the prefab from the gui folder under the 2D UI layer; a failed load returns
            // null.
            var go = UIUtil.GetUIGameObject(name);
            if (go != null)
            {
                var btn = go.GetComponent<Core.Common.LuaPanel>();
                // A prefab without a LuaPanel gets one added, so every non-null load returns a
                // panel.
                if (!btn)
                {
                    btn = go.AddComponent<Core.Common.LuaPanel>();
                }

                return btn;
            }
            return null;
        }

        public static void RecycleUI(GameObject go)
        {
            var btn = go.GetComponent<Core.Common.LuaPanel>();
            if (btn != null)
            {
                btn.OnRecycle();
            }
            // go must not be null. OnRecycle runs before the object is handed back. Pooling is
            // requested only when a LuaPanel exists and its canPool is set; otherwise the second
            // argument is false.
            Resourcer.Recycle(go, (btn != null && btn.canPool));
        }
        #endregion

        #region 坐标转换
        public static Vector3 WorldToUI(Vector3 val)
        {
            Vector3 vt = val;
            // If either camera is missing, the input comes back unchanged and still in world
            // space.
            if (Scene.instance.mainCamera && Scene.instance.uiCamera2D)
            {
                // The position goes from the main camera's world space to screen pixels, then back
                // out through the UI camera to a world point on the UI. z is then zeroed so the
                // result lies on the UI plane.
                vt = Scene.instance.mainCamera.WorldToScreenPoint(vt);
                vt = Scene.instance.uiCamera2D.ScreenToWorldPoint(vt);
                vt.z = 0;
            }
            return vt;
        }

        public static Vector3 WorldToView(Vector3 val)
        {
            Vector3 vt = val;
            if (Scene.instance.mainCamera && Scene.instance.uiCamera2D)
            {
                // Viewport coordinates run from 0 to 1 across the main camera's view. Both cameras
                // are still required, though only the main camera is used.
                vt = Scene.instance.mainCamera.WorldToViewportPoint(vt);
                vt.z = 0;
            }
            return vt;
        }
        public static void WorldToUI(Transform target, Transform source, float offY)
        {
            // A missing target or source makes this a no-op.
            if (target == null || source == null)
            {
                return;
            }

            Vector3 vt = source.position;
            // The offset is added in world units before projection. For example, offY 2 on a
            // source at y 0 projects the point at y 2.
            vt.y += offY;

            target.position = WorldToUI(vt);
        }
        #endregion

        #region Component Component
        public static Component GetComponent(Component it, string component)
        {
            return GetComponent(it.gameObject, component);
        }

        public static Component GetComponent(GameObject go, string component)
        {
            // The name is mapped through ChangeClassName before lookup, so the _crossType check
            // below uses the mapped name.
            component = ChangeClassName.GetNameByClassNameMapDic(component);

            Component com = go.GetComponent(component);
            // This getter can add a component. If the component is missing and the name is a
            // _crossType key, AddComponent creates it; for example, "UILabel" on an object without
            // one returns a new UILabel. Names outside the table return null.
            if (com == null && _crossType.ContainsKey(component))
            {
                com = go.AddComponent(_crossType[component]);
            }

            return com;
        }
        #endregion

        #region 层级角色

        public static void SetRoleAlpha(Transform transform, float value)
        {
            // Breadth-first walk without recursion: children are appended to transforms while
            // index moves through it, so every descendant is visited once.
            List<Transform> transforms = new List<Transform>();

            int index = 0;

            transforms.Add(transform);

            MaterialPropertyBlock materialPropertyBlock = new MaterialPropertyBlock();

            Color color = Color.white;
            // The colour is white with the given alpha, so _Color's RGB is overwritten with white,
            // not only its alpha.
            color.a = value;

            while (index < transforms.Count)
            {
                // Only the children of each visited transform are checked for a Renderer, so the
                // root's own renderer is not changed.
                foreach (Transform child in transforms[index++])
                {
                    Renderer childRenderer = child.gameObject.GetComponent<Renderer>();
                    if (childRenderer)
                    {
                        // Reading the existing block first keeps the renderer's other per-renderer
                        // values. The same block object is reused, and GetPropertyBlock refills it
                        // for each renderer.
                        childRenderer.GetPropertyBlock(materialPropertyBlock);

                        materialPropertyBlock.SetColor("_Color", color);

                        childRenderer.SetPropertyBlock(materialPropertyBlock);
                    }

                    transforms.Add(child);
                }
            }

        }

        #endregion

        #region mat



        public static void SetMaterialUV(UITexture texture, float x, float y)
        {
            if (texture)
            {
                // Only the UV origin moves; the rect's width and height are kept, so repeated
                // calls with a growing x scroll the texture.
                Rect rt = texture.uvRect;
                texture.uvRect = new Rect(x, y, rt.width, rt.height);
            }
        }
        #endregion


        #region shader
        /// <summary>
        /// 设置透明度
        /// </summary>
        public static void SetShaderFloat(GameObject go, float value)
        {
            if (go != null)
            {
                // Routes to the keyed overload with the _Alpha property.
                SetShaderFloat(go, "_Alpha", value);
            }
        }

        public static void SetShaderFloat(GameObject go, string key, float value)
        {
            // Inactive skinned renderers are not included, because GetComponentsInChildren is
            // called without includeInactive.
            SkinnedMeshRenderer[] skRenders = go.GetComponentsInChildren<SkinnedMeshRenderer>();

            MaterialPropertyBlock block = new MaterialPropertyBlock();

            int len;

            // Skinned renderers take priority: when any exist, all of them get the value. Only
            // when none exist is the Renderer on go itself used, and other children are not
            // touched.
            if (skRenders.Length != 0)
            {
                for (len = 0; len < skRenders.Length; len++)
                {
                    skRenders[len].GetPropertyBlock(block);

                    block.SetFloat(key, value);

                    skRenders[len].SetPropertyBlock(block);
                }
            }
            else
            {
                Renderer skRender = go.GetComponent<Renderer>();

                // The value is set only when that Renderer exists and its material is non-null.
                if (skRender != null && skRender.material != null)
                {
                    skRender.GetPropertyBlock(block);

                    block.SetFloat(key, value);

                    skRender.SetPropertyBlock(block);
                }
            }
        }

        public static void SetShaderFloat(SkinnedMeshRenderer skRender, string key, float value)
        {
            if (skRender != null)
            {
                // Same get-modify-set sequence as above, which keeps other block values. The
                // MeshRenderer and Renderer overloads below repeat it for their types.
                MaterialPropertyBlock block = new MaterialPropertyBlock();

                skRender.GetPropertyBlock(block);

                block.SetFloat(key, value);

                skRender.SetPropertyBlock(block);
            }
        }

        public static void SetShaderFloat(MeshRenderer skRender, string key, float value)
        {
            if (skRender != null)
            {
                MaterialPropertyBlock block = new MaterialPropertyBlock();

                skRender.GetPropertyBlock(block);

                block.SetFloat(key, value);

                skRender.SetPropertyBlock(block);
            }
        }

        public static void SetShaderFloat(Renderer skRender, string key, float value)
        {
            if (skRender != null)
            {
                MaterialPropertyBlock block = new MaterialPropertyBlock();

                skRender.GetPropertyBlock(block);

                block.SetFloat(key, value);

                skRender.SetPropertyBlock(block);
            }
        }

        #endregion

        #region 特效
        /// <summary>
        /// 获取Particle长度
        /// </summary>
        public static float GetParticleSystemLength(Transform transform)
        {
            // Any Animator under the transform makes the length unknown, which is reported as -1.
            Animator[] animators = transform.GetComponentsInChildren<Animator>();

            if (animators.Length != 0)
            {
                return -1.0f;
            }

            ParticleSystem[] particles = transform.GetComponentsInChildren<ParticleSystem>();
            // Starts at -1, so with no particle systems, or none with emission enabled, the result
            // is -1.
            float allMaxLen = -1;
            ParticleSystem.MainModule mainModule;
            ParticleSystem.EmissionModule emissionModule;
            foreach (ParticleSystem particle in particles)
            {
                mainModule = particle.main;
                emissionModule = particle.emission;
                if (emissionModule.enabled)
                {
                    // A looping emitter has no end, so the whole effect reports -1 at once.
                    if (mainModule.loop)
                    {
                        return -1.0f;
                    }
                    else
                    {
                        var particleLength = 0f;
                        // With no time-based emission, the length is the delay plus one lifetime.
                        // Otherwise it is the delay plus the larger of duration and lifetime. For
                        // example, delay 0.5, duration 2 and lifetime 1.5 give 2.0 at rate 0 and
                        // 2.5 at a positive rate.
                        if (emissionModule.rateOverTimeMultiplier <= 0)
                        {
                            particleLength = mainModule.startDelayMultiplier + mainModule.startLifetimeMultiplier;
                        }
                        else
                        {
                            particleLength = mainModule.startDelayMultiplier + Mathf.Max(mainModule.duration, mainModule.startLifetimeMultiplier);
                        }

                        if (particleLength > allMaxLen)
                        {
                            allMaxLen = particleLength;
                        }
                    }
                }
            }

            // The result is the longest of the non-looping, emission-enabled systems.
            return allMaxLen;
        }

        public static float ScaleParticleSystem(GameObject go)
        {
            // Uses the world (lossy) scale.
            return ScaleParticleSystem(go, false);
        }

        public static float ScaleParticleSystem(GameObject go, bool locals)
        {
            if (go != null)
            {
                // Only the x component is read, so a non-uniform scale is treated as uniform.
                float scale = locals ? go.transform.localScale.x : go.transform.lossyScale.x;

                ParticleSystem[] particles = go.GetComponentsInChildren<ParticleSystem>(true);

                for (int i = particles.Length - 1; i >= 0; i--)
                {
                    if (particles[i] == null)
                    {
                        continue;
                    }

                    var main = particles[i].main;
                    // Only systems in Local or Shape scaling mode get their sizes multiplied;
                    // other modes are left alone.
                    if (main.scalingMode == ParticleSystemScalingMode.Local || main.scalingMode == ParticleSystemScalingMode.Shape)
                    {
                        ScaleParticleByStartSizeMode(ref particles[i], scale);
                        // Start sizes affect only newly emitted particles, so the live particles
                        // are scaled too.
                        ScaleCreatedParticle(ref particles[i], scale);
                    }
                }

                TrailRenderer[] trails = go.GetComponentsInChildren<TrailRenderer>(true);
                for (int i = trails.Length - 1; i >= 0; i--)
                {
                    if (trails[i] == null)
                    {
                        continue;
                    }

                    // Trails get the same factor. Every multiplication compounds if the method is
                    // called twice on the same object.
                    trails[i].widthMultiplier *= scale;
                }

                // Returns 1 when there are no particle systems, even if trails were scaled;
                // otherwise it returns the factor used. A null object returns 0.
                if (particles.Length == 0)
                {
                    return 1;
                }
                else
                {
                    return scale;
                }
            }
            return 0;
        }

        public static float ScaleUIParticleSystem(GameObject go, bool locals = false)
        {
            if (go != null)
            {
                // Divides the world x scale by the UIRoot's x scale and by the NGUI UI height over
                // 750. For example, lossy 0.004 under a root scaled 0.002 gives 2, and a UI height
                // of 1500 gives a ratio of 2, so the factor is 1.
                float scale = go.transform.lossyScale.x;

                if (uiroot == null)
                {
                    // Looks up the cached UIRoot if it is not set yet; the division below reads
                    // its transform.
                    uiroot = GameObject.FindObjectOfType<UIRoot>();
                }

                scale /= uiroot.transform.localScale.x;

                Vector2 screenSize = NGUISize();
                float ratio = screenSize.y / 750;

                scale /= ratio;

                // With locals, the local x scale replaces the computed factor entirely.
                float fscale = locals ? go.transform.localScale.x : scale;

                ParticleSystem[] particles = go.GetComponentsInChildren<ParticleSystem>(true);

                for (int i = particles.Length - 1; i >= 0; i--)
                {
                    if (particles[i] == null)
                    {
                        continue;
                    }

                    var main = particles[i].main;
                    if (main.scalingMode == ParticleSystemScalingMode.Local || main.scalingMode == ParticleSystemScalingMode.Shape)
                    {
                        ScaleParticleByStartSizeMode(ref particles[i], fscale);
                        ScaleCreatedParticle(ref particles[i], fscale);
                    }
                }

                TrailRenderer[] trails = go.GetComponentsInChildren<TrailRenderer>(true);
                for (int i = trails.Length - 1; i >= 0; i--)
                {
                    if (trails[i] == null)
                    {
                        continue;
                    }

                    trails[i].widthMultiplier *= fscale;
                }

                // Same return rule as ScaleParticleSystem: 1 with no particle systems, otherwise
                // the factor, and 0 for a null object.
                if (particles.Length == 0)
                {
                    return 1;
                }
                else
                {
                    return fscale;
                }
            }

            return 0;
        }

        public static void ResetScaleParticleSystemWithoutTrs(GameObject go, float scale)
        {
            if (go != null)
            {
                // Same reset as ResetScaleParticleSystem, but the transform's scale is left
                // untouched.
                _ResetScaleParticleSystem(go, scale, false);
            }
        }

        public static float ScaleParticleSystem(GameObject go, float scale)
        {
            if (go != null)
            {
                ParticleSystem[] particleS = go.GetComponentsInChildren<ParticleSystem>(true);
                // sscale turns the current local x scale into scale. With localScale.x 2 and scale
                // 3, sscale is 1.5, so after the multiply below localScale.x becomes 3 and
                // particle sizes and trails grow by 1.5. A zero local x scale makes sscale
                // infinite.
                float sscale = 1 / go.transform.localScale.x * scale;
                for (int i = 0; i < particleS.Length; i++)
                {
                    var main = particleS[i].main;
                    if (main.scalingMode == ParticleSystemScalingMode.Local || main.scalingMode == ParticleSystemScalingMode.Shape)
                    {
                        ScaleParticleByStartSizeMode(ref particleS[i], sscale);
                        ScaleCreatedParticle(ref particleS[i], sscale);
                    }
                }
                // All three components of the local scale are multiplied, not just x.
                go.transform.localScale *= sscale;

                TrailRenderer[] trailRenderers = go.GetComponentsInChildren<TrailRenderer>(true);
                for (int i = trailRenderers.Length - 1; i >= 0; i--)
                {
                    if (trailRenderers[i] == null)
                    {
                        continue;
                    }

                    trailRenderers[i].widthMultiplier *= sscale;
                }
                // Returns the factor applied, or 1 when there are no particle systems.
                if (particleS.Length == 0)
                {
                    return 1;
                }
                else
                {
                    return sscale;
                }
            }

            return 0;
        }

        /// <summary>
        /// 重置ParticleSystem的大小
        /// </summary>
        /// <param name="go"></param>
        /// <param name="scale"></param>
        /// <returns></returns>
        public static void ResetScaleParticleSystem(GameObject go, float scale, bool scaleTransform = true)
        {
            // scaleTransform defaults to true here.
            _ResetScaleParticleSystem(go, scale, scaleTransform);
        }

        /// <summary>
        /// 重置ParticleSystem的大小
        /// </summary>
        /// <param name="go"></param>
        /// <param name="scale"></param>
        /// <returns></returns>
        private static void _ResetScaleParticleSystem(GameObject go, float scale, bool scaleTransform)
        {
            if (go != null)
            {
                ParticleSystem[] particleS = go.GetComponentsInChildren<ParticleSystem>(true);
                // The reciprocal undoes an earlier multiply by scale, so scale 2 gives 0.5. A
                // scale of 0 gives 0, which shrinks start sizes, the transform and trail widths to
                // zero.
                float sscale = 1 / scale;
                if (scale == 0)
                {
                    sscale = 0;
                }

                for (int i = 0; i < particleS.Length; i++)
                {
                    var main = particleS[i].main;
                    // Unlike the scaling methods, live particles are not rescaled here; only the
                    // start sizes of Local or Shape mode systems change.
                    if (main.scalingMode == ParticleSystemScalingMode.Local || main.scalingMode == ParticleSystemScalingMode.Shape)
                    {
                        ScaleParticleByStartSizeMode(ref particleS[i], sscale);
                    }
                }
                // With scaleTransform false, only particle settings and trails change.
                if (scaleTransform)
                {
                    go.transform.localScale *= sscale;
                }

                TrailRenderer[] trailRenderers = go.GetComponentsInChildren<TrailRenderer>(true);
                for (int i = trailRenderers.Length - 1; i >= 0; i--)
                {
                    if (trailRenderers[i] == null)
                    {
                        continue;
                    }

                    trailRenderers[i].widthMultiplier *= sscale;
                }
            }
        }

        private static void ScaleParticleByStartSizeMode(ref ParticleSystem particle, float toScale)
        {
            // main is a module view: setting its properties writes straight into the particle
            // system, so no reassignment is needed.
            var main = particle.main;
            // With 3D start size, each axis has its own curve and is scaled separately.
            if (main.startSize3D)
            {
                //主模式
                if (main.startSize.mode == ParticleSystemCurveMode.Constant)
                {
                    // In Constant mode, scaling the multiplier scales the constant; for example,
                    // 0.5 times 2 gives 1.
                    main.startSizeXMultiplier *= toScale;
                    main.startSizeYMultiplier *= toScale;
                    main.startSizeZMultiplier *= toScale;
                }
                else if (main.startSize.mode == ParticleSystemCurveMode.TwoConstants)
                {
                    // In TwoConstants mode, both ends of the random range are scaled; for example,
                    // 0.2..0.6 times 2 gives 0.4..1.2. Curve modes are left unchanged.
                    main.startSizeX = new ParticleSystem.MinMaxCurve(main.startSizeX.constantMin * toScale, main.startSizeX.constantMax * toScale);
                    main.startSizeY = new ParticleSystem.MinMaxCurve(main.startSizeY.constantMin * toScale, main.startSizeY.constantMax * toScale);
                    main.startSizeZ = new ParticleSystem.MinMaxCurve(main.startSizeZ.constantMin * toScale, main.startSizeZ.constantMax * toScale);
                }
            }
            else
            {
                //主模式
                if (main.startSize.mode == ParticleSystemCurveMode.Constant)
                {
                    // Single-axis start size follows the same two modes.
                    main.startSizeMultiplier *= toScale;
                }
                else if (main.startSize.mode == ParticleSystemCurveMode.TwoConstants)
                {
                    main.startSize = new ParticleSystem.MinMaxCurve(main.startSize.constantMin * toScale, main.startSize.constantMax * toScale);
                }
            }
        }

        //因为粒子系统可以有预设的粒子也可以没有，所以直接修改粒子系统的结果不一定能直接看到效果
        private static void ScaleCreatedParticle(ref ParticleSystem particle, float toScale)
        {
            // The buffer is sized to the current live count. GetParticles reports how many
            // particles were copied, and only that many are written back.
            ParticleSystem.Particle[] particleArray = new ParticleSystem.Particle[particle.particleCount];
            int num = particle.GetParticles(particleArray);
            for (int i = 0; i < num; ++i)
            {
                if (particle.main.startSize3D)
                {
                    // Each particle's start size follows the same 3D-or-uniform rule as the
                    // module.
                    particleArray[i].startSize3D *= toScale;
                }
                else
                {
                    particleArray[i].startSize *= toScale;
                }

            }
            // SetParticles replaces the live particles with the scaled copies.
            particle.SetParticles(particleArray, num);
        }

        /// <summary>
        /// 功能等同于ScaleParticleSystem
        /// </summary>
        /// <param name="go"></param>
        /// <param name="local"></param>
        /// <returns></returns>
        public static float ScaleParticleSystemNew(GameObject go, bool local)
        {
            // Same as ScaleParticleSystem(go, local).
            return ScaleParticleSystem(go, local);
        }

        /// <summary>
        /// 功能等同于ResetScaleParticleSystem
        /// </summary>
        /// <param name="go"></param>
        /// <param name="scale"></param>
        public static void ResetScaleParticleSystemNew(GameObject go, float scale, bool scaleTransform = false)
        {
            // Unlike ResetScaleParticleSystem, scaleTransform defaults to false here.
            ResetScaleParticleSystem(go, scale, scaleTransform);
        }

        public static void SetGameObjectTintColor(GameObject go, Color color)
        {
            if (go != null)
            {
                // Breadth-first walk as in SetRoleAlpha; only descendants' renderers are checked,
                // not the root's own.
                List<Transform> transforms = new List<Transform>();

                int index = 0;

                transforms.Add(go.transform);

                while (index < transforms.Count)
                {
                    foreach (Transform child in transforms[index++])
                    {
                        Renderer childRenderer = child.gameObject.GetComponent<Renderer>();
                        // Only renderers whose material has a _TintColor property are changed.
                        if (childRenderer != null && childRenderer.material != null && childRenderer.material.HasProperty("_TintColor"))
                        {
                            Color _color = childRenderer.material.GetColor("_TintColor");

                            // RGB comes from color while the material's current alpha is kept; for
                            // example, red applied to a tint with alpha 0.3 gives red at 0.3.
                            Color _tintColor = new Color(color.r, color.g, color.b, _color.a);

                            if (Application.isEditor)
                            {
                                childRenderer.material.SetColor("_TintColor", _tintColor);
                            }
                            else
                            {
                                childRenderer.sharedMaterial.SetColor("_TintColor", _tintColor);
                            }
                        }
                        // Every child is queued, so the walk reaches the whole subtree.
                        transforms.Add(child);
                    }
                }

            }


        }

        public static void PlayParticleSystem(GameObject go)
        {
            if (go != null)
            {
                // Inactive objects are included.
                ParticleSystem[] particles = go.GetComponentsInChildren<ParticleSystem>(true);
                Animator[] animators = go.GetComponentsInChildren<Animator>(true);
                for (int i = 0; i < particles.Length; i++)
                {
                    // Play starts each system. Animators are set to normal speed whatever their
                    // earlier speed was.
                    particles[i].Play();
                }

                for (int i = 0; i < animators.Length; i++)
                {
                    animators[i].speed = 1.0f;
                }
            }
        }

        /// <summary>
        /// 停止粒子
        /// </summary>
        /// <param name="go"></param>
        public static void StopParticleSystem(GameObject go)
        {
            if (go != null)
            {
                ParticleSystem[] particles = go.GetComponentsInChildren<ParticleSystem>(true);
                for (int i = 0; i < particles.Length; i++)
                {
                    // Simulate with time 0 and restart left at its default rewinds each system to
                    // its start and leaves it paused with no live particles. This stops effects at
                    // once instead of letting particles die out; animators are not touched.
                    particles[i].Simulate(0f, false);
                }

                foreach (var p in particles)
                {
                    p.Simulate(0f, false);
                }
            }
        }

        public static void PauseParticleSystem(GameObject go)
        {
            if (go != null)
            {
                ParticleSystem[] particles = go.GetComponentsInChildren<ParticleSystem>(true);
                Animator[] animators = go.GetComponentsInChildren<Animator>(true);

                int particleLen = particles.Length;
                for (int i = 0; i < particleLen; i++)
                {
                    // Pause(false) pauses only that one system, since every child system is
                    // already in the array. Animators are frozen with speed 0.
                    particles[i].Pause(false);
                }

                particleLen = animators.Length;
                for (int i = 0; i < particleLen; i++)
                {
                    animators[i].speed = 0.0f;
                }
            }
        }

        public static void ResumeParticleSystem(GameObject go)
        {
            if (go != null)
            {
                ParticleSystem[] particles = go.GetComponentsInChildren<ParticleSystem>(true);
                Animator[] animators = go.GetComponentsInChildren<Animator>(true);

                int particleLen = particles.Length;
                for (int i = 0; i < particleLen; i++)
                {
                    // Play(false) resumes each paused system and animators return to speed 1,
                    // mirroring PauseParticleSystem.
                    particles[i].Play(false);
                }

                particleLen = animators.Length;
                for (int i = 0; i < particleLen; i++)
                {
                    animators[i].speed = 1.0f;
                }
            }
        }
        #endregion

        #region 操作Transform
        /// <summary>
        /// 移除节点下所有子对象
        /// </summary>
        public static void RemoveAllChildren(Transform transform)
        {
            if (transform != null)
            {
                // Destroy takes effect at the end of the frame, so childCount does not shrink
                // during the loop and every index stays valid.
                for (int i = transform.childCount - 1; i >= 0; i--)
                {
                    Object.Destroy(transform.GetChild(i).gameObject);
                }
            }
        }
        #endregion
        #region 排队
        public static void RestGrid(GameObject gridGo)
        {
            if (gridGo != null)
            {
                // gridGo must have a parent. The scroll view is looked up on that parent and reset
                // before the grid repositions.
                UIScrollView scrollView = gridGo.transform.parent.GetComponent<UIScrollView>();
                if (scrollView)
                {
                    scrollView.ResetPosition();
                }

                UIGrid cGrid = gridGo.GetComponent<UIGrid>();
                if (cGrid)
                {
                    // Sets the flag and also repositions at once, so the layout is updated this
                    // frame.
                    cGrid.repositionNow = true;
                    cGrid.Reposition();
                }
            }
        }

        #endregion

        #region 添加特效层级锚点

        public static void AddEffectAnchor(GameObject go, int offset)
        {
            // With no widget and no panel, the anchor uses the offset alone.
            AddEffectAnchor(go, null, offset, null);
        }

        public static void AddEffectAnchor(GameObject go, UIWidget target, int offset, UIPanel targetPanel = null)
        {
            if (go != null)
            {
                // A null object is ignored.
                EffectUIDepthAnchor.AddAnchor(go, target, offset, targetPanel);
            }
        }

        public static void SetEffectByGo(GameObject go)
        {
            // Applies a fixed render queue of 4001 to every renderer under go.
            int offset = 4001;
            UIUtil.SetEffectOrder(go, offset);
        }

        public static void SetEffectOrder(GameObject go, UIWidget widget)
        {
            // The default offset is 1, which places the effect one queue step above the widget.
            SetEffectOrder(go, widget, 1);
        }

        public static void SetEffectOrder(GameObject go, UIWidget widget, int offset)
        {
            if (go != null)
            {
                UIPanel panel = null;

                // expectOrder becomes an absolute render queue. It is offset plus the widget's
                // draw call queue, or offset plus its panel's starting queue when the widget has
                // no draw call yet, or offset alone when no widget is given. For example, offset 1
                // over a draw call at 3005 gives 3006.
                int expectOrder = offset;

                if (widget != null)
                {
                    if (widget.drawCall != null)
                    {
                        expectOrder += widget.drawCall.renderQueue;
                    }
                    else
                    {
                        if (widget.panel != null)
                        {
                            panel = widget.panel;
                        }
                        else
                        {
                            // When the widget has no cached panel, the code climbs parent widgets
                            // until it reaches a UIPanel.
                            MonoBehaviour go2 = widget.parent;
                            while (go2 != null)
                            {
                                if (go2 is UIWidget)
                                {
                                    go2 = (go2 as UIWidget).parent;
                                }
                                else if (go2 is UIPanel)
                                {
                                    panel = (go2 as UIPanel);
                                    go2 = null;
                                }
                            }
                        }

                        if (panel != null)
                        {
                            // If no panel is found, the order stays at offset.
                            expectOrder += panel.startingRenderQueue;
                        }
                    }

                }

                SetEffectOrder(go, expectOrder);
            }
        }

        public static void SetEffectOrder(GameObject go, int offset)
        {
            if (go != null)
            {
                // Inactive renderers are included.
                Renderer[] renderers = go.GetComponentsInChildren<Renderer>(true);
                if (renderers != null)
                {
                    for (int i = 0; i < renderers.Length; i++)
                    {
                        if (renderers[i].material != null)
                        {
                            // Writing through material gives each renderer its own material
                            // instance, so the queue change stays on this effect's renderers.
                            renderers[i].material.renderQueue = offset;
                        }
                    }
                }

            }
        }
        #endregion

        #region 获取UI特效
        public static GameObject GetUIEffect(string path, Transform parent, UIWidget widget, System.Action<GameObject> onComplete = null)
        {
            return GetUIEffect(path, parent, widget, 1, onComplete);
        }

        public static GameObject GetUIEffect(string path, Transform parent, UIWidget widget, int offset, System.Action<GameObject> onComplete = null)
        {
            if (onComplete == null)
            {
                // The synchronous path loads from Effect/UIEffect and anchors the effect to the
                // widget at once.
                GameObject go = Resourcer.Get("Effect/UIEffect", path, parent);
                AddEffectAnchor(go, widget, offset);
                return go;
            }
            else
            {
                // With a callback, the load is asynchronous at low priority and the method returns
                // null immediately. Only the callback receives the object, and this branch adds no
                // anchor.
                Resourcer.GetAsync("Effect/UIEffect", path, parent, onComplete, false, Resourcer.LoadPriority.AsyncLow);
            }
            return null;
        }

        public static int GetUIEffectAsync(string path, Transform parent, UIWidget widget, int offset, System.Action<GameObject> onComp,float x=0,float y =0,int scale = 1)
        {
            // The effect is placed at (x, y, 0) with a uniform integer scale, which defaults to 1.
            Vector3 position = new Vector3(x, y, 0);
            Vector3 localScale = new Vector3(scale, scale, scale);
            // Returns the int result of Resourcer.GetAsync. Once the effect loads, the anchor is
            // added before onComp runs, so onComp must not be null.
            return Resourcer.GetAsync("Effect/UIEffect", path, parent, position, Quaternion.identity, localScale, (go) =>
            {
                AddEffectAnchor(go, widget, offset);
                onComp(go);
            }, false, Resourcer.LoadPriority.AsyncLow);
        }
        #endregion

        #region spriteName

        public static void SetUISpriteName(GameObject spriteGo, string name)
        {
            // Does nothing when the object has no UISprite.
            UISprite sprite = spriteGo.GetComponent<UISprite>();
            if (sprite)
            {
                sprite.spriteName = name;
            }
        }
        #endregion


        #region nguihelper
        public static UICamera GetMainUICamera()
        {
            // The object at the UIRootPrefab/Camera path must exist and be active, since
            // GameObject.Find only sees active objects.
            return GameObject.Find("UIRootPrefab/Camera").GetComponent<UICamera>();
        }
        /// <summary>
        /// Fires the anchored change event.
        /// </summary>
        public static void UpdateAnchorsAllChildren(GameObject go)
        {
            // Includes inactive widgets and asks each one to recompute its anchors now.
            UIWidget[] widgets = go.GetComponentsInChildren<UIWidget>(true);

            for (int i = widgets.Length - 1; i >= 0; i--)
            {
                widgets[i].UpdateAnchors();
            }
        }
        /// <summary>
        /// 根据指定width来变换精灵或贴图的缩放 目前支持UITexture or UISprite
        /// </summary>
        /// <param name="sp"></param>
        /// <param name="w"></param>
        public static void AdjustHeight(UIWidget sp, int w = 0)
        {
            // Nothing happens without a widget or a main texture.
            if (!sp || !sp.mainTexture)
            {
                return;
            }

            float scale = 1;

            if (sp is UITexture)
            {
                // A width below 1 uses the source's native width, which gives native size.
                if (w < 1)
                {
                    w = sp.mainTexture.width;
                }

                sp.width = w;
                // The height keeps the source aspect: a 200×100 texture with w 300 gives scale 1.5
                // and height 150. The int cast drops any fraction.
                scale = w * 1f / sp.mainTexture.width;
                sp.height = (int)(sp.mainTexture.height * scale);
            }
            else if (sp is UISprite)
            {
                // Sprites use the atlas entry's size; a missing sprite entry leaves the widget
                // unchanged.
                UISpriteData uiSpriteData = ((sp as UISprite).GetAtlasSprite());
                if (uiSpriteData != null)
                {
                    if (w < 1)
                    {
                        w = uiSpriteData.width;
                    }

                    sp.width = w;
                    scale = w * 1f / uiSpriteData.width;
                    sp.height = (int)(uiSpriteData.height * scale);
                }
            }

        }
        public static float GetScreenAspect()
        {
            // Width over height; for example, 1920 by 1080 gives about 1.78.
            return Screen.width * 1.0f / Screen.height;
        }

        /// <summary>
        /// 重置在该GameObject上挂载的TweenPostion的值
        /// </summary>
        static public void ReSetTweenPosition(GameObject go)
        {
            // Snaps the tween's current value to its start value; go must carry a TweenPosition.
            TweenPosition tp = go.GetComponent<TweenPosition>();
            tp.value = tp.from; 

        }
        static public void ReSetTweenRotation(GameObject go)
        {
            TweenRotation tr = go.GetComponent<TweenRotation>();
            // from holds Euler angles, which are converted to a rotation.
            tr.value = Quaternion.Euler(tr.from);
        }

        static public Vector3 ChangePosInUIRoot(GameObject o, Vector3 pos)
        {
            // Converts a point local to o into the local space of the UIRootPrefab object, going
            // through world space.
            Transform uiRoot = GameObject.Find("UIRootPrefab").transform;
            Vector3 posInWorld = o.transform.TransformPoint(pos);
            return uiRoot.InverseTransformPoint(posInWorld);
        }

        static public Vector3 ChangePosInTargetRoot(GameObject parent, Vector3 pos, Transform target)
        {
            // Same conversion, but into target's local space.
            Vector3 posInWorld = parent.transform.TransformPoint(pos);
            return target.InverseTransformPoint(posInWorld);
        }

        /// <summary>
        /// 手机屏幕的分辨率
        /// </summary>
        public static Vector2 GetResolution()
        {
            // Starts from NGUI's screen size, then rescales so the height matches the UIRoot's
            // active height. Without a UIRoot, the raw size is returned.
            float w = NGUITools.screenSize.x;
            float h = NGUITools.screenSize.y;
            //屏幕实际相对ngui尺子进行缩放的变化
            //因为screenSize是基于ngui尺子的，并不是实际的screen尺子
            if (uiroot == null)
            {
                uiroot = GameObject.FindObjectOfType<UIRoot>();
            }
            if (uiroot != null)
            {
                // For example, 1600×900 with activeHeight 750 gives a scale of about 0.833, a
                // width of ceil(1333.3) = 1334 and a height of about 750.
                float scale = uiroot.activeHeight / NGUITools.screenSize.y;
                h = Mathf.CeilToInt(NGUITools.screenSize.y * scale);
                w = Mathf.CeilToInt(w * scale);
            }

            return new Vector2(w, h);
        }

        /// <summary>
        /// 获取UI界面的分辨率
        /// </summary>
        public static Vector2 NGUISize()
        {
            // Same rescale as GetResolution, but it starts from the safe area rather than the
            // whole screen.
            float w = NGUITools.SafeArea.width;
            float h = NGUITools.SafeArea.height;
            //屏幕实际相对ngui尺子进行缩放的变化
            //因为screenSize是基于ngui尺子的，并不是实际的screen尺子
            if (uiroot == null)
            {
                uiroot = GameObject.FindObjectOfType<UIRoot>();
            }
            if (uiroot != null)
            {
                float scale = uiroot.activeHeight / NGUITools.SafeArea.height;
                h = Mathf.CeilToInt(h * scale);
                w = Mathf.CeilToInt(w * scale);
            }

            return new Vector2(w, h);
        }

        /// <summary>
        /// 获取微信小游戏中右上角右菜单的位置
        /// </summary>
        /// <returns></returns>
        public static NGUITools.WeChatMenuButtonBounding GetWeChatMenuButton()
        {
            // The rect arrives in screen units. After the multiplies below it is in the UI's
            // virtual units, where the safe-area height equals activeHeight.
            NGUITools.WeChatMenuButtonBounding rect = NGUITools.GetWeChatMenuButtonBoundingClientRect();
            
            // uiroot is looked up lazily here, as in the other methods. Every
            // edge of the rect is multiplied by the same activeHeight / SafeArea.height factor.
            if (uiroot == null)
            {
                uiroot = GameObject.FindObjectOfType<UIRoot>();
            }
            float scale = uiroot.activeHeight / NGUITools.SafeArea.height;
            rect.height = rect.height * scale;
            rect.width = rect.width * scale;
            rect.top = rect.top * scale;
            rect.bottom = rect.bottom * scale;
            rect.left = rect.left * scale;
            rect.right = rect.right * scale;
            return rect;
        }

        public static void OnOpenUI(string name)
        {
            Logger.Log("UIUtil.OnOpenUI() name:" + name);
            // Each call appends, so a name opened twice appears twice.
            AssetMgr.instance.useAssets.Add(name);
        }
        
        public static void SaveRecordResource()
        {
            // Editor-only: writes the recorded asset names and the level assets to text files.
            if (Application.isEditor)
            {
                List<string> list = AssetMgr.instance.useAssets;
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < list.Count; i++)
                {
                    // Each name is preceded by a newline, so the file starts with an empty line.
                    sb.Append("\n" + list[i]);
                }
                Core.FileTool.WriteAllText("d:\\splitResource.txt", sb.ToString(), null, false);

                // Inverts useLevelAssets into a map from value to a list of keys, then serializes
                // it to JSON. For example, {a:1, b:1, c:2} becomes {1:[a,b], 2:[c]}.
                string serializeObject = BELMETO.LitJson.JsonMapper.ToJson( AssetMgr.instance.useLevelAssets
                    .GroupBy(pair => pair.Value, pair => pair.Key)
                    .ToDictionary(pairs => pairs.Key, pairs =>
                     {
                         List<string> assets = new List<string>();
                         foreach (var s in pairs)
                         {
                             assets.Add(s);
                         }

                         return assets;
                     }));

                Core.FileTool.WriteAllText(Application.dataPath + "/splitLevResource.txt", serializeObject, null, false);
            }
        }
        #endregion
        #region 二维码
        /// <summary>
        /// The attribute excludes this method from the Lua binding generation.
        /// </summary>
        [LuaInterface.NoToLuaAttribute]
        private static Color32[] GeneQRCode(string formatStr, int width, int height)
        {
            // UTF-8 lets non-ASCII text be encoded, and a margin of 1 leaves a thin quiet zone
            // around the code.
            ZXing.QrCode.QrCodeEncodingOptions options = new ZXing.QrCode.QrCodeEncodingOptions();
            options.CharacterSet = "UTF-8";
            options.Width = width;
            options.Height = height;
            options.Margin = 1;

            ZXing.BarcodeWriter writer = new ZXing.BarcodeWriter();
            writer.Format = ZXing.BarcodeFormat.QR_CODE;
            writer.Options = options;

            // Returns width × height pixels.
            return writer.Write(formatStr);
        }

        public static Texture2D GetQRCodeTex(string str, int width, int height)
        {
            // The texture has the same size as the encoder output, so SetPixels32 fills it
            // exactly; Apply uploads the pixels.
            var tex = new Texture2D(width, height);

            var color32 = GeneQRCode(str, width, height);
            tex.SetPixels32(color32);
            tex.Apply();

            return tex;
        }

        #endregion

        #region Widget
        public static void SetNodeAnchor(GameObject parentGo, bool start2Update)
        {
            // Only active widgets are included. start2Update true moves OnStart widgets to
            // OnUpdate, and false moves OnUpdate widgets back to OnStart. Widgets in other modes
            // are left alone.
            UIWidget[] widgets = parentGo.GetComponentsInChildren<UIWidget>();
            for (int i = 0; i < widgets.Length; i++)
            {
                if (start2Update && widgets[i].updateAnchors == UIRect.AnchorUpdate.OnStart)
                {
                    widgets[i].updateAnchors = UIRect.AnchorUpdate.OnUpdate;
                }
                else if (!start2Update && widgets[i].updateAnchors == UIRect.AnchorUpdate.OnUpdate)
                {
                    widgets[i].updateAnchors = UIRect.AnchorUpdate.OnStart;
                }
            }
        }

        public static void ChangePanelDepth(GameObject panelGo, int offDepth, out int minDepth, out int maxDepth)
        {
            // Both outputs stay 0 when there are no panels.
            minDepth = 0;
            maxDepth = 0;
            UIPanel[] uipanel = panelGo.GetComponentsInChildren<UIPanel>(true);
            for (int i = 0; i < uipanel.Length; i++)
            {
                // An offDepth of 0 only measures; otherwise every panel, inactive ones included,
                // is shifted. For example, depths 2 and 5 with offDepth 10 become 12 and 15,
                // giving min 12 and max 15.
                if (offDepth != 0)
                {
                    uipanel[i].depth = uipanel[i].depth + offDepth;
                }
                if (i == 0)
                {
                    minDepth = uipanel[i].depth;
                }
                else
                {
                    minDepth = System.Math.Min(minDepth, uipanel[i].depth);
                }
                // maxDepth starts at 0, so it stays 0 when every depth is negative; minDepth is
                // seeded from the first panel instead.
                maxDepth = System.Math.Max(maxDepth, uipanel[i].depth);
            }
        }
        #endregion
    }
}
