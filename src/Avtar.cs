/*
 * Builds a character from swappable skinned-mesh parts and drives its animation and shaders. Each
 * part is stored as a per-material-slot record of mesh, material and bone names, and Generate
 * combines the records into one SkinnedMeshRenderer whose bones are found by name under a
 * skeleton. Animation clips are loaded by name, synchronously or asynchronously, into an
 * AnimatorOverrideController set up by SetAnimation, and played at once or deferred until the
 * object is next enabled. Static tables map shader names to base shaders and their variants:
 * ChangeShader records each material's base shader the first time it sees the material and swaps
 * to a variant, and ResetShader swaps back. Static counters and Resourcer.Recycle calls release
 * clips and cached controllers in OnDestroy and the static Clear methods, and SetSkeleton must run
 * before Generate, SetAnimation before any Play or Load call.
 */
using Core.Utilities;
using System;
using System.Collections.Generic;
using UnityEngine;

public class Avtar : MonoBehaviour {
  /// <summary>
  /// Cached override controllers per animation type, keyed by a name within that type; Clear(type,
  /// controllers) recycles and destroys every entry and removes the type.
  /// </summary>
  private static Dictionary<string, Dictionary<string, AnimatorOverrideController>> _allControllers = new Dictionary<string, Dictionary<string, AnimatorOverrideController>>();

  /// <summary>
  /// Use count per controller dictionary, keyed by the dictionary object itself (reference
  /// identity, since Dictionary does not override Equals); ClearCount decrements it and clears the
  /// type at zero.
  /// </summary>
  private static Dictionary<Dictionary<string, AnimatorOverrideController>, int> _allControllersCount   = new Dictionary<Dictionary<string, AnimatorOverrideController>, int>();
  /// <summary>
  /// Key format for _allClipsCount, e.g. type "t1" and clip "run" give "t1/run".
  /// </summary>
  private const  string                                                          pathFormat           = "{0}/{1}";
  /// <summary>
  /// Resource path handed to Resourcer.Recycle; the same example gives
  /// "Animations/t1/Animation/run".
  /// </summary>
  private const  string                                                          pathFormatAim        = "Animations/{0}/Animation/{1}";
  /// <summary>
  /// Types listed here are skipped by Clear(type, controllers), so their cached controllers survive
  /// Clear() and Clear(type).
  /// </summary>
  public static readonly List<string>                                            stayAnimTypes        = new List<string> { "m_d_c_00", "m_g_c_00", "f_s_c_00", "f_j_c_00" };
  /// <summary>
  /// Number of loads counted per "type/clip" key; LoadAnimation and the async load add one,
  /// ClearClips removes one for each clip an instance held.
  /// </summary>
  private static Dictionary<string, int>                                         _allClipsCount       = new Dictionary<string, int>();
  /// <summary>
  /// Object that receives the combined SkinnedMeshRenderer in Generate; falls back to this
  /// GameObject when unset.
  /// </summary>
  private        GameObject                                                      _skeleton;
  /// <summary>
  /// Every transform under the skeleton, inactive ones included, searched by name in AddBoneTo;
  /// filled only by SetSkeleton.
  /// </summary>
  private        Transform[]                                                     _allChildTs;
  private        Animator                                                        _animator;
  /// <summary>
  /// Override controller that loaded clips are written into; every Play and Load call requires it,
  /// so SetAnimation must come first.
  /// </summary>
  private        AnimatorOverrideController                                      _controller;
  private        Dictionary<string, AnimatorOverrideController>                  _controllers;
  private        string                                                          _type;
  private        string                                                          _animDir;
  public         Action                                                          onEnable;
  public         Action                                                          onDisable;
  /// <summary>
  /// Name of an animation requested while the object was inactive; OnEnable plays it and clears it.
  /// </summary>
  private        string                                                          m_disActName;
  /// <summary>
  /// Most recently requested animation; an async load that finishes for another name neither plays
  /// nor calls back.
  /// </summary>
  private        string                                                          m_curPlayingAniName;
  /// <summary>
  /// True only when SetAnimation created _controller, so OnDestroy destroys it; a controller taken
  /// from the Animator is left alone.
  /// </summary>
  private        bool                                                            newCtl;
  /// <summary>
  /// Combined mesh this component owns, created by Generate for several parts and destroyed on each
  /// regeneration and in OnDestroy.
  /// </summary>
  private        Mesh                                                            _geMesh;
  /// <summary>
  /// Applied to the renderer only at the end of the next Generate.
  /// </summary>
  private        bool                                                            mesh_updateWhenOffscreen;
  /// <summary>
  /// Maps the type string passed to ChangeShader to a variant kind; a string not listed here throws
  /// KeyNotFoundException once a lookup reaches it.
  /// </summary>
  public         static Dictionary<string, ShaderType>                           ShaderTypeSign   = new Dictionary<string, ShaderType> { { "x", ShaderType.X }, { "ui", ShaderType.UI }, { "ui_light", ShaderType.UILight }, { "ui_pbr", ShaderType.UIPBR }, { "ui_createShow", ShaderType.UICreateShow } };
  /// <summary>
  /// Shader name to enum; ChangeShader loads each of these shaders into ShaderDic once, and a
  /// material's recorded shader name must be a key here to be swapped.
  /// </summary>
  public static  Dictionary<string, ShaderEnum>                          ShaderPathDic    = new Dictionary<string, ShaderEnum> {
                                                                                             { "GameX/Hero", ShaderEnum.Hero },
                                                                                             { "GameX/Hero_X", ShaderEnum.Hero_X },
                                                                                             { "GameX/Hero_UI", ShaderEnum.Hero_UI },
                                                                                             { "GameX/Hero_UI_Light", ShaderEnum.Hero_UI_Light },
                                                                                             { "GameX/Entity/SphereRealm", ShaderEnum.SphereRealm },
                                                                                             { "GameX/Entity/SphereRealm_UI", ShaderEnum.SphereRealm_UI },
                                                                                             { "GameX/Entity/SphereRealm_X", ShaderEnum.SphereRealm_X },
                                                                                             { "GameX/Entity/Ride", ShaderEnum.Ride },
                                                                                             { "GameX/Entity/Ride_UI", ShaderEnum.Ride_UI },
                                                                                             { "GameX/Entity/Ride_X", ShaderEnum.Ride_X },
                                                                                             { "GameX/Entity/Wing", ShaderEnum.Wing },
                                                                                             { "GameX/Entity/Wing_UI", ShaderEnum.Wing_UI },
                                                                                             { "GameX/Entity/Wing_X", ShaderEnum.Wing_X },
                                                                                             { "GameX/NewEntity", ShaderEnum.NewEntity },
                                                                                             { "GameX/NewEntity_X", ShaderEnum.NewEntity_X },
                                                                                             { "GameX/NewEntity_UI", ShaderEnum.NewEntity_UI },
                                                                                             { "GameX/NewEntity_Light", ShaderEnum.NewEntity_Light },
                                                                                             { "WZRYCharacter_PBR_UI", ShaderEnum.PBR_UI },
                                                                                             { "GameX/Hero_creatShow_alone", ShaderEnum.CreateShow_UI },
                                                                                             { "GameX/PBR", ShaderEnum.PBR },
                                                                                             { "GameX/PBR_X", ShaderEnum.PBR_X },
                                                                                           };
  /// <summary>
  /// Base shader plus variant kind gives the shader to use, e.g. Hero with UI gives Hero_UI and
  /// Ride with UILight gives Ride_UI, while every base maps UIPBR to PBR_UI. A recorded shader that
  /// is not one of these six bases is never swapped by ChangeShader.
  /// </summary>
  public static  Dictionary<ShaderEnum, Dictionary<ShaderType, ShaderEnum>> ShaderConnection = new Dictionary<ShaderEnum, Dictionary<ShaderType, ShaderEnum>> {
                                                                                                 {
                                                                                                   ShaderEnum.Hero, new Dictionary<ShaderType, ShaderEnum> {
                                                                                                     { ShaderType.X, ShaderEnum.Hero_X },
                                                                                                     { ShaderType.UI, ShaderEnum.Hero_UI },
                                                                                                     { ShaderType.UILight, ShaderEnum.Hero_UI_Light },
                                                                                                     { ShaderType.UIPBR, ShaderEnum.PBR_UI },
                                                                                                     { ShaderType.UICreateShow, ShaderEnum.CreateShow_UI }
                                                                                                   }
                                                                                                 }, {
                                                                                                   ShaderEnum.SphereRealm, new Dictionary<ShaderType, ShaderEnum> {
                                                                                                     { ShaderType.X, ShaderEnum.SphereRealm_X },
                                                                                                     { ShaderType.UI, ShaderEnum.SphereRealm_UI },
                                                                                                     { ShaderType.UILight, ShaderEnum.SphereRealm_UI },
                                                                                                     { ShaderType.UIPBR, ShaderEnum.PBR_UI },
                                                                                                     { ShaderType.UICreateShow, ShaderEnum.CreateShow_UI }
                                                                                                   }
                                                                                                 }, {
                                                                                                   ShaderEnum.Ride, new Dictionary<ShaderType, ShaderEnum> {
                                                                                                     { ShaderType.X, ShaderEnum.Ride_X },
                                                                                                     { ShaderType.UI, ShaderEnum.Ride_UI },
                                                                                                     { ShaderType.UILight, ShaderEnum.Ride_UI },
                                                                                                     { ShaderType.UIPBR, ShaderEnum.PBR_UI },
                                                                                                     { ShaderType.UICreateShow, ShaderEnum.CreateShow_UI }
                                                                                                   }
                                                                                                 }, {
                                                                                                   ShaderEnum.Wing, new Dictionary<ShaderType, ShaderEnum> {
                                                                                                     { ShaderType.X, ShaderEnum.Wing_X },
                                                                                                     { ShaderType.UI, ShaderEnum.Wing_UI },
                                                                                                     { ShaderType.UILight, ShaderEnum.Wing_UI },
                                                                                                     { ShaderType.UIPBR, ShaderEnum.PBR_UI },
                                                                                                     { ShaderType.UICreateShow, ShaderEnum.CreateShow_UI }
                                                                                                   }
                                                                                                 }, {
                                                                                                   ShaderEnum.NewEntity, new Dictionary<ShaderType, ShaderEnum> {
                                                                                                     { ShaderType.X, ShaderEnum.NewEntity_X },
                                                                                                     { ShaderType.UI, ShaderEnum.NewEntity_UI },
                                                                                                     { ShaderType.UILight, ShaderEnum.NewEntity_Light },
                                                                                                     { ShaderType.UIPBR, ShaderEnum.PBR_UI },
                                                                                                     { ShaderType.UICreateShow, ShaderEnum.CreateShow_UI }
                                                                                                   }
                                                                                                 }, {
                                                                                                   ShaderEnum.PBR, new Dictionary<ShaderType, ShaderEnum> {
                                                                                                     { ShaderType.X, ShaderEnum.PBR_X },
                                                                                                     { ShaderType.UI, ShaderEnum.PBR },
                                                                                                     { ShaderType.UILight, ShaderEnum.PBR },
                                                                                                     { ShaderType.UIPBR, ShaderEnum.PBR_UI },
                                                                                                     { ShaderType.UICreateShow, ShaderEnum.CreateShow_UI }
                                                                                                   }
                                                                                                 },
                                                                                               };
  /// <summary>
  /// When a material is first recorded while on PBR_UI or CreateShow_UI, NewEntity's shader name is
  /// saved as its original instead; both are targets of every base in ShaderConnection.
  /// </summary>
  public static Dictionary<ShaderEnum, ShaderEnum>                                         ForceSaveOriShader = new Dictionary<ShaderEnum, ShaderEnum> {
    { ShaderEnum.PBR_UI, ShaderEnum.NewEntity },
    { ShaderEnum.CreateShow_UI, ShaderEnum.NewEntity },
  };
  /// <summary>
  /// Loaded shaders by enum, filled once by ChangeShader while _initShader is false.
  /// </summary>
  public static     Dictionary<ShaderEnum, Shader> ShaderDic = new Dictionary<ShaderEnum, Shader>();
  /// <summary>
  /// Set by the first ChangeShader call and reset by Clear(); ResetShader does nothing while it is
  /// false.
  /// </summary>
  private static    bool                           _initShader;
  /// <summary>
  /// Variant kinds a shader can be switched to, chosen through the string keys of ShaderTypeSign.
  /// </summary>
  public enum ShaderType {
    X,
    UI,
    UILight,
    UIPBR,
    UICreateShow,
  }

  public enum ShaderEnum {
    Hero,
    Hero_X,
    Hero_UI,
    Hero_UI_Light,
    SphereRealm,
    SphereRealm_UI,
    SphereRealm_X,
    Ride,
    Ride_UI,
    Ride_X,
    Wing,
    Wing_UI,
    Wing_X,
    NewEntity,
    NewEntity_X,
    NewEntity_UI,
    NewEntity_Light,
    PBR_UI,
    CreateShow_UI,
    PBR,
    PBR_X
  }

  /// <summary>
  /// Releases every cached controller type except those in stayAnimTypes, then drops the shader
  /// cache so the next ChangeShader reloads all shaders. Keys are copied first because Clear(type,
  /// controllers) removes entries from _allControllers, and removing while enumerating its key
  /// collection would throw.
  /// </summary>
  public static void Clear() {
    foreach (var type in new List<string>(_allControllers.Keys)) {
      Clear(type, _allControllers[type]);
    }

    ShaderDic.Clear();
    _initShader = false;
  }

  /// <summary>
  /// Clears one type's cached controllers; unknown types and types in stayAnimTypes are left as
  /// they are.
  /// </summary>
  public static void Clear(string type) {
    Dictionary<string, AnimatorOverrideController> controllers = null;
    _allControllers.TryGetValue(type, out controllers);
    if (controllers != null) {
      Clear(type, controllers);
    }
  }

  /// <summary>
  /// For each cached controller, recycles the clip resource at the pathFormatAim path and destroys
  /// the controller object, then forgets the type in both static maps.
  /// </summary>
  private static void Clear(string type, Dictionary<string, AnimatorOverrideController> controllers) {
    if (stayAnimTypes.Contains(type)) {
      return;
    }

    foreach (var pair in controllers) {
      Resourcer.Recycle(string.Format(pathFormatAim, type, pair.Key));
      UnityEngine.Object.Destroy(pair.Value);
    }

    controllers.Clear();
    _allControllers.Remove(type);
    _allControllersCount.Remove(controllers);
  }

  /// <summary>
  /// Decrements the use count of a controller dictionary and clears its type when the count reaches
  /// zero; null arguments or a dictionary with no count are ignored.
  /// </summary>
  private static void ClearCount(string type, Dictionary<string, AnimatorOverrideController> controllers) {
    if (type == null || controllers == null || !_allControllersCount.ContainsKey(controllers)) {
      return;
    }

    _allControllersCount[controllers]--;
    if (_allControllersCount[controllers] == 0) {
      Clear(type, controllers);
    }
  }

  /// <summary>
  /// Returns the existing collider when it is a BoxCollider. Otherwise adds a new BoxCollider, or
  /// returns null when the renderer's bounds have zero extents; a collider of another type stays
  /// and the box is added beside it. r is read only in that second branch, so it must be non-null
  /// there.
  /// </summary>
  public static BoxCollider InitBoxCollider(GameObject go, Renderer r) {
    BoxCollider box = go.GetComponent<Collider>() as BoxCollider;
    if (box) {
      return box;
    } else {
      if (r.bounds.extents == Vector3.zero) {
        return null;
      }

      return go.AddComponent<BoxCollider>();
    }
  }

  /// <summary>
  /// For each clip an instance held, decrements its "type/clip" count and recycles its resource;
  /// clips without a count entry are skipped. Entries are not removed here, even when they reach
  /// zero.
  /// </summary>
  private static void ClearClips(string type, Dictionary<string, AnimationClip> clips) {
    foreach (var pair in clips) {
      var path = string.Format(pathFormat, type, pair.Key);
      if (_allClipsCount.ContainsKey(path)) {
        _allClipsCount[path]--;
        Resourcer.Recycle(string.Format(pathFormatAim, type, pair.Key));
      }
    }
  }

  /// <summary>
  /// Counts one more load of a clip, e.g. two instances of type "t1" loading "run" leave "t1/run"
  /// at 2.
  /// </summary>
  private static void AddClipCount(string type, string name) {
    var path = string.Format(pathFormat, type, name);
    if (_allClipsCount.ContainsKey(path)) {
      _allClipsCount[path]++;
    } else {
      _allClipsCount.Add(path, 1);
    }
  }

  /// <summary>
  /// One entry per material slot of each added part; Generate and BakeCombinedMeshWithSkmrInfos
  /// combine them in list order.
  /// </summary>
  private List<SkinMeshInfo> _skmrInfos = new List<SkinMeshInfo>();

  /// <summary>
  /// Clips this instance has written into _controller, by name; a name present here can be played
  /// at once.
  /// </summary>
  private Dictionary<string, AnimationClip> _animationClips = new Dictionary<string, AnimationClip>();

  /// <summary>
  /// One material slot of a part: the part's whole shared mesh, that slot's single material, and
  /// the part's bone names in the renderer's bone order.
  /// </summary>
  public class SkinMeshInfo {
    public string skinMeshName;
    public Material[] materials;
    public Mesh mesh;
    public string[] bonesName;
    public string rootBone;

    public void Clear() {
      skinMeshName = null;
      materials    = null;
      mesh         = null;
      bonesName    = null;
    }
  }

  /// <summary>
  /// Releases what this instance owns: the combined mesh, the controller if SetAnimation created
  /// it, and one count plus a recycle per held clip. SkinMeshInfo entries are cleared so their
  /// meshes and materials are no longer referenced from here.
  /// </summary>
  void OnDestroy() {
    if (_geMesh != null) {
      Destroy(_geMesh);
    }

    if (newCtl) {
      Destroy(_controller);
    }

    ClearClips(_type, _animationClips);
    _animationClips.Clear();
    _loadingAnimationClips.Clear();
    ClearCount(_type, _controllers);

    for (int i = _skmrInfos.Count - 1; i >= 0; i--) {
      _skmrInfos[i].Clear();
    }

    _skmrInfos.Clear();

    _skeleton   = null;
    _allChildTs = null;
    _animator   = null;
    _controller = null;
    _controllers = null;
    _geMesh     = null;
    _type       = null;
    onEnable    = null;
    onDisable   = null;
    m_disActName = null;
  }

  /// <summary>
  /// AddBoneTo reads _allChildTs, which only this method fills, so it must run before Generate.
  /// Children are captured now; bones added under the skeleton later are not found.
  /// </summary>
  public void SetSkeleton(GameObject skeleton) {
    _skeleton   = skeleton;
    _allChildTs = skeleton.GetComponentsInChildren<Transform>(true);
  }

  /// <summary>
  /// Replaces a part: entries whose names contain name are removed, the prefab's renderer is added
  /// under name, and the model is rebuilt only when generate is true.
  /// </summary>
  public void ChangeSkinnedMesh(string name, GameObject prefab, bool generate) {
    RemoveSkinMeshInfo(name, false);
    _InitSkinMeshInfo(prefab, name);
    if (generate) {
      Generate();
    }
  }

  /// <summary>
  /// Removes every entry whose name contains the given text, not only those added under it; names
  /// have the form object_name_slot, so removing "arm" also removes "Forearm_boots_0". FindAll
  /// returns a separate list, so removing from _skmrInfos inside the loop does not disturb it.
  /// </summary>
  public void RemoveSkinMeshInfo(string name, bool generate) {
    List<SkinMeshInfo> sms = GetSkinMeshInfo(name);
    if (sms != null && sms.Count > 0) {
      for (int i = sms.Count - 1; i >= 0; i--) {
        var skinMeshInfo = sms[i];
        skinMeshInfo.Clear();
        _skmrInfos.Remove(skinMeshInfo);
      }

      if (generate) {
        Generate();
      }
    }
  }

  /// <summary>
  /// 格式是0-1 大于1的话就是再次播下一个了 小于0就是反向p
  /// </summary>
  public float GetAnimationNormalizedTime() {
    // Reads the current state of layer 0; -1 is returned when there is no Animator or the object
    // is inactive in the hierarchy.
    if (_animator && gameObject.activeInHierarchy) {
      return _animator.GetCurrentAnimatorStateInfo(0).normalizedTime;
    }

    return -1;
  }

  /// <summary>
  /// Case-sensitive substring match on skinMeshName.
  /// </summary>
  private List<SkinMeshInfo> GetSkinMeshInfo(string name) {
    return _skmrInfos.FindAll((sm) => {
      return sm.skinMeshName.Contains(name);
    });
  }

  /// <summary>
  /// Adds the part's main renderer under name: the one on the prefab root, else the first child
  /// renderer, inactive ones included; a prefab with none throws IndexOutOfRangeException at [0].
  /// When GameConfig.instance.csVersion is at least 49, the other active renderers after the first
  /// in the list are added under "others", so removing by the part name matches them only when
  /// their object names contain it.
  /// </summary>
  private void _InitSkinMeshInfo(GameObject prefab, string name) {
    SkinnedMeshRenderer skmr = prefab.GetComponent<SkinnedMeshRenderer>();
    if (!skmr) {
      skmr = prefab.GetComponentsInChildren<SkinnedMeshRenderer>(true)[0];
    }

    _InitSkinMeshInfo(skmr, name);

    if (GameConfig.instance.csVersion >= 49) {
      SkinnedMeshRenderer[] renderers = prefab.GetComponentsInChildren<SkinnedMeshRenderer>();
      if (renderers.Length > 1) {
        for (int i = 1; i < renderers.Length; i++) {
          if (renderers[i].GetInstanceID() != skmr.GetInstanceID()) {
            _InitSkinMeshInfo(renderers[i], "others");
          }
        }
      }
    }
  }

  /// <summary>
  /// Stores the animator, type and directory that every later load uses. When the animator's
  /// controller is not an override controller, a new override controller wraps it and replaces it
  /// on the animator, and newCtl marks it for destruction in OnDestroy.
  /// </summary>
  public void SetAnimation(Animator animator, string type, string animDir) {
    _animator   = animator;
    _controller = _animator.runtimeAnimatorController as AnimatorOverrideController;
    _type       = type;
    _animDir    = animDir;
    if (_controller == null) {
      newCtl                = true;
      _controller           = new AnimatorOverrideController();
      _controller.name      = gameObject.name + "{ ========= AnimatorOverrideController }";
      _controller.runtimeAnimatorController = _animator.runtimeAnimatorController;
      _animator.runtimeAnimatorController   = _controller;
    }
  }

  /// <summary>
  /// Loads the clip synchronously if needed and plays it from the start on layer 0, or defers it to
  /// OnEnable when inactive. The result is false only when SetAnimation has not run; a clip that
  /// fails to load still returns true, but nothing plays.
  /// </summary>
  public bool PlayAnimation(string name) {
    if (_controller == null) {
      Debug.LogError("需要先调用SetAnimation设置动画控制器");
      return false;
    }

    m_curPlayingAniName = name;
    if (LoadAnimation(name)) {
      if (gameObject.activeInHierarchy) {
        _animator.Play(name, 0, 0);
      } else {
        m_disActName = name;
      }
    }

    return true;
  }
  /// <summary>
  /// Same as PlayAnimation but cross-fades with normalized transition duration t, and Update(0)
  /// applies the start of the transition now. A deferred name is later started by OnEnable with
  /// Play, not with a cross-fade.
  /// </summary>
  public bool PlayAnimationMix(string name, float t) {
    if (_controller == null) {
      Debug.LogError("需要先调用SetAnimation设置动画控制器");
      return false;
    }

    m_curPlayingAniName = name;
    if (LoadAnimation(name)) {
      if (gameObject.activeInHierarchy) {
        _animator.CrossFade(name, t);
        _animator.Update(0);
      } else {
        m_disActName = name;
      }
    }

    return true;
  }

  /// <summary>
  /// A cached clip plays at once, with Play when t is 0 and CrossFade otherwise, and onLoaded runs
  /// before returning; any other name goes to LoadAnimationAsyn. m_curPlayingAniName is set first,
  /// so an older load that finishes later sees it is no longer current and does not play.
  /// </summary>
  public void PlayAnimationAsyn(string name, float t = 0, string defaultName = "", Action<UnityEngine.Object> onLoaded = null) {
    
    if (_controller == null) {
      Logger.LogWarning("需要先调用SetAnimation设置动画控制器");
      return;
    }

    m_curPlayingAniName = name;
    if (_animationClips.ContainsKey(name)) {
      if (gameObject.activeInHierarchy) {
        if (t == 0) {
          _animator.Play(name, 0, 0);
        } else {
          _animator.CrossFade(name, t);
          _animator.Update(0);
        }
      } else {
        m_disActName = name;
      }

      if (onLoaded != null) {
        onLoaded(_animationClips[name]);
      }
      return;
    }

    LoadAnimationAsyn(name, t, defaultName, onLoaded);
  }

  /// <summary>
  /// Names whose async load is pending; LoadAnimationAsyn returns early for them.
  /// </summary>
  private List<string> _loadingAnimationClips = new List<string>();

  /// <summary>
  /// A name already loading is not requested twice, and that second call's t and onLoaded are
  /// dropped in favour of the pending load's. On success the clip is written into the controller,
  /// cached and counted, then played and reported to onLoaded only if name is still the most recent
  /// request.
  /// </summary>
  public void LoadAnimationAsyn(string name, float t = 0, string defaultName = "", Action<UnityEngine.Object> onLoaded = null) {
    if (_loadingAnimationClips.Contains(name)) {
      return;
    }

    Action<UnityEngine.Object, bool> action = (obj, success) => {
      // Runs before the result is checked, so the lowercase path is recycled on both success and
      // failure.
      Resourcer.Recycle(string.Format("animations/{0}{1}/animation/{2}", "", _type, name), false);

      AnimationClip clip = (AnimationClip)obj;
      if (clip == null) {
        // On failure the name is no longer loading, and the fallback clip is loaded; it is played
        // when the failed clip was the one to play. onLoaded is never called.
        _loadingAnimationClips.Remove(name);
        if (defaultName != "") {
          if (name == m_curPlayingAniName) {
            // Playing the fallback through PlayAnimationAsyn makes defaultName the current name;
            // it is passed no default of its own, so a failing fallback ends the chain.
            PlayAnimationAsyn(defaultName, t);
          } else {
            LoadAnimationAsyn(defaultName, 0);
          }
        }

        return;
      }

      // Unity's overloaded == reports a destroyed component as null; the clip is handed back
      // instead of being cached.
      if (this == null) {
        //已经被清除了
        Resourcer.Recycle(clip, false);
        return;
      }

      // An assignment error is only logged; the clip is still cached and counted below.
      try {
        _controller[name] = clip;
      } catch (Exception e) {
        Logger.LogError(e);
      }
      _loadingAnimationClips.Remove(name);
      if (!_animationClips.ContainsKey(name)) {
        _animationClips.Add(name, clip);
      }

      AddClipCount(_type, name);

      // A load finished for a name that is no longer current, such as a preloaded fallback, stops
      // here without playing and without onLoaded.
      if (name != m_curPlayingAniName) {
        return;
      }

      if (gameObject.activeInHierarchy) {
        if (t == 0) {
          _animator.Play(name, 0, 0);
        } else {
          _animator.CrossFade(name, t);
          _animator.Update(0);
        }
      } else {
        m_disActName = name;
      }

      if (onLoaded != null) {
        onLoaded(_animationClips[name]);
      }
    };
    Resourcer.GetAnimAsync(_type, name, _animDir, action);
    _loadingAnimationClips.Add(name);
  }

  /// <summary>
  /// Synchronous counterpart: true at once for a cached name, false when Resourcer.GetAnim gives
  /// null, otherwise the clip is overridden, cached and counted. Nothing is played here.
  /// </summary>
  public bool LoadAnimation(string name) {
    if (_animationClips.ContainsKey(name)) {
      return true;
    }

    AnimationClip clip = Resourcer.GetAnim(_type, name, _animDir);
    if (clip == null) {
      return false;
    }

    try {
      _controller[name] = clip;
    } catch (Exception e) {
      Logger.LogError(e);
    }

    _animationClips.Add(name, clip);
    AddClipCount(_type, name);
    return true;
  }

  /// <summary>
  /// Restores materials removed by RemoveMatByName before the callback runs.
  /// </summary>
  void OnDisable() {
    ResetRemoveMat();
    if (onDisable != null) {
      onDisable();
    }
  }

  /// <summary>
  /// Runs the callback, then starts any animation requested while inactive, on layer 0.
  /// </summary>
  void OnEnable() {
    if (onEnable != null) {
      onEnable();
    }

    if (!string.IsNullOrEmpty(m_disActName)) {
      if (_animator) {
        _animator.Play(m_disActName, 0);
      }

      m_disActName = null;
    }
  }

  /// <summary>
  /// Creates one entry per material slot, named object_name_slot; e.g. a renderer on "Body" with
  /// two materials added as "armor" gives "Body_armor_0" and "Body_armor_1". Every entry shares the
  /// renderer's sharedMesh and gets its own copy of the bone names.
  /// </summary>
  private void _InitSkinMeshInfo(SkinnedMeshRenderer sk, string name) {
    Transform[] bones   = sk.bones;
    int         boneLen = bones.Length;
    string      format  = "{0}_{1}_{2}";
    Material[]  mats    = sk.sharedMaterials;
    for (int j = 0; j < mats.Length; j++) {
      string[]    bonesName = new string[boneLen];
      SkinMeshInfo skm      = new SkinMeshInfo();
      for (int k = 0; k < boneLen; k++) {
        bonesName[k] = bones[k].name;
      }

      var skinMeshName = string.Format(format, sk.gameObject.name, name, j);
      skm.skinMeshName = skinMeshName;
      skm.mesh         = sk.sharedMesh;
      // Assigning bounds on the shared mesh changes the mesh asset itself, so all of its users see
      // the renderer's current bounds.
      skm.mesh.bounds  = sk.bounds;
      skm.materials    = new[] { mats[j] };
      skm.bonesName    = bonesName;
      _skmrInfos.Add(skm);
    }
  }

  /// <summary>
  /// Only stored; the renderer picks it up at the end of the next Generate.
  /// </summary>
  public void SetMeshUpdateWhenOffscreen(bool b) {
    mesh_updateWhenOffscreen = b;
  }

  /// <summary>
  /// Builds the renderer on the skeleton from all entries: a single part uses its mesh and
  /// materials directly, and several are combined into a new mesh owned by this component. Bones
  /// are resolved by name through _allChildTs, so SetSkeleton must have run. The previous combined
  /// mesh is destroyed first on every call.
  /// </summary>
  public void Generate() {
    int skmCount = _skmrInfos.Count;
    if (skmCount == 0) {
      return;
    }

    if (_skeleton == null) {
      _skeleton = gameObject;
    }

    SkinnedMeshRenderer skmRenderer = _skeleton.GetComponent<SkinnedMeshRenderer>();
    if (!skmRenderer) {
      skmRenderer = _skeleton.AddComponent<SkinnedMeshRenderer>();
    }

    skmRenderer.updateWhenOffscreen = true;

    List<Transform> boneTransformList = new List<Transform>();
    Material[]      combimeMat        = null;
    Transform[]     combimeBones      = null;
    Mesh            mesh              = null;

    if (_geMesh != null) {
      Destroy(_geMesh);
    }

    if (skmCount > 1) {
      // Starts as a zero-size box at the origin, so the union always contains (0,0,0); e.g. parts
      // spanning y 1 to 3 give bounds spanning y 0 to 3.
      Bounds                      bounds         = new Bounds();
      List<CombineInstance>       combineIns     = new List<CombineInstance>();
      List<Material>              lstMat         = new List<Material>();
      for (int i = 0; i < skmCount; i++) {
        SkinMeshInfo skm = _skmrInfos[i];
        AddMeshTo(skm, combineIns);
        lstMat.AddRange(skm.materials);
        // Each sub-mesh is combined on its own, with its own copy of the part's bones.
        for (int s = 0; s < skm.mesh.subMeshCount; s++) {
          AddBoneTo(skm, boneTransformList);
        }
        bounds.Encapsulate(skm.mesh.bounds);
      }

      combimeBones = boneTransformList.ToArray();
      combimeMat   = lstMat.ToArray();

      _geMesh = new Mesh();
      // With mergeSubMeshes false, each sub-mesh of each part stays its own, so it lines up with lstMat.
      // With useMatrices false, the CombineInstance transforms are ignored.
      _geMesh.CombineMeshes(combineIns.ToArray(), false, false);
      // The union computed above replaces the bounds produced by the combine.
      _geMesh.bounds = bounds;
      // Passing true frees the CPU-side copy, so the combined mesh's data can no longer be read
      // from script.
      _geMesh.UploadMeshData(true);
    } else {
      // The part's mesh is used as is, without a copy, so the renderer shares it with the source.
      SkinMeshInfo skm = _skmrInfos[0];

      mesh         = skm.mesh;
      combimeMat   = skm.materials;
      AddBoneTo(skm, boneTransformList);
      combimeBones = boneTransformList.ToArray();
    }

    skmRenderer.sharedMaterials     = combimeMat;
    skmRenderer.bones               = combimeBones;
    // mesh is set only in the single-part branch; otherwise the combined mesh is used.
    skmRenderer.sharedMesh          = mesh != null ? mesh : _geMesh;
    skmRenderer.quality             = SkinQuality.Bone4; //ps PSOtree需要用到权重4，兼容
    skmRenderer.updateWhenOffscreen = mesh_updateWhenOffscreen;
    // Local bounds come from the mesh bounds set above, not from the current pose.
    skmRenderer.localBounds         = skmRenderer.sharedMesh.bounds;
    var bd = skmRenderer.bounds;
  }

  /// <summary>
  /// Adds one combine instance per sub-mesh of the entry's mesh, e.g. three for a mesh with three
  /// sub-meshes.
  /// </summary>
  private void AddMeshTo(SkinMeshInfo sm, List<CombineInstance> combineInstances) {
    for (int s = 0; s < sm.mesh.subMeshCount; s++) {
      CombineInstance ci = new CombineInstance();
      ci.mesh = sm.mesh;
      ci.subMeshIndex = s;
      combineInstances.Add(ci);
    }
  }

  /// <summary>
  /// For each bone name in order, appends the first transform in _allChildTs with that name,
  /// passing over destroyed ones; when several share a name, the earliest in hierarchy order wins.
  /// A name with no match adds nothing, and the list then no longer lines up index for index with
  /// the part's bone weights.
  /// </summary>
  private void AddBoneTo(SkinMeshInfo sm, List<Transform> bones) {
    string[] bonesName = sm.bonesName;
    for (int j = 0, bLen = bonesName.Length; j < bLen; j++) {
      for (int k = 0, kLen = _allChildTs.Length; k < kLen; k++) {
        Transform t = _allChildTs[k];
        if (!t) {
          continue;
        }

        if (t.name != bonesName[j]) {
          continue;
        }

        bones.Add(t);
        break;
      }
    }
  }

  /// <summary>
  /// Writes into rMesh a snapshot of all entries combined into one sub-mesh, posed by skmRenderer's
  /// current bones. With no entries the temporary mesh stays empty and that empty mesh is baked.
  /// rMesh belongs to the caller.
  /// </summary>
  public void BakeCombinedMeshWithSkmrInfos(
      SkinnedMeshRenderer skmRenderer
    , Mesh                rMesh) {
    int  skmCount         = _skmrInfos.Count;
    Mesh combinedMesh     = new Mesh();
    // The parts, a single one too, are combined into a temporary mesh. The renderer's own mesh is
    // swapped back and the temporary mesh destroyed after baking.
    if (skmCount > 0) {
      Bounds                      bounds         = new Bounds();
      List<CombineInstance>       combineIns     = new List<CombineInstance>();
      for (int i = 0; i < skmCount; i++) {
        SkinMeshInfo skm = _skmrInfos[i];
        AddMeshTo(skm, combineIns);
        bounds.Encapsulate(skm.mesh.bounds);
      }

      combinedMesh.CombineMeshes(combineIns.ToArray(), true, false);
      combinedMesh.bounds = bounds;
      combinedMesh.UploadMeshData(true);
    }

    Mesh oldMesh = skmRenderer.sharedMesh;
    skmRenderer.sharedMesh = combinedMesh;
    skmRenderer.BakeMesh(rMesh);
    skmRenderer.sharedMesh = oldMesh;
    Destroy(combinedMesh);
  }

  /// <summary>
  /// Loads a controller by path and assigns it to the animator, replacing any override controller
  /// it held.
  /// </summary>
  public static void SetAnimatorController(Animator animator, string path) {
    var ctrl =  Resourcer.GetController(path);
    animator.runtimeAnimatorController = ctrl;
  }

  /// <summary>
  /// Uses the "x" variant.
  /// </summary>
  public static void ChangeShader(GameObject go) {
    ChangeShader(go, "x");
  }

  public static void ChangeShader(GameObject go, string type = "x") {
    ChangeShader(go, type, false);
  }

  /// <summary>
  /// Swaps shaders on the materials of the object's renderer, or of its first child renderer
  /// including inactive ones. isArtEditing selects sharedMaterials, which changes the material
  /// assets themselves; otherwise renderer.materials returns per-renderer copies. type must be a
  /// key of ShaderTypeSign.
  /// </summary>
  public static void ChangeShader(GameObject go, string type = "x", bool isArtEditing = false) {
    // Shaders are fetched once and cached until Clear() empties ShaderDic and resets the flag.
    if (!_initShader) {
      _initShader = true;
      foreach (var config in ShaderPathDic) {
        var shaderPath = config.Key;
        var shaderEnum = config.Value;
        var shader     = Resourcer.GetShader(shaderPath);
        ShaderDic.Add(shaderEnum, shader);
      }
    }

    // Shaders are loaded even when go is null.
    if (!go) {
      return;
    }

    Renderer renderer = go.GetComponent<Renderer>();
    if (!renderer) {
      var renderers = go.GetComponentsInChildren<Renderer>(true);
      if (renderers.Length > 0) {
        renderer = renderers[0];
      }
    }

    if (!renderer) {
      return;
    }

    var mats = isArtEditing ? renderer.sharedMaterials : renderer.materials;
    var len  = mats.Length;
    for (int i = 0; i < len; i++) {
      Material mat         = mats[i];

      var renderQueue      = mat.renderQueue;
      var shaderUnit       = mat.shader;
      var matMatchShader   = shaderUnit.name;
      // If the current shader is PBR_UI's or CreateShow_UI's, the name recorded below is
      // NewEntity's.
      foreach (var forceShaderPair in ForceSaveOriShader) {
        var ori = forceShaderPair.Key;
        if (matMatchShader.Equals(ShaderDic[ori].name)) {
          matMatchShader = ShaderDic[forceShaderPair.Value].name;
          break;
        }
      }

      // The record is static and keyed by material name, so the first object seen with a given
      // material name fixes the original shader for every later one.
      if (!saveMatOriShader.ContainsKey(mat.name)) {
        //Last record Shader save
        saveMatOriShader.Add(mat.name, matMatchShader);
        if (mat.renderQueue == 2450) { // 无渲染队列默认，给个-1
          mat.renderQueue = -1;
          renderQueue     = mat.renderQueue;
        }
      }

      // Example: recorded "GameX/Hero" with type "ui" gives Hero, then UI, then Hero_UI; with
      // "ui_pbr" it gives PBR_UI. A recorded name that is not a base in ShaderConnection, such as
      // "GameX/Hero_X", leaves the shader unchanged.
      var oriShaderName = saveMatOriShader[mat.name];
      if (!string.IsNullOrEmpty(oriShaderName)
         && ShaderPathDic.TryGetValue(oriShaderName, out var oriShaderEnum)
         && ShaderConnection.TryGetValue(oriShaderEnum, out var shaderDir)
         && shaderDir.TryGetValue(ShaderTypeSign[type], out var shaderEnum)) {
        var shader = ShaderDic[shaderEnum];
        mat.shader = shader;
      }

      // The queue read before the swap is written back, so the material keeps the queue it had
      // before.
      mat.renderQueue = renderQueue;
    }
  }

  /// <summary>
  /// Restores each material to its recorded shader, and does nothing until ChangeShader has loaded
  /// the shaders. A material with no record is recorded with its current shader and stays on it;
  /// e.g. recorded "GameX/Hero" currently on Hero_UI returns to Hero.
  /// </summary>
  public static void ResetShader(GameObject go, bool isArtEditing = false) {
    if (_initShader) {
      if (!go) {
        return;
      }

      Renderer renderer = go.GetComponent<Renderer>();
      if (!renderer) {
        var renderers = go.GetComponentsInChildren<Renderer>(true);
        if (renderers.Length > 0) {
          renderer = renderers[0];
        }
      }

      if (!renderer) {
        return;
      }

      var mats = isArtEditing ? renderer.sharedMaterials : renderer.materials;
      var len  = mats.Length;
      for (int i = 0; i < len; i++) {
        Material mat         = mats[i];
        var      renderQueue = mat.renderQueue;
        saveMatOriShader.TryAdd(mat.name, mat.shader.name);
        var oriShader = saveMatOriShader[mat.name];
        if (!string.IsNullOrEmpty(oriShader) && ShaderPathDic.TryGetValue(oriShader, out var shaderEnum)) {
          mat.shader = ShaderDic[shaderEnum];
        }

        mat.renderQueue = renderQueue;
      }
    }
  }

  /// <summary>
  /// Path of the extra material appended as the last slot; empty when there is none.
  /// </summary>
  private string _extraMatPath = "";
  /// <summary>
  /// True while an extra material loads; AddExtraMat calls are ignored in the meantime.
  /// </summary>
  private bool _isLoadingExMat = false;
  /// <summary>
  /// Original shader name per material name, shared by every instance; Clear() leaves it as is.
  /// </summary>
  public static Dictionary<string, string> saveMatOriShader = new Dictionary<string, string>();
  /// <summary>
  /// Removes any extra material added earlier, then, when path is non-empty, loads a material and
  /// appends it as the last slot. Example: [A, B] with "glow" becomes [A, B, glow]; then "ice"
  /// trims back to [A, B] and later gives [A, B, ice]; then "" leaves [A, B]. A failed load leaves
  /// no extra and _extraMatPath empty.
  /// </summary>
  public void AddExtraMat(string path) {
    if (_isLoadingExMat) return;
    var renderer = gameObject.GetComponent<Renderer>();
    if (!renderer) {
      var renderers = gameObject.GetComponentsInChildren<Renderer>(true);
      if (renderers.Length > 0) {
        renderer = renderers[0];
      }
    }

    if (!renderer) {
      return;
    }

    // renderer.materials returns per-renderer copies; this array is also the base the load
    // callback appends to.
    Material[] materialsOld = renderer.materials;
    int len = materialsOld.Length;

    if (!string.IsNullOrEmpty(_extraMatPath)) {
      Resourcer.Recycle(_extraMatPath);
      _extraMatPath = "";
      // The extra material is the last one; the renderer gets its original materials back.
      len--;
      Array.Resize(ref materialsOld, len);
      renderer.sharedMaterials = materialsOld;
    }

    if (!string.IsNullOrEmpty(path)) {
      _isLoadingExMat = true;
      // The callback uses the renderer and materials captured here, so changes to the renderer's
      // materials made during the load are overwritten.
      Resourcer.GetPrefabAsync("Prefabs/Materials", path, (loadObj, success) => {
        _isLoadingExMat = false;
        if (success) {
          Material materials2 = (Material)loadObj;
          // The result holds the original materials plus the extra one.
          if (materials2 != null && len > 0) {
            _extraMatPath = path;

            var materials = new List<Material>();
            materials.AddRange(materialsOld);
            materials.Add(materials2);
            renderer.sharedMaterials = materials.ToArray();
          }
        }
      }, Resourcer.LoadPriority.AsyncLow);
    }
  }

  /// <summary>
  /// Materials as they were before the first RemoveMatByName, restored and cleared by
  /// ResetRemoveMat on disable.
  /// </summary>
  private Material[] _oriMats;

  /// <summary>
  /// Drops every material whose name contains any '|'-separated token, case-sensitively; e.g.
  /// "Eye|Hair" turns [Body, Eye_L, Hair_01] into [Body]. Repeated calls filter the current set, so
  /// removals add up until ResetRemoveMat, and the snapshot is taken only on the first call.
  /// </summary>
  public void RemoveMatByName(string namesStr) {
    string[] nameArr = namesStr.Split('|');
    var renderer = gameObject.GetComponent<Renderer>();
    if (!renderer) {
      var renderers = gameObject.GetComponentsInChildren<Renderer>(true);
      if (renderers.Length > 0) {
        renderer = renderers[0];
      }
    }

    if (!renderer) {
      return;
    }


    if (_oriMats == null) {
      _oriMats = renderer.materials;
    }

    Material[] materials = renderer.materials;
    int len = materials.Length;
    var newMats = new List<Material>();
    for (int i = 0; i < len; i++) {
      Material mat = materials[i];
      var useOld = true;
      foreach (var name in nameArr) {
        if (mat.name.Contains(name)) {
          useOld = false;
          break;
        }
      }

      if (useOld) {
        newMats.Add(mat);
      }
    }

    renderer.sharedMaterials = newMats.ToArray();
  }

  /// <summary>
  /// Puts back the snapshot taken by RemoveMatByName; without one it does nothing.
  /// </summary>
  private void ResetRemoveMat() {
    if (_oriMats != null) {
      var renderer = gameObject.GetComponent<Renderer>();
      if (!renderer) {
        var renderers = gameObject.GetComponentsInChildren<Renderer>(true);
        if (renderers.Length > 0) {
          renderer = renderers[0];
        }
      }

      if (!renderer) {
        return;
      }

      renderer.sharedMaterials = _oriMats;
      _oriMats = null;
    }
  }
}
