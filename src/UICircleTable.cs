/*
 * Lays children out on a circle and lets the user spin the whole table by dragging, with an eased
 * coast after release. RePosition gathers children, optionally skipping inactive ones, places each
 * at radius from startAngle in steps of angle or 360/count, and clears the rotation. Drag input
 * moves _dragState from None through ReadyToDrag and Dragging to DragEnd. The end tween decays the
 * last step to zero while still rotating, and CheckOutRange may replace it with a snap-back tween
 * marked EndToNone.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

[ExecuteInEditMode]
public class UICircleTable : UISelfComponent
{
	[Header("Parameter")]
    [SerializeField]
    [Tooltip("子节点相隔的角度。isAverage生效时，该数值无效")]
    public float angle;
    [SerializeField]
    [Tooltip("开始的角度")]
    public float startAngle;
    [SerializeField]
    [Tooltip("半径")]
    public float radius = 100;
    [SerializeField]
    [Tooltip("拖到尾部时能显示的数量。isAverage生效时，该数值无效")]
    public int showNum = 0;
    [SerializeField]
    [Tooltip("拖到尾部时多出来的宽度（若子项的锚点为中央，则为子项的一半宽度；否则，为完整宽度）。isAverage生效时，该数值无效")]
    public float remainWidth = 0;
    [SerializeField]
    [Tooltip("生效时，子节点跟随当前的位置进行旋转")]
    public bool isChildRotate;
    [SerializeField]
    [Tooltip("生效时，隐藏的子节点不加入排序")]
    public bool hideInactive = true;
    [SerializeField]
    [Tooltip("生效时，根据子节点数量平均分配角度，angle无效")]
    public bool isAverage;
    /// <summary>
    /// Children in placement order, filled by ResetChild and also read by the drag and range
    /// checks.
    /// </summary>
    private List<Transform> _childTrans = new List<Transform>();

    /// <summary>
    /// 拖动时的本地数据
    /// </summary>
    private DragState _dragState;
    private float _rotateZ;
    /// <summary>
    /// Degrees turned by the latest drag step; it is the starting speed of the coast after release.
    /// </summary>
    private float _lastAngle;
    private float _maxR;
    private float _minR;
    private Bounds _outBounts;
    private Bounds _inBounts;

    void Start()
    {
        _rotateZ = transform.localRotation.z;
    }

    [ContextMenu("Execute")]
    public void ExecuteSetPos()
    {
        RePosition();
    }

    public void RePosition()
    {
        ReChild();
        ReRotation();
    }

    public void ReChild()
    {
        ResetChild();
        SetChildPos();
    }

    public void ReRotation()
    {
        _dragState = DragState.None;
        _rotateZ = 0;
        _lastAngle = 0;
        // Clears drag state and rotation so children show at their laid-out angles.
        transform.localRotation = Quaternion.Euler(0, 0, 0);
    }

    private void ResetChild()
    {
        _childTrans.Clear();
        for (int i = 0, count = transform.childCount; i < count; i++)
        {
            Transform child = transform.GetChild(i);
            if (hideInactive && !child.gameObject.activeSelf)
                continue;
            _childTrans.Add(child);
        }
    }

    private void SetChildPos()
    {
        int childCount = _childTrans.Count;
        if (childCount == 0)
            return;

        // With isAverage, 4 children end up 90 degrees apart.
        float offsetAngle = isAverage ? 360f / _childTrans.Count : angle;
        for (int i = 0; i < childCount; i++)
        {
            float deltaAngle = offsetAngle * i + startAngle;
            float radian = deltaAngle * Mathf.Deg2Rad;
            // Sine on x and cosine on y put angle 0 at the top and turn clockwise; radius 100 at
            // 90 degrees gives (100, 0).
            var asinVal = radius * Mathf.Sin(radian);
            var cosVal = radius * Mathf.Cos(radian);
            Vector3 pos = new Vector3(asinVal, cosVal, 0);
            _childTrans[i].localPosition = pos;

            Quaternion rotation = Quaternion.identity;
            if (isChildRotate)
            {
                // The negative angle turns each child along with its clockwise place on the
                // circle.
                rotation = Quaternion.Euler(0, 0, -deltaAngle);
            }
            _childTrans[i].localRotation = rotation;
        }
    }

    public void OnPress(bool isPress)
    {
        // With fixed spacing and no more children than showNum there is nothing to scroll, so a
        // press never readies a drag.
        if (_childTrans.Count <= showNum && !isAverage)
            return;
        if (isPress && _dragState == DragState.None)
        {
            _dragState = DragState.ReadyToDrag;
        }
    }

    public void OnDrag(Vector2 delta)
    {
        float asinVal = delta.x;
        if (_dragState == DragState.ReadyToDrag)
        {
            _dragState = DragState.Dragging;
            // On the first drag frame a step larger than one unit is replaced by 1, which damps
            // the opening jump.
            if(Mathf.Abs(asinVal) > 1.0f)
            {
                asinVal = 1.0f;
            }
        }
        if (_dragState == DragState.Dragging)
        {
            // asin(delta/radius) turns the horizontal drag into degrees, so radius 100 and delta
            // 50 give 30; a delta beyond the radius gives NaN, which becomes no turn.
            float radian = Mathf.Asin(asinVal / radius);
            float deltaEuler = radian * Mathf.Rad2Deg;
            deltaEuler = float.IsNaN(deltaEuler) ? 0f : deltaEuler;
            _rotateZ -= deltaEuler;
            transform.localRotation = Quaternion.Euler(0, 0, _rotateZ);
            _lastAngle = deltaEuler;
        }
    }

    public void OnDragEnd()
    {
        _dragState = DragState.DragEnd;
        // Tweens from the last step down to zero over 0.5 s, and each callback subtracts the
        // current value, so rotation coasts and slows; callbacks do nothing once the state leaves
        // DragEnd.
        DOTween.To(() => _lastAngle, z =>
        {
            if (_dragState == DragState.DragEnd)
            {
                _rotateZ -= z;
                LimitRotateZ();                
                CheckOutRange();
                transform.localRotation = Quaternion.Euler(0, 0, _rotateZ);
            }
        }, 0f, 0.5f).OnComplete(() => 
        {
            // If a snap-back took over, its own completion resets the state, so this one leaves it
            // alone.
            if (_dragState != DragState.EndToNone)
            {
                _lastAngle = 0f;
                _dragState = DragState.None;
            }
        }).SetId("dragEndTween");
    }

    private void LimitRotateZ()
    {
        float absZ = Mathf.Abs(_rotateZ);
        if (absZ >= 360)
        {
            // Keeps the sign while removing one turn: -370 becomes -10.
            float sign = _rotateZ / absZ;
            _rotateZ = (absZ - 360f) * sign;
        }
    }

    private void CheckOutRange()
    {
        if (isAverage)
            return;

        int childCount = _childTrans.Count;
        float targetAngle = -1f;
        // Furthest allowed rotation is the span of children beyond showNum, plus startAngle, plus
        // the angle remainWidth covers at this radius; angle 30, 6 children, showNum 4 and zeros
        // elsewhere give 60.
        float maxAngle = angle * (childCount - showNum) + startAngle + Mathf.Asin(remainWidth / radius) * Mathf.Rad2Deg;
        if (_rotateZ > 0 && _rotateZ > maxAngle)
        {
            targetAngle = maxAngle;
        }
        else if (_rotateZ < 0)
        {
            targetAngle = 0;
        }

        if (!targetAngle.Equals(-1f))
        {
            // Stops the coast without its completion and tweens to the boundary; EndToNone makes
            // the coast's callbacks skip their work.
            DOTween.Kill("dragEndTween", false);
            _dragState = DragState.EndToNone;
            DOTween.To(() =>_rotateZ, z =>
            {
                transform.localRotation = Quaternion.Euler(0, 0, z);
            }, targetAngle, 0.5f).OnComplete(() =>
            {
                _lastAngle = 0f;
                _rotateZ = targetAngle;
                _dragState = DragState.None;
            });
        }
    }

	#region Line Drawing
	[SpaceAttribute(10)]
	[Header("Line Drawing")]
	[SerializeField]
    [Tooltip("值越低，圆环越平滑")]
    public float theta = 0.1f;
    [SerializeField]
    [Tooltip("绘制线框时显示的颜色")]
	public Color _color = Color.green;
	#endregion
}
