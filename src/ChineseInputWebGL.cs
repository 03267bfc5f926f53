using UnityEngine;

#if UNITY_WEBGL && !UNITY_EDITOR
using System.Runtime.InteropServices;
#endif

public static class ChineseInputWebGL 
{

    public static void InputShow(string GameObjectName, string InputID, string text, string fontsize, string indexStr, string inputRectStr)
    {
#if UNITY_WEBGL && !UNITY_EDITOR

        ShowEditText(GameObjectName, InputID, text, fontsize, indexStr, inputRectStr);
#endif
    }

    public static void InputRemove(string InputID)
    {
#if UNITY_WEBGL && !UNITY_EDITOR

        RemoveEditText(InputID);
#endif
    }

#if UNITY_WEBGL && !UNITY_EDITOR
    [DllImport("__Internal")]
    private static extern void ShowEditText(string GameObjectName, string InputID, string text, string fontsize, string indexStr, string inputRectStr);
    [DllImport("__Internal")]
    private static extern void RemoveEditText(string InputID);
#endif

}
