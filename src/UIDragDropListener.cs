using System;
using UnityEngine;

/// <summary>
/// A drag-and-drop item that reports to script: onDragStart with the dragged object when a drag
/// starts, onDragDrop with the object it was dropped on (null for none) when it is released.
/// </summary>
public class UIDragDropListener : UIDragDropItem
{
    public Action<GameObject> onDragStart;
    public Action<GameObject> onDragDrop;

    /// <summary>A copy made by cloneOnDrag reports to the same handlers.</summary>
    protected override void OnClone(GameObject original)
    {
        UIDragDropListener source = original.GetComponent<UIDragDropListener>();
        if (source != null)
        {
            onDragStart = source.onDragStart;
            onDragDrop = source.onDragDrop;
        }
    }

    protected override void OnDragDropStart()
    {
        base.OnDragDropStart();
        if (onDragStart != null)
        {
            onDragStart(gameObject);
        }
    }

    protected override void OnDragDropRelease(GameObject surface)
    {
        Action<GameObject> drop = onDragDrop;
        base.OnDragDropRelease(surface);
        if (drop != null)
        {
            drop(surface);
        }
    }
}
