/*
 * Static wrappers over DOTween's extension methods that take the target as a plain argument and
 * fill in fixed optional values, with snapping off for moves and jumps. Each returns the created
 * tween, so callers can attach OnComplete or stop it later through DOKill.
 */
using UnityEngine;
using DG.Tweening;
using System;

public class LuaDOTween
{
    public static Tweener DOLocalMoveY(Transform target, float endValue, float duration, bool snapping = false)
    {
        return target.DOLocalMoveY(endValue, duration, snapping);
    }

    /// <summary>
    /// Returns the number of tweens DOTween killed on the target; complete set to true sends them
    /// to their end state first.
    /// </summary>
    public static int DOKill(Component target, bool complete = false)
    {
        return target.DOKill(complete);
    }

    public static void OnComplete(Tween t, TweenCallback action)
    {
        t.OnComplete(action);
    }

    public static Tweener DOMove(Transform target, Vector3 to, float duration)
    {
        return target.DOMove(to, duration, false);
    }

    public static Tweener DOLocalMove(Transform target, Vector3 to, float duration)
    {
        return target.DOLocalMove(to, duration, false);
    }

    public static Tweener DOFloat(System.Action<float> callBack, float from,float to, float duration)
    {
        // Uses DOTween.To's float overload, which runs from from to to and passes each value only
        // through callBack.
        return DOTween.To((x) => { callBack(x); }, from, to, duration);
    }

    /// <summary>
    /// Takes duration before numJumps, the reverse of DOTween's DOJump order, and swaps them back
    /// in the call.
    /// </summary>
    public static Tween DOJump(Transform target, Vector3 to, float jumpPower, float duration,int numJumps)
    {
        return target.DOJump(to, jumpPower, numJumps, duration, false);
    }

    public static Tween  DOScale(Transform target, float to, float duration)
    {
        return target.DOScale(to,duration);
    }

    /// <summary>
    /// Uses DOLocalRotate, so the angles are applied as a local rotation.
    /// </summary>
    public static Tweener DoLocalRotate(Transform target, float x, float y, float z, float duration)
    {
        return target.DOLocalRotate(new Vector3(x, y, z), duration);
    }

    public static Tweener DoVector3(System.Action<Vector3> callBack,Vector3 from, Vector3 to, float duration)
    {
        // The getter always returns from, so the tween starts at from whatever the current value
        // is.
        return DOTween.To(() => { return from; }, (x) => { callBack(x); }, to, duration);
    }

}
