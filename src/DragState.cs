/*
 * Drag lifecycle stages, numbered 0 to 4 in declared order.
 */
using UnityEngine;

internal enum DragState
{
    None,
    ReadyToDrag,
    Dragging,
    DragEnd,
    EndToNone,

}
