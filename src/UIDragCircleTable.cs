/*
 * Passes NGUI press and drag events from this object to a UICircleTable, either the one assigned
 * or the nearest one found among the parents. _autoFind marks a table that came from, or matches,
 * that parent search, so it is looked up again when re-enabled and after a release. OnDisable
 * sends a release to the table if a press was still held.
 */
using UnityEngine;

public class UIDragCircleTable : UISelfComponent
{
    [SerializeField]
    [Tooltip("用于拖拽的脚本")]
    public UICircleTable circleTable;
    [HideInInspector]
    [SerializeField]
    private UICircleTable draggableTable;

    private Transform _trans;
    private UICircleTable _cirTab;
    private bool _autoFind;
    private bool _started;

    [System.NonSerialized]
    private bool _pressed;

    void OnEnable()
    {
        _trans = transform;
        // Moves a table kept in the hidden serialized field into circleTable.
        if ((circleTable == null) && (draggableTable != null))
        {
            circleTable = draggableTable;
            draggableTable = null;
        }

        // Before Start has run, the lookup is left to Start.
        if (_started)
        {
            if (_autoFind || (_cirTab == null))
                FindCircleTable();
        }
    }

    void Start()
    {
        _started = true;
        FindCircleTable();
    }

    private void FindCircleTable()
    {
        UICircleTable cirTab = NGUITools.FindInParents<UICircleTable>(_trans);

        if ((circleTable == null) || (_autoFind && (cirTab != circleTable)))
        {
            circleTable = cirTab;
            _autoFind = true;
        }
        else if (circleTable == cirTab)
        {
            _autoFind = true;
        }

        _cirTab = circleTable;
    }

    void OnDisable()
    {
        if (_pressed && _cirTab != null)
        {
            _cirTab.OnPress(false);
            _cirTab = null;
        }
    }

    void OnPress(bool pressed)
    {
        _pressed = pressed;

        if (_autoFind && _cirTab != circleTable)
        {
            _cirTab = circleTable;
            _autoFind = false;
        }

        if (circleTable && enabled && NGUITools.GetActive(gameObject))
        {
            circleTable.OnPress(pressed);

            // After a release, an auto-found table is looked up again from the parents.
            if (!pressed && _autoFind)
            {
                circleTable = NGUITools.FindInParents<UICircleTable>(_trans);
                _cirTab = circleTable;
            }
        }
    }

    void OnDrag(Vector2 delta)
    {
        if (circleTable && NGUITools.GetActive(this))
        {
            circleTable.OnDrag(delta);
        }
    }

    void OnDragEnd()
    {
        if (circleTable && NGUITools.GetActive(this))
        {
            circleTable.OnDragEnd();
        }
    }
}
