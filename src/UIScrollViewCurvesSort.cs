/*
 * Arranges the active children of a grid inside an NGUI scroll view using curves driven by each
 * child's distance from a middle point, and can spring the list so that a chosen child sits on
 * that point. CollectChild records each child's starting position after a grid reposition. From
 * then on, Update bends the children every frame: spaceCurve shifts them along the scroll axis,
 * scaleCurve scales them, and positionCurve offsets them across that axis. Each curve is evaluated
 * at the distance divided by centerPosDiffer. With auto-moving on, wrapped drag and clip-move
 * callbacks record the last scroll direction, and releasing the drag springs the nearest child on
 * that side to the middle. Each curve is also synced with a JSON string field every frame, and
 * gizmos can draw the middle line and the first child's path.
 */
using System;
using System.Collections.Generic;
using static CameraCurvesEditor;
using UnityEngine;
using Core.Utilities;

public class UIScrollViewCurvesSort : UISelfComponent
{
    /// <summary>
    /// Most position math is done in this root's local space; if it is left empty, OnInit finds it
    /// by name.
    /// </summary>
    public Transform uiRoot;
    
    /// <summary>
    /// Multiplies the value from positionCurve: a curve value of 0.2 with the default 100 offsets a
    /// child 20 units across the scroll axis.
    /// </summary>
    [Header("曲线y值缩放系数（以挂在UIRootPrefab下的数值为标准\n偏移量 = 此刻的y值 * curveValueScale）")]    
    public int curveValueScale = 100;

    [Header("中间点")]
    public Transform middlePoint;

    [Header("拖拽列表")]
    public UIScrollView scrollView;
    
    [Header("子元素位置偏移曲线\n x为-1时，代表在中心点 左/下 侧 curveValueScale值的距离 \n x为1时，代表在中心点 右/上 侧 curveValueScale值的距离")]
    public AnimationCurve positionCurve;

    [Header("是否可以间隔偏移")]
    public bool canSpace;

    [Header("间隔曲线y值缩放\n偏移量 = 此刻的y值 * spaceCurveValueScale")]
    public int spaceCurveValueScale = 100;

    [Header("以中心点为原点，y值 * spaceCurveValueScale为子元素根据子元素初始位置的偏移（横向偏移x，纵向偏移y）")]
    public AnimationCurve spaceCurve;

    [Header("子元素是否可缩放")]
    public bool canScale;

    [Header("子元素缩放偏移曲线\n x为-1时，代表在中心点 左/下 侧 缩放值的偏移量 \n x为1时，代表在中心点 右/上 侧 缩放值的偏移量")]
    public AnimationCurve scaleCurve;

    /// <summary>
    /// The distance from the middle that maps to curve time 1 or -1: with 500, a child 250 units
    /// past the middle is evaluated at 0.5. It must be non-zero, because every factor is divided by
    /// it.
    /// </summary>
    [Header("与中央元素的位置差值总长")]
    public int centerPosDiffer = 500;

    [Header("是否自动归位")]
    public bool isAutoMoving;

    [Header("最后一个元素超越中心点多少距离后，才开始回弹")]
    [HideInInspector]
    public int lastRestrictValue = 300;

    /// <summary>
    /// One-based. MoveToTargetIndex acts only on values from 1 to the child count, and sets this
    /// back to -1 after it acts.
    /// </summary>
    [Header("目标子元素索引，用来指定目标进行滑动\n 从1开始")]
    public int targetIndex = -1;

    /// <summary>
    /// Called with the one-based index each time a spring starts, not when the spring finishes.
    /// </summary>
    [HideInInspector]
    public Action<int> afterMovingToCenter;

    private int _currentIndex = -1;

    [Header("归位强度")]
    [Range(5, 100)]
    public int movingStrength = 10;

    [Header("输出的位置曲线数据")]
    public string outputPosCurves;
    /// <summary>
    /// The last JSON string applied to positionCurve, so InputCurvesData parses again only when the
    /// public string changes; the scale and space pairs work the same way.
    /// </summary>
    private string _outputPosCurves;

    [Header("输出的缩放曲线数据")]
    public string outputScaleCurves;
    private string _outputScaleCurves;

    [Header("输出的间隔偏移曲线数据")]
    public string outputSpaceCurves;
    private string _outputSpaceCurves;

    private List<GameObject> _childNodes; //拿到所有子元素
    /// <summary>
    /// _childOriPos holds world positions and _childOriLocalPos holds positions in each child's
    /// parent space; UpdateItemPos uses the first, while UpdateItemSpace and MoveToTargetIndex use
    /// the second.
    /// </summary>
    private List<Vector3> _childOriPos; //保存子元素真实初始位置，横向/纵向变化后，此处不会改变

    private List<Vector3> _childOriLocalPos; //保存子元素本地坐标初始位置，横向/纵向变化后，此处不会改变

    /// <summary>
    /// CollectChild fills this with (1,1,1) for every child, so a child's scale is always 1 plus
    /// the curve value, whatever its own scale was.
    /// </summary>
    private List<Vector3> _childOriScale; //保存子元素真实初始缩放
    private UIGrid _grid;

    /// <summary>
    /// _canUpdate gates the per-frame layout, snapping and trajectory drawing. Only CollectChild
    /// sets it, so nothing moves until CollectChild has run at least once.
    /// </summary>
    private bool _canUpdate;
    private bool _isInit;
    private Vector2 _clickOffset;
    /// <summary>
    /// The signed clip-offset change along the scroll axis from the latest clip move. Its sign
    /// picks the snap direction, and it is cleared when a snap starts.
    /// </summary>
    private float _currentPanelOffset;
    private bool _isChangeSize;
    /// <summary>
    /// The screen size seen last time; OnInit sets it and CheckChangeSize compares against it every
    /// frame.
    /// </summary>
    private Vector2 _preSize = Vector2.one;

    [Header("辅助线相关")]
    [SerializeField]
    [Header("是否显示辅助线")]
    public bool showLine;

    [SerializeField]
    [Header("中央辅助线颜色")]
    public Color centerColor = Color.blue;

    [SerializeField]
    [Header("曲线辅助线颜色")]
    public Color curvesColor = Color.green;

    #region 初始化
    private void Start()
    {
        OnInit();
    }

    private void OnInit()
    {
        // Runs only once. CollectChild also calls it, so the component works even when used before
        // Start.
        if (!_isInit)
        {
            if (uiRoot == null)
            {
                uiRoot = GameObject.Find("UIRootPrefab").transform;
            }
            _childNodes = new List<GameObject>();
            _childOriPos = new List<Vector3>();
            _childOriLocalPos = new List<Vector3>();
            _childOriScale = new List<Vector3>();
            _canUpdate = false;
            _isInit = true;

            #region 若在Inspector面板上操作失误，造成数据丢失，则使用默认数据

            // A curve left empty falls back to a flat zero curve, which leaves children unshifted
            // and at scale 1.
            if (positionCurve == null || positionCurve.keys.Length == 0)
            {
                positionCurve = CreateCurve();
            }

            if (spaceCurve == null || spaceCurve.keys.Length == 0)
            {
                spaceCurve = CreateCurve();
            }

            if (scaleCurve == null || scaleCurve.keys.Length == 0)
            {
                scaleCurve = CreateCurve();
            }
            #endregion

            #region 自动归位
            if (isAutoMoving && scrollView != null)
            {
                //允许超过panel边界
                scrollView.restrictWithinPanel = false;

                //自动归位
                var onDragNotification = scrollView.onDragFinished;
                // The handler already present is captured and run first, and then the snap runs.
                // Any code that later assigns onDragFinished, instead of adding to it, replaces
                // this wrapper.
                scrollView.onDragFinished = () =>
                {
                    ONDragFinished(onDragNotification);
                };

                //计算offset 偏移量
                var panel = scrollView.panel;
                // The starting point for the first clip-move delta.
                _clickOffset = panel.clipOffset;
                var clipMoveFunc = panel.onClipMove;
                // Chains the existing clip-move handler in the same way as the drag handler above.
                panel.onClipMove = (uiPanel) =>
                {
                    OnClickMove(uiPanel, clipMoveFunc);

                };
            }
            #endregion

            _grid = GetComponent<UIGrid>();
            // If there is no grid, one is added, taking its cell sizes from a LuaAsynPhalanx
            // spacing when that component exists. hideInactive keeps inactive children out of
            // Reposition, which matches CollectChild recording only active children.
            if (_grid == null)
            {
                _grid = gameObject.AddComponent<UIGrid>();
                LuaAsynPhalanx phalanx = gameObject.GetComponent<LuaAsynPhalanx>();
                if (phalanx != null)
                {
                    _grid.cellWidth = phalanx.spacing.x;
                    _grid.cellHeight = phalanx.spacing.y;
                }
                _grid.hideInactive = true;
                _grid.pivot = UIWidget.Pivot.TopLeft;
            }

            // Sets the size baseline so the first Update does not treat the start-up size as a
            // change.
            _preSize = UIUtil.NGUISize();
        }
    }

    /// <summary>
    /// uiscrollview拖拽事件完成
    /// </summary>
    private void ONDragFinished(UIScrollView.OnDragNotification func)
    {
        if (func != null)
        {
            func();
        }
        MoveToNearIndex();
    }

    /// <summary>
    /// 点击方法，在此方法记录当前panel偏移
    /// </summary>
    private void OnClickMove(UIPanel panel, UIPanel.OnClippingMoved func)
    {
        if (func != null)
        {
            func(panel);
        }
        Vector2 curOffset = panel.clipOffset;
        bool isHorizontal = scrollView.movement == UIScrollView.Movement.Horizontal;
        // This is the change since the previous clip move, not since the drag began: clip x going
        // from 40 to 46 gives +6. Only its sign is used later.
        _currentPanelOffset = (isHorizontal ? (curOffset.x - _clickOffset.x) : (curOffset.y - _clickOffset.y));
        _clickOffset = curOffset;
    }
    #endregion

    #region 创建/解析曲线数据
    /// <summary>
    /// 创建曲线数据
    /// </summary>
    private AnimationCurve CreateCurve()
    {
        var animCurve = new AnimationCurve();
        // Zero keys at -1, 0 and 1 span the whole factor range that a child within centerPosDiffer
        // produces.
        animCurve.AddKey(new Keyframe() { time = -1, value = 0, inTangent = 0, outTangent = 0 });
        animCurve.AddKey(new Keyframe() { time = 0, value = 0, inTangent = 0, outTangent = 0 });
        animCurve.AddKey(new Keyframe() { time = 1, value = 0, inTangent = 0, outTangent = 0 });

        return animCurve;
    }
    #endregion

    #region 搜集子元素
    /// <summary>
    /// 搜集子元素
    /// </summary>
    [ContextMenu("CollectChild")]
    public void CollectChild()
    {
        OnInit();
        if (_isInit)
        {
            //首先判断，如果没有子元素或者子元素数量发生变化，则认为该变量的子元素缓存无效（注意：子元素缓存可能处于无效，但却是处于正确状态）
            if (_childNodes.Count == 0 || transform.childCount != (_childNodes.Count + 1) || _isChangeSize)
            {
                // The grid lays out first, so the recorded originals are plain grid positions with
                // no curve offset.
                _grid.Reposition();
                _canUpdate = false; //会使用新的列表，暂时设置false【意思再说，去掉grid后，会重新还原子元素位置，所以子元素真实位置一定发生变化，要使用新的真实初始位置】

                _isChangeSize = false;
                _childNodes.Clear();
                _childOriPos.Clear();
                _childOriScale.Clear();
                _childOriLocalPos.Clear();

                //此处需重新放入新数据，此处已认为子元素结构一定不同
                for (int i = 0; i < transform.childCount; i++)
                {
                    var item = transform.GetChild(i);
                    if (item.gameObject.activeSelf)
                    {
                        _childNodes.Add(item.gameObject);
                        _childOriPos.Add(item.position);
                        _childOriScale.Add(new Vector3(1, 1, 1));
                        _childOriLocalPos.Add(item.localPosition);
                    }
                }

                //有任何一个条件为否都不做更新
                _canUpdate = _childNodes.Count > 0 && middlePoint != null && scrollView != null
                             && positionCurve != null && positionCurve.keys.Length != 0
                             && ((canScale && scaleCurve != null && scaleCurve.keys.Length != 0) || !canScale)
                             && ((canSpace && spaceCurve != null && spaceCurve.keys.Length != 0) || !canSpace);
                // Applies the curves immediately instead of waiting for the next frame.
                Update();
            }
        }

    }
    #endregion

    #region 子元素移动相关
    private void Update()
    {
        // Order matters: a size change rebuilds the cache before layout runs, and the curve
        // strings are read before they are written back, so an edited string gets parsed before
        // OutputCurves overwrites it.
        CheckChangeSize();
        UpdateChildPos();
        InputCurves();
        OutputCurves();
    }

    private void CheckChangeSize()
    {

        Vector2 curSize = UIUtil.NGUISize();
        if (Math.Abs(_preSize.x - curSize.x) > 0.1 || Math.Abs(_preSize.y - curSize.y) > 0.1)
        {
            // The baseline is updated before CollectChild is called. CollectChild calls Update,
            // which runs this check again, and the new baseline makes that nested check find no
            // change, which ends the recursion. Differences of 0.1 or less are ignored.
            _preSize = curSize;
            _isChangeSize = true;
            CollectChild();
        }
    }

    /// <summary>
    /// 更新子元素位置
    /// </summary>
    private void UpdateChildPos()
    {
        if (_canUpdate)
        {
            // The middle point in uiRoot space, shared by the scale and position steps;
            // UpdateItemSpace converts it into the child's parent space instead.
            var middlePos = this.uiRoot.InverseTransformPoint(middlePoint.position);
            bool isHorizontal = scrollView.movement == UIScrollView.Movement.Horizontal;

            //将坐标转换到同一根节点下为标准【此处即为UIRootPrefab，层次产生变化，则要作出相应修改】
            for (int i = 0; i < _childNodes.Count; i++)
            {
                // Spacing must run first, because it resets localPosition on both axes from the
                // stored original; running it after UpdateItemPos would undo the cross-axis
                // offset. The scale and position steps then read the spaced position.
                UpdateItemSpace(i, isHorizontal);
                UpdateItemScale(i, middlePos, isHorizontal);
                UpdateItemPos(i, middlePos, isHorizontal);
            }
        }
    }



    /// <summary>
    /// 更新子元素间隔
    /// </summary>
    private void UpdateItemSpace(int index, bool horizontal)
    {
        if (!canSpace)
        {
            return;
        }

        var trans = _childNodes[index].transform;
        var middlePos =
            trans.parent.InverseTransformPoint(middlePoint.position);
        var oriPos = _childOriLocalPos[index];
        // The stored original stays fixed while the middle point is converted into the parent's
        // space each frame, so any movement of the parent changes the difference. Example:
        // horizontal scrolling with original x 300, middle x 50 and centerPosDiffer 500 gives a
        // factor of 0.5.
        float posDiffer = horizontal ? oriPos.x - middlePos.x : oriPos.y - middlePos.y;
        float factor = posDiffer / centerPosDiffer;
        float animationValue = spaceCurve.Evaluate(factor) * spaceCurveValueScale;


        // Only the scroll axis is shifted. The cross axis goes back to its original value here,
        // and UpdateItemPos sets it afterwards.
        float curX = horizontal ? oriPos.x + animationValue : oriPos.x;
        float curY = horizontal ? oriPos.y : oriPos.y + animationValue;

        var trueLocalPos = new Vector3(curX, curY, oriPos.z);

        trans.localPosition = trueLocalPos;
    }

    /// <summary>
    /// 更新子元素缩放
    /// </summary>
    private void UpdateItemScale(int index, Vector3 middlePos, bool horizontal)
    {
        if (!canScale)
        {
            return;
        }

        var trans = _childNodes[index].transform;
        var curPos = uiRoot.InverseTransformPoint(trans.position);
        float posDiffer = horizontal ? (curPos.x - middlePos.x) : (curPos.y - middlePos.y);
        float factor = posDiffer / centerPosDiffer;
        var oriScale = _childOriScale[index];
        // The value is added to all three axes of the unit original: a curve value of 0.25 gives
        // (1.25, 1.25, 1.25), and -1 shrinks the child to zero.
        float animationValue = scaleCurve.Evaluate(factor);
        _childNodes[index].transform.localScale = new Vector3(oriScale.x + animationValue, oriScale.y + animationValue, oriScale.z + animationValue);
    }

    /// <summary>
    /// 更新子元素位置
    /// </summary>
    private void UpdateItemPos(int index, Vector3 middlePos, bool horizontal)
    {
        //先通过此刻的真实位置(中心点>此刻真实位置 ？ 中心点 - 此刻真实位置 : 此刻真实位置 - 中心点) < centerPosDiffer得到一个 <= 1的值factor
        var trans = _childNodes[index].transform;

        //将坐标转换到同一根节点下为标准【此处即为UIRootPrefab，层次产生变化，则要作出相应修改】
        var curPos = uiRoot.InverseTransformPoint(trans.position);
        // The factor uses the current position, including any spacing shift. It goes outside -1..1
        // for children farther away than centerPosDiffer, and Evaluate then returns whatever the
        // curve's wrap mode gives there.
        float posDiffer = horizontal ? (curPos.x - middlePos.x) : (curPos.y - middlePos.y);
        float factor = posDiffer / centerPosDiffer;

        var oriPos = uiRoot.InverseTransformPoint(_childOriPos[index]);
        float animationValue = positionCurve.Evaluate(factor) * curveValueScale;

        // The scroll-axis coordinate is kept from the current position, and only the cross axis is
        // set, from the original plus the curve offset. Example: horizontal scrolling with factor
        // 0.5, curve value 0.2 and scale 100 gives y = original y + 20.
        float curX = horizontal ? curPos.x : oriPos.x + animationValue;
        float curY = horizontal ? (oriPos.y + animationValue) : curPos.y;

        // z is taken from the original, and the point is converted from uiRoot space back to world
        // space.
        _childNodes[index].transform.position = uiRoot.TransformPoint(new Vector3(curX, curY, oriPos.z));
    }

    /// <summary>
    /// 归位到targetIndex元素
    /// </summary>
    [ContextMenu("MoveToTargetIndex")]
    public void MoveToTargetIndex()
    {


        // Does nothing unless CollectChild has enabled updates and the index is within 1..count;
        // when it does nothing, targetIndex is left as it was.
        if (_canUpdate && targetIndex > 0 && targetIndex <= _childNodes.Count)
        {
            //当前的scrollview在父节点下的本地位置
            var curLocalPos = scrollView.transform.localPosition;

            //父节点
            var parent = scrollView.transform.parent;

            //中点在父节点下的本地位置
            var middlePos = parent.InverseTransformPoint(middlePoint.position);

            //是否横向
            bool isHorizontal = scrollView.movement == UIScrollView.Movement.Horizontal;

            //归位的元素
            var targetNode = _childNodes[targetIndex - 1];

            //当前归位的元素在初始时的本地位置
            var oriLocalPos = _childOriLocalPos[targetIndex - 1];

            if (canSpace)
            {
                // At the middle the factor is 0, so the target's spaced resting position is its
                // original plus spaceCurve(0) times the scale, on the scroll axis only.
                oriLocalPos.x = isHorizontal ? spaceCurve.Evaluate(0) * spaceCurveValueScale + oriLocalPos.x : oriLocalPos.x;
                oriLocalPos.y = isHorizontal ? oriLocalPos.y : spaceCurve.Evaluate(0) * spaceCurveValueScale + oriLocalPos.y;
                 
            }

            //归位的元素在初始时原在父节点下的本地位置
            var trueMovePos = targetNode.transform.parent.TransformPoint(oriLocalPos);

            // The resting point is converted from the target's parent space to world space, then
            // into the scroll view's parent, which is the space curLocalPos and middlePos are in.
            var movePos = parent.InverseTransformPoint(trueMovePos);
 
            //偏移的距离
            float differ = isHorizontal ? movePos.x - middlePos.x : movePos.y - middlePos.y;
 
            //偏移后的位置
            var movedPos = new Vector3(
                isHorizontal ? curLocalPos.x - differ : curLocalPos.x,
                isHorizontal ? curLocalPos.y : curLocalPos.y - differ,
                0);

            // The destination moves the view by -differ along the scroll axis, keeps the other
            // axis and sets z to 0: a target at 300 and a middle at 100, with the view at 0, give
            // -200. DisableSpring stops any spring still running before the new one starts.
            scrollView.DisableSpring();
            SpringPanel.Begin(scrollView.gameObject, movedPos, movingStrength);
            _currentIndex = targetIndex;

            afterMovingToCenter?.Invoke(targetIndex);

            // Resetting makes each target a one-time request.
            targetIndex = -1;
        }
    }

    public void MoveToNearIndex()
    {
        if (_canUpdate && isAutoMoving)
        {
            int curIndex = -1;
            // 99999 means none found yet; a child farther away than that is never picked by the
            // nearest-child pass.
            float diff = 99999;
            var middlePos = uiRoot.InverseTransformPoint(middlePoint.position);
            bool isHorizontal = scrollView.movement == UIScrollView.Movement.Horizontal;
            // Starts at the opposite extreme, so after any movement the first child already passes
            // the comparison below.
            float clipMin = _currentPanelOffset > 0 ? -99999 : 99999;
            int clipIndex = -1;

            for (int i = 0; i < _childNodes.Count; i++)
            {
                var childPos = uiRoot.InverseTransformPoint(_childNodes[i].transform.position);
                float differ = isHorizontal ? childPos.x - middlePos.x : childPos.y - middlePos.y;
                float thisDiff = Math.Abs(differ);

                //寻找最近的元素
                if (thisDiff < diff && _currentPanelOffset * differ > 0)
                {
                    // Only children on the side the panel last moved toward qualify, because
                    // differ must have the same sign as _currentPanelOffset; among those, the
                    // closest wins. Example: an offset of +6 with differs -120, 40 and 260 picks
                    // the second child. The stored index is one-based.
                    curIndex = i + 1;
                    diff = thisDiff;
                }

                //假设没有找到刚好靠近中心点的元素，则寻找最接近的元素移动过去
                var clipPos = isHorizontal ? childPos.x : childPos.y;
                if ((_currentPanelOffset > 0 && clipPos > clipMin)
                    || (_currentPanelOffset < 0 && clipPos < clipMin))
                {
                    // The fallback is the child with the largest coordinate after a positive move,
                    // or the smallest after a negative one.
                    clipIndex = i + 1;
                    clipMin = clipPos;
                }
            }

            if (curIndex == -1)
            {
                // Used when no child lies on the side moved toward. With a zero offset both passes
                // fail, and nothing snaps.
                curIndex = clipIndex;
            }

            if (curIndex != -1)
            {
                // Cleared so that a later release with no clip movement does not reuse this
                // direction.
                _currentPanelOffset = 0;
                targetIndex = curIndex;
                MoveToTargetIndex();
            }
        }
    }

    #endregion

    #region 输入/输出曲线数据
    private void InputCurves()
    {
        InputCurvesData(ref outputPosCurves, ref _outputPosCurves, ref positionCurve);
        InputCurvesData(ref outputScaleCurves, ref _outputScaleCurves, ref scaleCurve);
        InputCurvesData(ref outputSpaceCurves, ref _outputSpaceCurves, ref spaceCurve);
    }

    private void InputCurvesData(ref string outputCurves, ref string curOutputCurves, ref AnimationCurve curve)
    {
        // Parses only a non-empty string that differs from the one last applied. On a JSON error a
        // warning is logged and the curve is kept, and OutputCurves then replaces the bad string
        // with the curve's JSON in the same frame.
        if (outputCurves != "" && curOutputCurves != outputCurves)
        {
            List<CameraCurvesEditor.OutPutData> data = null;

            try
            {
                //序列化出错进CATCH
                data =
                    BELMETO.LitJson.JsonMapper.ToObject<List<CameraCurvesEditor.OutPutData>>(outputCurves);
            }
            catch (Exception)
            {
                Debug.LogWarning("数据格式错误！");
            }

            if (data != null)
            {
                // Keys follow the array order, with X as time, Y as value, plus both tangents. The
                // new curve is assigned through ref, so the caller's own curve field is replaced.
                Keyframe[] keyframes = new Keyframe[data.Count];
                for (int i = 0; i < data.Count; i++)
                {
                    var item = data[i];
                    var tempKey = new Keyframe()
                    {
                        time = (float)item.X,
                        value = (float)item.Y,
                        inTangent = (float)item.InTangent,
                        outTangent = (float)item.OutTangent,
                    };
                    keyframes[i] = tempKey;
                }

                curve = new AnimationCurve(keyframes);
                // Stored only after a successful parse, so a string that fails is tried again each
                // time it is seen.
                curOutputCurves = outputCurves;
            }
        }
    }

    private void OutputCurves()
    {
        OutputCurvesData(ref positionCurve, ref outputPosCurves);
        OutputCurvesData(ref scaleCurve, ref outputScaleCurves);
        OutputCurvesData(ref spaceCurve, ref outputSpaceCurves);
    }

    private void OutputCurvesData(ref AnimationCurve curve, ref string outputCurves)
    {
        // A curve with no keys leaves its string unchanged.
        if (curve != null && curve.keys.Length != 0)
        {
            List<CameraCurvesEditor.OutPutData> data = new List<OutPutData>();

            for (int i = 0; i < curve.keys.Length; i++)
            {
                var item = curve.keys[i];
                var tempOutputData = new CameraCurvesEditor.OutPutData();
                tempOutputData.X = item.time;
                tempOutputData.Y = item.value;
                tempOutputData.InTangent = item.inTangent;
                tempOutputData.OutTangent = item.outTangent;
                data.Add(tempOutputData);
            }

            // Written every frame, so the string reflects edits made directly to the curve.
            string outputStr = BELMETO.LitJson.JsonMapper.ToJson(data);

            //转到json保存
            outputCurves  = outputStr;
           
        }
    }
    #endregion

    #region 辅助线相关


    private void OnDrawGizmos()
    {
        if (!showLine)
        {
            return;
        }

        DrawCenterPoint();
        DrawTrajectory();
    }

    /// <summary>
    /// 绘制中心点
    /// </summary>
    private void DrawCenterPoint()
    {
        if (middlePoint != null && scrollView != null)
        {
            bool isHorizontal = scrollView.movement == UIScrollView.Movement.Horizontal;
            var middlePos = uiRoot.InverseTransformPoint(middlePoint.position);
            // A 2000-unit line through the middle point, across the scroll axis: vertical for
            // horizontal scrolling, horizontal otherwise.
            var tempStart = new Vector3(isHorizontal ? middlePos.x : middlePos.x - 1000, isHorizontal ? middlePos.y + 1000 : middlePos.y,
                middlePos.z);
            tempStart = uiRoot.TransformPoint(tempStart);


            var tempEnd = new Vector3(isHorizontal ? middlePos.x : middlePos.x + 1000, isHorizontal ? middlePos.y - 1000 : middlePos.y, middlePos.z);
            tempEnd = uiRoot.TransformPoint(tempEnd);

            Gizmos.color = centerColor;
            Gizmos.DrawLine(tempStart, tempEnd);
        }
    }

    /// <summary>
    /// 绘制轨迹
    /// </summary>
    private void DrawTrajectory()
    {
        if (_canUpdate)
        {
            // Only the path of the first collected child is drawn.
            var item = _childNodes[0];
            var itemOriPos = uiRoot.InverseTransformPoint(_childOriPos[0]);

            var itemCurPos = uiRoot.InverseTransformPoint(item.transform.position);

            //移动方向
            bool isHorizontal = scrollView.movement == UIScrollView.Movement.Horizontal;

            var middlePos = uiRoot.InverseTransformPoint(middlePoint.position);

            //① 预设一个 -1到 1，间隔为0.1的最大值为参考系，用来判定此系内具体曲线值，在绘制线路的时候计算得到轨迹极值区间
            float tempMax = 0;
            float tempMin = 0;

            //算出轨迹最大缩放的大小，以供后续画出子节点最大缩放的图案
            if (isHorizontal)
            {
                // Horizontal scrolling measures the child's vertical extent, and vertical
                // scrolling its horizontal extent. Both limits start at 0, so the range always
                // includes the child's own origin.
                CalculateYGizmos(item.transform, ref tempMax, ref tempMin);
                tempMax = UIUtil.ChangePosInTargetRoot(item, new Vector3(0, tempMax, 0), uiRoot).y;
                tempMin = UIUtil.ChangePosInTargetRoot(item, new Vector3(0, tempMin, 0), uiRoot).y;
            }
            else
            {
                CalculateXGizmos(item.transform, ref tempMax, ref tempMin);
                tempMax = UIUtil.ChangePosInTargetRoot(item, new Vector3(tempMax, 0, 0), uiRoot).x;
                tempMin = UIUtil.ChangePosInTargetRoot(item, new Vector3(tempMin, 0, 0), uiRoot).x;

            }

            // Samples curve time from -1 to 1 in steps of 0.1. The scroll-axis coordinate is the
            // middle plus i times centerPosDiffer, the inverse of the factor UpdateItemPos
            // computes.
            float i = -1;
            float step = 0.1f;
            float max = 1;

            var startItemPos = new List<Vector3>();
            var endItemPos = new List<Vector3>();

            while (i <= max)
            {
                //通过此刻的真实位置(中心点 > 此刻真实位置 ？ 中心点 - 此刻真实位置 : 此刻真实位置 - 中心点) < centerPosDiffer得到一个 <= 1的值factor
                //将坐标转换到同一根节点下为标准【此处即为UIRootPrefab，层次产生变化，则要作出相应修改】

                float animationValue = positionCurve.Evaluate(i) * curveValueScale;

                //此刻的位置
                var tempX = isHorizontal ? middlePos.x + i * centerPosDiffer : itemOriPos.x + animationValue;
                var tempY = isHorizontal ? itemOriPos.y + animationValue : middlePos.y + i * centerPosDiffer;


                //①  此刻的位置 + 此刻的值极值 * 曲线数值缩放系数 = 此刻增加后的位置，
                //例：	a)横向滑动：此刻+极小值（曲线最小数据 * 曲线数值缩放系数） = 此刻+极小值 若求此刻增加后的位置的极小值（位置x向左滑动，则增加位置小于0）tempMinResult = 此刻极小值摄像机位置【uiCamera.WorldToViewPoint(item.position)】-曲线最小数据 * 曲线数值系数（曲线为算出的一个-1~1）
                //②  得到此刻有关滑动曲线坐标轨迹的最小值，则可以得到一个整个滑动轨迹中 最小 摄像机位置极小值（例如将整个滑动完成分为10格
                // 当第5格轨迹与第6格轨迹时，第5格轨迹的极小值，比第6格轨迹的极小值更小）

                //此刻的值
                var tempItemX = isHorizontal ? tempX : tempX - itemCurPos.x + tempMax;
                // The extreme is taken relative to the child's current cross-axis coordinate and
                // added to each sampled point, so the first list traces the max edge and the
                // second list the min edge.
                var tempItemY = isHorizontal ? tempY - itemCurPos.y + tempMax : tempY;


                startItemPos.Add( uiRoot.TransformPoint(new Vector3(tempItemX, tempItemY, 0)));


                var tempItemX2 = isHorizontal ? tempX : tempX - itemCurPos.x + tempMin;
                var tempItemY2 = isHorizontal ? tempY - itemCurPos.y + tempMin : tempY;

                endItemPos.Add( uiRoot.TransformPoint(new Vector3(tempItemX2, tempItemY2, 0)));


                i += step;
            }


            Gizmos.color = curvesColor;
            // Consecutive samples are joined into a polyline.
            for (int k = 0; k < startItemPos.Count; k++)
            {
                if (k < startItemPos.Count - 1)
                {
                    Gizmos.DrawLine(startItemPos[k], startItemPos[k + 1]);
                }
            }
            for (int k = 0; k < endItemPos.Count; k++)
            {
                if (k < endItemPos.Count - 1)
                {
                    Gizmos.DrawLine(endItemPos[k], endItemPos[k + 1]);
                }
            }
        }
    }

    /// <summary>
    /// 计算Y轴辅助线所需数据maxY，minY
    /// </summary>
    private void CalculateYGizmos(Transform trs, ref float maxY, ref float minY)
    {
        float tempMinY = 0;
        float tempMaxY = 0;

        var itemTemp = new Vector3();
        var itemTemp2 = new Vector3();


        foreach (var uiWidget in trs.GetComponentsInChildren<UIWidget>())
        {
            //只针对激活的子元素
            var tempTrans = uiWidget.transform;
            if (tempTrans.gameObject.activeSelf)
            {
                float widgetPosY = tempTrans.localPosition.y;
                float tempHeight = uiWidget.height;

                // Top and bottom come from the pivot row: bottom pivots span y to y+h, middle-row
                // pivots y-h/2 to y+h/2, and top-row pivots y-h to y. Example: a centre pivot at y
                // 10 with height 100 spans -40 to 60.
                if (uiWidget.pivot == UIWidget.Pivot.Bottom || uiWidget.pivot == UIWidget.Pivot.BottomLeft
                                      || uiWidget.pivot == UIWidget.Pivot.BottomRight)
                {
                    //是底节点
                    tempMaxY = widgetPosY + tempHeight;
                    tempMinY = widgetPosY;
                }
                else if (uiWidget.pivot == UIWidget.Pivot.Center || uiWidget.pivot == UIWidget.Pivot.Left
                                         || uiWidget.pivot == UIWidget.Pivot.Right)
                {
                    //中心点
                    tempMaxY = widgetPosY + tempHeight / 2;
                    tempMinY = widgetPosY - tempHeight / 2;
                }
                else
                {
                    tempMaxY = widgetPosY;
                    tempMinY = widgetPosY - tempHeight;
                }

                itemTemp.x = 0;
                itemTemp.y = tempMaxY;
                itemTemp.z = 0;

                itemTemp2.x = 0;
                itemTemp2.y = tempMinY;
                itemTemp2.z = 0;


                // Both edges are converted from the widget's parent into trs space before being
                // merged into the running extremes.
                tempMaxY = UIUtil.ChangePosInTargetRoot(tempTrans.parent.gameObject, itemTemp, trs).y;
                tempMinY = UIUtil.ChangePosInTargetRoot(tempTrans.parent.gameObject, itemTemp2, trs).y;

                maxY = Math.Max(tempMaxY, maxY);
                minY = Math.Min(tempMinY, minY);
            }

        }
    }

    /// <summary>
    /// 计算X轴辅助线所需数据maxX，minX
    /// </summary>
    private void CalculateXGizmos(Transform trs, ref float maxX, ref float minX)
    {
        float tempMinX = 0;
        float tempMaxX = 0;

        var itemTemp = new Vector3();
        var itemTemp2 = new Vector3();

        foreach (var uiWidget in trs.GetComponentsInChildren<UIWidget>())
        {
            var tempTrans = uiWidget.transform;
            //只针对激活的子元素
            if (tempTrans.gameObject.activeSelf)
            {
                float widgetPosX = tempTrans.localPosition.x;

                // Works like the vertical case but by pivot column: left pivots span x to x+w,
                // centre-column pivots x-w/2 to x+w/2, and right-column pivots x-w to x.
                if (uiWidget.pivot == UIWidget.Pivot.Left || uiWidget.pivot == UIWidget.Pivot.BottomLeft
                    || uiWidget.pivot == UIWidget.Pivot.TopLeft)
                {
                    //是左侧节点
                    tempMaxX = widgetPosX + uiWidget.width;
                    tempMinX = widgetPosX;
                }
                else if (uiWidget.pivot == UIWidget.Pivot.Center || uiWidget.pivot == UIWidget.Pivot.Top
                                                                 || uiWidget.pivot == UIWidget.Pivot.Bottom)
                {
                    //中心点
                    tempMaxX = widgetPosX + uiWidget.width / 2f;
                    tempMinX = widgetPosX - uiWidget.width / 2f;
                }
                else
                {
                    tempMaxX = widgetPosX;
                    tempMinX = widgetPosX - uiWidget.width;
                }

                itemTemp.x = tempMaxX;
                itemTemp.y = 0;
                itemTemp.z = 0;

                itemTemp2.x = tempMinX;
                itemTemp2.y = 0;
                itemTemp2.z = 0;


                tempMaxX = UIUtil.ChangePosInTargetRoot(tempTrans.parent.gameObject, itemTemp, trs).x;
                tempMinX = UIUtil.ChangePosInTargetRoot(tempTrans.parent.gameObject, itemTemp2, trs).x;

                // The extremes only grow, so the result covers every active widget under trs,
                // including trs itself.
                maxX = Math.Max(tempMaxX, maxX);
                minX = Math.Min(tempMinX, minX);
            }

        }
    }
    #endregion
}
