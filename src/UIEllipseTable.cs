/*
 * Spreads children evenly around an ellipse by a shared progress in 0 to 1, scaling each by how
 * close it is to endProgress. Update first advances progress, with auto move paused while a move
 * tween plays, then SetChildPosition lays children out only when progress changed.
 * MoveNodeToTarget tweens progress along the shorter way so a chosen child lands at endProgress. A
 * callback set by SetMovingAction receives each child's one-based index and its own progress.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;

[ExecuteInEditMode]
public class UIEllipseTable : UISelfComponent
{
    //横轴长度 垂直轴长度
    public float xAxis = 1f;
    public float yAxis = 1f;
    //运动速度
    public float speed = 0.1f;
    //进度条[0,1]
    [Range(0, 1)]
    [SerializeField]
    private float progress = 0;
    //要移动到的节点索引
    public int moveIndex = -1 ;
    //要移动到的终止时的进度
    [Range(0, 1)]
    public float endProgress = -1f;
    //终止节点的scale
    public float endScale = 1f;
    public float startScale = 1f;
    private float _currentProgress;
    public bool isAutoMove;

    private List<Transform> _childs = new List<Transform>();
    private Transform _uiRoot;
    private Tweener _moveTweener;
    
    private Action<int, float> _movingAction;

    void Start()
    {
        _uiRoot = GameObject.Find("UIRootPrefab").transform;
        CollectChild();
    }

    void OnEnable()
    {
        CollectChild();
    }

    void Update()
    {
        DoAutoMove();
        SetChildPosition();
    }

    private void DoAutoMove()
    {
        if (!isAutoMove)
            return;

        if (_moveTweener == null || _moveTweener.IsComplete() || !_moveTweener.IsPlaying())
        {
            // ProgressLimit wraps the value, so auto move loops around the ellipse.
            progress += Time.deltaTime * speed;
            ProgressLimit(ref progress);
        }
    }

    /// <summary>
    /// 收集子节点
    /// </summary>
    private void CollectChild()
    {
        _childs.Clear();
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform child = transform.GetChild(i);
            if (child.gameObject.activeSelf)
            {
                _childs.Add(child);
            }
        }
        // Offsetting by 1 makes the next comparison differ and forces a layout.
        _currentProgress = progress + 1f;
        SetChildPosition();
    }

    /// <summary>
    /// 在计算出进度后选择合适的位置放置子节点
    /// </summary>
    private void SetChildPosition()
    {
        // Outside of collection, children are only repositioned when progress moves by more than 0.0001. Children added
        // after collection therefore wait for the next change.
        if (Mathf.Abs(_currentProgress - progress) > 0.0001f)
        {
            _currentProgress = progress;
            float offset = 1.0f / _childs.Count;
            for (int i = 0; i < _childs.Count; i++)
            {
                Transform child = _childs[i];
                // A destroyed child stops the loop for the children after it.
                if (child == null || child.gameObject == null)
                    break;
                // Children sit 1/count apart; 4 children at progress 0.1 get 0.1, 0.35, 0.6 and
                // 0.85.
                float tempP = (i * offset + _currentProgress) % 1;
                ProgressLimit(ref tempP);
                // Scale is endScale when tempP equals endProgress and falls to startScale 0.5
                // away; Lerp clamps, so children farther away stay at startScale.
                float scale = Mathf.Lerp(startScale, endScale, 1 - ((Mathf.Abs((tempP - endProgress))) / 0.5f));
                Vector2 position = Evaluate(tempP);
                child.localPosition = new Vector3(position.x, position.y, 0);
                child.localScale = new Vector3(scale, scale, 1);

                //回调
                if (_movingAction != null)
                {
                    _movingAction(i + 1, tempP);
                }
            }
        }
    }

    /// <summary>
    /// 计算出移动进度后坐标XY轴上的坐标
    /// </summary>
    /// <param name="t">移动的进度</param>
    /// <returns>坐标</returns>
    private Vector2 Evaluate(float t)
    {
        // t of 0 is the top, (0, yAxis), and t of 0.25 is (xAxis, 0), so rising progress moves
        // clockwise.
        float angle = 360 * t;
        float r = Mathf.Deg2Rad * angle;
        float x = Mathf.Sin(r) * xAxis;
        float y = Mathf.Cos(r) * yAxis;
        return new Vector2(x, y);
    }

    private void KillTweener()
    {
        if (_moveTweener != null)
        {
            _moveTweener.Pause();
            _moveTweener.Kill(false);
            _moveTweener = null;
        }
    }

    public void MoveNodeToTarget()
    {
        if (Mathf.Abs(endProgress - (-1f)) > 0.001f && moveIndex!= -1)
        {
            KillTweener();
            // moveIndex is one-based and clamped into the child list.
            var childIndex = Mathf.Clamp(moveIndex - 1, 0, _childs.Count - 1);
            float offset = 1.0f / _childs.Count;
            var endLocationProgress = childIndex * offset;
            // Progress that puts this child's slot at endProgress; endProgress 0.25 with child 3
            // of 4, slot 0.5, gives -0.25, wrapped to 0.75.
            float targetProgress = endProgress - endLocationProgress;
            if (targetProgress < 0)
                targetProgress += 1;
            
            float deltaProgress = 0;
            float ccw = 0;
            // deltaProgress is the forward distance and ccw the backward one, and the shorter
            // wins; from 0.1 to 0.75 forward is 0.65 and backward 0.35, so it moves back 0.35.
            if (targetProgress > progress)
            {
                //顺时针旋转 
                deltaProgress = targetProgress - progress;
                ccw = (-1f) * deltaProgress + 1;
            }
            else
            { 
                //逆时针旋转
                ccw = progress - targetProgress;
                deltaProgress = (-1f) * ccw + 1;
            }

            float direction = deltaProgress <= ccw ? 1: -1;
            float distance = Mathf.Min(deltaProgress, ccw);
            float startP = progress;
            float tempSpeed = Mathf.Abs(speed);
            // Duration is distance over speed, matching the auto-move rate; progress is wrapped on
            // every step.
            _moveTweener = DOTween.To(value =>
            {
                progress = startP + value * direction;
                ProgressLimit(ref progress);
            }, 0, distance, distance / tempSpeed);
        }
    }

    private void ProgressLimit(ref float tempProgress)
    {
        // Wraps by a single period only, and exactly 0 becomes 1 while exactly 1 becomes 0.
        if (tempProgress <= 0.0f)
        {
            tempProgress += 1.0f;
        }
        else if (tempProgress >= 1.0f)
        {
            tempProgress -= 1.0f;
        }
    }

    [ContextMenu("Execute")]
    public void Reposition()
    {
        CollectChild();
    }

    public void Reset()
    {
        KillTweener();
        progress = 0;
        CollectChild();
    }

    public void SetMovingAction(Action<int,float> action)
    {
        _movingAction = action;
    }

    /// <summary>
    /// Kills a running move tween so it no longer writes progress.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        KillTweener();
    }

    void OnDrawGizmos()
    {
        if (_uiRoot == null)
        {
            _uiRoot = GameObject.Find("UIRootPrefab").transform;
        }

        // Gizmo axes are scaled by the UI root scale to match world size; cosine on x and sine on
        // y trace the same ellipse from another start point.
        float scale = _uiRoot.localScale.x;
        float x = xAxis * scale;
        float y = yAxis * scale;

        // 椭圆路径细度
        float resolution = 0.01f;

        Vector3 v = transform.position;
        for (float angle = 0; angle < (Mathf.PI * 2); angle += resolution)
        {
            Vector2 pos = new Vector2(x * Mathf.Cos(angle), y * Mathf.Sin(angle));
            Gizmos.DrawSphere(new Vector3(pos.x + v.x, pos.y + v.y, 0), 0.01f);
        }
    }
}
