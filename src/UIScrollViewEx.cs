/*
 * Shows a long list or grid in an NGUI scroll view by recycling a small pool of cloned items.
 * SetData records the entry count and the pool size, then restarts the Init coroutine. Init
 * precomputes every entry's position in _posList, clones the pool a few items per frame, then
 * places and fills each item and resets the scroll view. As the panel moves, LateUpdate finds the
 * first entry in view, and ResetPostion hands items that scrolled out to entries coming in. An
 * item moved to entry d goes to pool slot d % poolSize, and dataIndexMap records it so the data
 * callback can refill that item.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Core.Utilities;

[RequireComponent(typeof(UIScrollView))]
[AddComponentMenu("NGUI/Interaction/Scroll View Ex")]
public class UIScrollViewEx : MonoBehaviour
{
    // data changed update delegate
    public delegate void ScrollViewDataChangeUpdate(GameObject item, int dataIndex, int itemIndex);
    /// <summary>
    /// Receives every pooled item transform once, right after the pool is created in Init.
    /// </summary>
    public delegate void ScrollViewItemCreateDelForLua(Transform[] childs);
    /// <summary>
    /// Items per column when scrolling horizontally (x) or per row when scrolling vertically (y);
    /// both are cast to int, so whole numbers are expected.
    /// </summary>
    public Vector2 _gridSize;
    /// <summary>
    /// One stride along the scroll axis is _itemSize plus _spaceSize on that axis.
    /// </summary>
    public Vector2 _itemSize;
    public Vector2 _spaceSize;
    public bool _bMoveBeyondBound = false;
    /// <summary>
    /// Speed given to SpringPanel by GotoIndex and by the drag-finished spring-back.
    /// </summary>
    public float _fAutoVelocity = 8.0f;
    /// <summary>
    /// When set, replaces the prefab passed to SetData and is deactivated so only its clones show.
    /// </summary>
    public GameObject _scrollViewItem;


    private ScrollViewDataChangeUpdate _dataChangedUpdateDel;
    private ScrollViewItemCreateDelForLua _itemCreatedDelForLua;
    /// <summary>
    /// Last panel position handled by LateUpdate; an unchanged position skips all work.
    /// </summary>
    private Vector3 _panelPos = Vector3.zero;
    /// <summary>
    /// Total number of data entries; _posList holds one position for each.
    /// </summary>
    private int _iMaxNums;
    /// <summary>
    /// Pool size, raised by CreateItems to the number of clones actually held.
    /// </summary>
    private int _iCurrentNums;
    /// <summary>
    /// First entry the pool currently covers.
    /// </summary>
    private int _iCurrentItemIdx = 0;
    /// <summary>
    /// Pool size last asked for through SetData.
    /// </summary>
    private int _iRequestedNums;

    /// <summary>
    /// CreateItems appends only missing clones, so a later SetData reuses the existing ones.
    /// </summary>
    private List<Transform> _itemList = new List<Transform>();
    private List<Vector3> _posList = new List<Vector3>(); // the pos data of all items
    private GameObject _gItemPrefab;
    private UIScrollView _scrollView;
    private UIPanel _panel;
    /// <summary>
    /// Panel position once Init finishes; the drag-finished handler springs back to it.
    /// </summary>
    private Vector3 _panelOrgLocalPos;
    /// <summary>
    /// Parent of all clones, anchored at the view's leading edge so _posList offsets start from the
    /// left or top.
    /// </summary>
    private Transform _tItemRoot;


    // TempNew - Add Auto Load Infomation
    public bool isAuto = false;
    /// <summary>
    /// Used by Start as maxNums and currentNums when isAuto is set.
    /// </summary>
    public int maxNum;
    public int curNum;

    /// <summary>
    /// Reuses a child named ROOT or creates one, then anchors it at the left edge (horizontal) or
    /// top edge (vertical) of the panel view.
    /// </summary>
    void Awake()
    {
        _scrollView = GetComponent<UIScrollView>();
        _panel = GetComponent<UIPanel>();

        _tItemRoot = UIUtil.GetChildByName(transform, "ROOT");

        if (_tItemRoot == null)
        {
            GameObject root = new GameObject();
            root.name = "ROOT";
            root.transform.SetParent(transform);
            root.transform.localScale = Vector3.one;
            if (_scrollView.movement == UIScrollView.Movement.Horizontal)
            {
                root.transform.localPosition = new Vector3(-_panel.GetViewSize().x / 2, 0, 0);
            }
            else if (_scrollView.movement == UIScrollView.Movement.Vertical)
            {
                root.transform.localPosition = new Vector3(0, _panel.GetViewSize().y / 2, 0);
            }
            _tItemRoot = root.transform;
        }
        else
        {
            if (_scrollView.movement == UIScrollView.Movement.Horizontal)
            {
                _tItemRoot.localPosition = new Vector3(-_panel.GetViewSize().x / 2, 0, 0);
            }
            else if (_scrollView.movement == UIScrollView.Movement.Vertical)
            {
                _tItemRoot.localPosition = new Vector3(0, _panel.GetViewSize().y / 2, 0);
            }
        }
    }

    void Start()
    {
        if(isAuto)
        {
            // _gItemPrefab is still unassigned here, so the prefab comes from _scrollViewItem
            // inside SetData.
            SetData(_gItemPrefab, maxNum , curNum, null);
        }
    }

    void LateUpdate()
    {
        Vector3 vect = _panel.transform.localPosition;
        if (vect.Equals(_panelPos))
        {
            return;
        }
        _panelPos = vect;

        // calculate the index by the current panel pos
        int iItemIdx = 0;
        int fillNum = 0;
        int maxFillIdx = 0;
        if (_scrollView.movement == UIScrollView.Movement.Horizontal)
        {
            // Whole strides scrolled; the panel moves toward negative x as content advances. E.g.
            // x = -250 with 100-wide items and 20-unit gaps gives 2, so the first entry is 2 *
            // _gridSize.x.
            fillNum = (int)(-_panelPos.x / (_itemSize.x + _spaceSize.x));
            iItemIdx = fillNum * (int)_gridSize.x;
            // Furthest stride at which the pool still ends inside the data: 100 entries, a 20-item
            // pool and 2 per row give ceil(80 / 2) = 40.
            maxFillIdx = Mathf.CeilToInt((_iMaxNums - _iCurrentNums) / _gridSize.x);
        }
        else if (_scrollView.movement == UIScrollView.Movement.Vertical)
        {
            // Vertically, content advances as panel y grows.
            fillNum = (int)(_panelPos.y / (_itemSize.y + _spaceSize.y));
            iItemIdx = fillNum * (int)_gridSize.y;
            maxFillIdx = Mathf.CeilToInt((_iMaxNums - _iCurrentNums) / _gridSize.y);
        }
        // Overscroll before the start can give a negative stride, which is clamped to entry 0.
        iItemIdx = iItemIdx < 0 ? 0 : iItemIdx;
        if (iItemIdx == _iCurrentItemIdx)
        {
            return;
        }
        // Beyond this stride the pool would run out of entries, so the window stops shifting.
        if (fillNum > maxFillIdx)
        {
            return;
        }
        // Only items whose entries left the view are moved and refilled.
        ResetPostion(iItemIdx, false);
    }

    /// <summary>
    /// Sets the data.
    /// </summary>
    /// <param name="itemPrefab">Item prefab.</param>
    /// <param name="maxNums">Max nums of the items.</param>
    /// <param name="currentNums">Current nums of the items.</param>
    /// <param name="del">data changed update delegate.</param>
    public void SetData(GameObject itemPrefab, int maxNums, int currentNums, ScrollViewDataChangeUpdate del)
    {
        _gItemPrefab = itemPrefab;

        if (_scrollViewItem != null)
        {
            _gItemPrefab = _scrollViewItem;
            _gItemPrefab.SetActive(false);
        }
        
        _iMaxNums = maxNums;
        _iCurrentNums = currentNums;
        _iRequestedNums = currentNums;
        _dataChangedUpdateDel = del;
        // Restarting at entry 0 matches the layout that Init rebuilds.
        _iCurrentItemIdx = 0;
        // StopCoroutine by name cancels an unfinished Init from an earlier call; it works because
        // Init is also started by name.
        StopCoroutine("Init");
        StartCoroutine("Init");
    }

    /// <summary>
    /// Same as SetData, also registering a callback that receives the created pool.
    /// </summary>
    public void SetData(GameObject itemPrefab, int maxNums, int currentNums, ScrollViewDataChangeUpdate del, ScrollViewItemCreateDelForLua delForLua)
    {
        _itemCreatedDelForLua = delForLua;
        SetData(itemPrefab, maxNums, currentNums, del);
    }

    /// <summary>
    /// Resets the postion.
    /// </summary>
    /// <param name="idx">created item idx.</param>
    public void ResetPostion(int idx = 0)
    {
        // Placement form: lays item i on entry i + idx without calling the data callback, which
        // UpdateItem does afterwards.
        ResetPostion(idx, true);
    }

    public void ResetPostion(int idx, bool isInit)
    {
        int itemListCount = _itemList.Count;
        for (int i = 0; i < itemListCount; i++)
        {
            // Slots past the entry count stay hidden when the pool is larger than the data.
            if (i >= _iMaxNums)
            {
                _itemList[i].gameObject.SetActive(false);
                continue;
            }

            if (isInit == true)
            {
                // Needs i + idx below _posList.Count, so idx can be at most _iMaxNums minus the
                // pool size.
                _itemList[i].localPosition = _posList[i + idx];
                dataIndexMap[i] = i + idx;
            }

            _itemList[i].gameObject.SetActive(true);
        }

        // Scrolling back; the window moves only if idx plus the pool size still fits in the data.
        if (_iCurrentItemIdx > idx && idx + itemListCount <= _iMaxNums)
        {
            // Hands each entry i to slot i % poolSize, the item that last held entry i + poolSize.
            // E.g. pool 10, old start 12, new start 10: entries 11 and 10 go to slots 1 and 0.
            for (int i = _iCurrentItemIdx - 1; i >= idx && i >= 0; i--)
            {
                int index = (i + itemListCount) % itemListCount;
                _itemList[index].localPosition = _posList[i];
                // Names record slot and entry, e.g. Item3-13.
                _itemList[index].name = "Item" + index + "-" + i;
                dataIndexMap[index] = i;
                if (_dataChangedUpdateDel != null)
                {
                    _dataChangedUpdateDel(_itemList[index].gameObject, i, index);
                }
            }
            _iCurrentItemIdx = idx;
        }
        else if (_iCurrentItemIdx < idx && itemListCount + _iCurrentItemIdx <= _iMaxNums)
        {
            // E.g. pool 10, old start 0, new start 3: slots 0, 1 and 2 move to entries 10, 11 and
            // 12.
            for (int i = _iCurrentItemIdx; i < idx && (itemListCount + i) < _iMaxNums; i++)
            {
                int index = i % itemListCount;
                int i0 = itemListCount + i;
                _itemList[index].localPosition = _posList[i0];
                _itemList[index].name = "Item" + index + "-" + i0;
                dataIndexMap[index] = i0;

                if (_dataChangedUpdateDel != null)
                {
                    _dataChangedUpdateDel(_itemList[index].gameObject, itemListCount + i, index);
                }
            }
            _iCurrentItemIdx = idx;
        }
    }

    public void ResetNumAndPosition(int maxNums, int idx)
    {
        _iMaxNums = maxNums;
        // Setting the start before ResetPostion skips both shift branches, so only direct
        // placement runs.
        _iCurrentItemIdx = idx;
        InitPositionData();
        ResetPostion(idx);
        UpdateItem();
        _scrollView.ResetPosition();
    }

    /// <summary>
    /// Refills every item in range from dataIndexMap and hides slots past the entry count.
    /// </summary>
    public void UpdateItem()
    {
        int itemListCount = _itemList.Count;
        for (int i = 0; i < itemListCount; i++)
        {
            if (i >= _iMaxNums)
            {
                SetDisablePosition(_itemList[i]);
                _itemList[i].gameObject.SetActive(false);
                continue;
            }
            _itemList[i].gameObject.SetActive(true);
            if (_dataChangedUpdateDel != null)
            {
                _dataChangedUpdateDel(_itemList[i].gameObject, dataIndexMap[i], i);
            }
        }
    }

    public void UpdateItem(int maxNums)
    {
        // A smaller count restarts at index 0, since the current window may lie past the new end.
        // A larger count extends positions and refreshes, rebuilding first if the pool must grow.
        if (maxNums < _iMaxNums)
        {
            ResetNumAndPosition(maxNums, 0);
            return;
        }
        // The pool was capped by an earlier, smaller count; SetData clones only the missing items
        // and restarts at entry 0.
        if (_itemList.Count < Mathf.Min(maxNums, _iRequestedNums))
        {
            SetData(_gItemPrefab, maxNums, _iRequestedNums, _dataChangedUpdateDel);
            return;
        }
        // The pool is large enough, so only positions are extended and items refilled in place.
        _iMaxNums = maxNums;
        InitPositionData();
        UpdateItem();
    }

    /// <summary>
    /// idx counts strides (columns or rows), not entries; its first entry must exist in _posList.
    /// </summary>
    public void GotoIndex(int idx)
    {
        if (idx < 0)
        {
            return;
        }
        Vector3 pos = Vector3.zero;
        if (_scrollView.movement == UIScrollView.Movement.Horizontal)
        {
            // -(n * (w + s) + w / 2) + w / 2 = -n * (w + s), the same offset that LateUpdate reads
            // back as stride n.
            pos = new Vector3(-_posList[idx * (int)_gridSize.x].x + _itemSize.x / 2, _panelPos.y, _panelPos.z);
        }
        else if (_scrollView.movement == UIScrollView.Movement.Vertical)
        {
            // This likewise gives n * (h + s); the other coordinates keep their last seen values.
            pos = new Vector3(_panelPos.x, -_posList[idx * (int)_gridSize.y].y - _itemSize.y / 2, _panelPos.z);
        }
        SpringPanel.Begin(_panel.cachedGameObject, pos, _fAutoVelocity);
    }

    /// <summary>
    /// Re-anchors the item root at the edge of the new view, as Awake does; items keep their
    /// offsets.
    /// </summary>
    public void ChangeSize(Vector4 clipSize, Vector2 offset)
    {
        _panel.baseClipRegion = clipSize;
        _panel.clipOffset = offset;
        if (_scrollView.movement == UIScrollView.Movement.Horizontal)
        {
            _tItemRoot.localPosition = new Vector3(-_panel.GetViewSize().x / 2, 0, 0);
        }
        else if (_scrollView.movement == UIScrollView.Movement.Vertical)
        {
            _tItemRoot.localPosition = new Vector3(0, _panel.GetViewSize().y / 2, 0);
        }
    }

    IEnumerator Init()
    {
        // Positions come first because ResetPostion reads _posList for every created item.
        InitPositionData();
        yield return CreateItems();
        if (_itemCreatedDelForLua != null)
        {
            _itemCreatedDelForLua(_itemList.ToArray());
        }
        ResetPostion(0);
        UpdateItem();
        yield return null;    // keep it to resetposition after the create the first frame;
        if (_scrollView.movement == UIScrollView.Movement.Horizontal)
        {
            _scrollView.contentPivot = UIWidget.Pivot.Left;
        }
        else
        {
            _scrollView.contentPivot = UIWidget.Pivot.Top;
        }
        _scrollView.ResetPosition();  // keep calculate the content size of scroll view
        _panelOrgLocalPos = _panel.transform.localPosition;
    }

    private void InitPositionData()
    {
        _posList.Clear();
        for (int i = 0; i < _iMaxNums; i++)
        {
            float px = 0;
            float py = 0;
            if (_scrollView.movement == UIScrollView.Movement.Horizontal)
            {
                // Horizontal: entries fill columns centred on y. E.g. _gridSize.x = 3, entry 4:
                // column 1, row 1, x = (w + s) + w / 2, y = 0.
                int rowValue = i % (int)_gridSize.x;
                px = Mathf.FloorToInt(i / _gridSize.x) * (_itemSize.x + _spaceSize.x) + _itemSize.x / 2;
                py = (rowValue - (_gridSize.x - 1) / 2) * (_itemSize.y + _spaceSize.y);
            }
            else if (_scrollView.movement == UIScrollView.Movement.Vertical)
            {
                int columnValue = Mathf.FloorToInt(i / _gridSize.y);
                // Vertical: e.g. _gridSize.y = 2, entry 5: row 2, x = 0.5 * (w + s), y = -2 * (h +
                // s) - h / 2.
                px = (i % (int)_gridSize.y - (_gridSize.y - 1) / 2) * (_itemSize.x + _spaceSize.x);
                py = -(_itemSize.y + _spaceSize.y) * columnValue - _itemSize.y / 2;
            }
            else
            {
                // Other movement modes stack rows upward, with no gap between columns.
                int columnValue = Mathf.FloorToInt(i / _gridSize.y);
                px = (i % (int)_gridSize.y - (_gridSize.y - 1) / 2) * _itemSize.x;
                py = _itemSize.y * columnValue + _itemSize.y + _spaceSize.y;
            }

            Vector3 pos = new Vector3(px, py, 0);
            _posList.Add(pos);
        }
    }


    private IEnumerator CreateItems()
    {
        if (_iMaxNums > 0)
        {
            // if can't move beyond the bound of the scroll view, then there is no need to show the blank area.
            // Reset the pos of the panle to its orignal pos
            if(_iMaxNums < _iCurrentNums - 1)
            {
                // Assignment replaces any earlier onDragFinished handler; it springs back only
                // when content is dragged past its start, to the right or downward.
                _scrollView.onDragFinished = delegate ()
                {
                    if(_scrollView.movement == UIScrollView.Movement.Horizontal)
                    {
                        if(_panel.transform.localPosition.x > _panelOrgLocalPos.x)
                        {
                            SpringPanel.Begin(_panel.cachedGameObject, _panelOrgLocalPos, _fAutoVelocity);
                        }
                    }
                    else if(_scrollView.movement == UIScrollView.Movement.Vertical)
                    {
                        if(_panel.transform.localPosition.y < _panelOrgLocalPos.y)
                        {
                            SpringPanel.Begin(_panel.cachedGameObject, _panelOrgLocalPos, _fAutoVelocity);
                        }
                    }
                };
            }

            // Clones needed are the smaller of the entry count and the requested pool size;
            // existing clones are kept, so the pool never shrinks here.
            int needChildItemCount = _iMaxNums > _iCurrentNums ? _iCurrentNums : _iMaxNums;
            int currentCreatedItemCount = _itemList.Count;
            // Becomes the real pool size, which LateUpdate uses in its end check.
            _iCurrentNums = currentCreatedItemCount > needChildItemCount ? currentCreatedItemCount : needChildItemCount;
            for (int i = currentCreatedItemCount; i < needChildItemCount; i++)
            {
                GameObject item = Resourcer.Clone(_gItemPrefab, _tItemRoot);
                item.SetActive(true);
                item.transform.localScale = _gItemPrefab.transform.localScale;
                // Parked far away until ResetPostion places it.
                item.transform.localPosition = Vector3.one * 10000;
                _itemList.Add(item.transform);
                // Yields after items 0, 10, 20 and so on, spreading a large pool over several
                // frames.
                if (i % 10 == 0)
                {
                    yield return null;
                }
            }
        }
    }

    /// <summary>
    /// Drops the callbacks and stops Init before handing every clone back to Resourcer, so the
    /// coroutine cannot reach them afterwards.
    /// </summary>
    protected virtual void OnDestroy()
    {
        _dataChangedUpdateDel = null;
        _itemCreatedDelForLua = null;
        StopCoroutine("Init");
        int itemListCount = _itemList.Count;
        for (int i = 0; i < itemListCount; i++)
        {
            Resourcer.Recycle(_itemList[i].gameObject, false);
        }
    }

    /// <summary>
    /// Destroys every clone and empties the pool; does nothing when there is no item root.
    /// </summary>
    private void ClearItems()
    {
        if (_tItemRoot == null)
        {
            return;
        }
        int itemListCount = _itemList.Count;
        for (int i = 0; i < itemListCount; i++)
        {
            Destroy(_itemList[i].gameObject);
        }
        _itemList.Clear();
    }

    private void SetDisablePosition(Transform trans)
    {
    }

    /// <summary>
    /// Entry shown by each pool slot; its fixed size of 1000 means a larger pool would index past
    /// its end.
    /// </summary>
    private int[] dataIndexMap = new int[1000];
}
