/*
 * Starts and checks avatar animations on a Unity Animator. SetAnimation enables the animator,
 * plays the named state, starts CheckStayAnim for names that match stayAnimTypes, and resets
 * cur_animation_normalized_time to 0. PlayAnimation, PlayAnimationMix and LoadAnimation only ask
 * HasAnimation and log names it does not find. The Asyn variants call them and then invoke their
 * callback synchronously, before returning.
 */
using System;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using Debug = Debugger.Debug;
using Object = UnityEngine.Object;

public partial class Avtar : MonoBehaviour {
    public float GetAnimationNormalizedTime() {
        return cur_animation_normalized_time;
    }

    /// <summary>
    /// Returns before touching anything when the animator is null or isAnimatorWork is false, so
    /// the stored normalized time keeps its old value in those cases.
    /// </summary>
    public void SetAnimation(Animator animator, string AnimatonName,string oldName="") {
        if (animator == null) return;
        if (isAnimatorWork == false) return;

        // A FormatException from enabling or playing is swallowed, so the stay check and the time
        // reset below still run.
        try {
            animator.enabled = true;
            animator.Play(AnimatonName);
            

        }
        catch (FormatException) {
        }

        // This is a substring match. If stayAnimTypes held "idle", playing "idle_02" would start
        // CheckStayAnim with the previous name passed along.
        if (stayAnimTypes.Exists((item) => {
            return AnimatonName.Contains(item);
        })) {
            StartCoroutine(CheckStayAnim(AnimatonName, oldName));
        }

        cur_animation_normalized_time = 0;
    }

    public bool PlayAnimation(string animName) {
        if (HasAnimation(animName) == false) {
            Debug.Log("没有动画-----"+animName);
            return false;
        }
        return true;
    }

    public bool PlayAnimationMix(string animName, float useCrossFade) {
        if (HasAnimation(animName) == false) {
            Debug.Log("没有动画-----"+animName);
            return false;
        }
        return true;
    }

    public void PlayAnimationAsyn(string animName, float useCrossFade=0, string oldName="", Action<UnityEngine.Object> resultCallback=null) {
        // This local shadows the method of the same name and only means animName is non-empty. An
        // empty name goes to PlayAnimation instead of PlayAnimationMix.
        bool HasAnimation = !string.IsNullOrEmpty(animName);
        // Playback is skipped only when a non-empty oldName equals animName, e.g. "run" after
        // "run". An empty oldName always lets the call through.
        if (string.IsNullOrEmpty(oldName) || oldName != animName) {
            if (HasAnimation) {
                PlayAnimationMix(animName, useCrossFade);
            }
            else {
                PlayAnimation(animName);
            }
            
        }

        // The callback runs before this method returns, and its argument is null whenever
        // isAnimatorWork is true.
        resultCallback?.Invoke(isAnimatorWork ? null : new Avtar());
    }

    public void LoadAnimationAsyn(string animName, float useCrossFade=0f, string oldName="", Action<UnityEngine.Object> resultCallback=null) {
        // Unlike PlayAnimationAsyn, an empty name skips the lookup entirely. PlayAnimationMix runs
        // only after LoadAnimation finds the name; a missing name is logged as an error there.
        if (!string.IsNullOrEmpty(animName) && oldName != animName) {
            if (LoadAnimation(animName)) {
                PlayAnimationMix(animName, useCrossFade);
            }
        }

        resultCallback?.Invoke(isAnimatorWork ? null : new Avtar());
    }

    public bool LoadAnimation(string effectName) {
        if(HasAnimation(effectName) == false) {
            Debug.LogError("get animator fail! avtar: " + FullPath + ",action name: " + effectName);
            return false;
        }
        return true;
    }

    /// <summary>
    /// true keeps animators updating through AlwaysAnimate; false uses CullUpdateTransforms.
    /// </summary>
    public void SetMeshUpdateWhenOffscreen(bool meshUpdateWhenOffscreen) {
        if (animators.Count == 0) return;
        foreach (var item in animators) {
            item.animator.cullingMode = meshUpdateWhenOffscreen ? AnimatorCullingMode.AlwaysAnimate : AnimatorCullingMode.CullUpdateTransforms;
        }
    }

    public void Generate() {
    }
}
