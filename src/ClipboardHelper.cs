/*
 * Exposes the system clipboard as a static string that reads and writes
 * GUIUtility.systemCopyBuffer.
 */
using UnityEngine;
using System.Reflection;

public class ClipboardHelper
{
    public static string clipBoard
    {
        set
        {
            GUIUtility.systemCopyBuffer = value;
        }
        get
        {
            return GUIUtility.systemCopyBuffer;
        }
    }

    static PropertyInfo m_systemCopyBufferProperty = null;//系统剪贴板属性
}
