/*
 * Declares static tables shared by all Avtar instances, used for shader swapping and for stay
 * animations. It also forwards Unity's enable and disable messages to callbacks that Lua can
 * assign.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class Avtar : MonoBehaviour {
    /// <summary>
    /// Substrings that SetAnimation tests animation names against. The property has no setter, so
    /// callers can read it but not replace it.
    /// </summary>
    private static List<string> _stayAnimTypes = new List<string>();
    public static List<string> stayAnimTypes=>_stayAnimTypes;
    
    public Action onEnable;
    /// <summary>
    /// Unity calls this each time the component is enabled; a null callback is skipped.
    /// </summary>
    private void OnEnable() {
        onEnable?.Invoke();
    }

    public Action onDisable;
    private void OnDisable() {
        onDisable?.Invoke();
    }
    
    /// <summary>
    /// A shader name leads to a ShaderType and a ShaderEnum. ShaderConnection maps a ShaderEnum
    /// plus ShaderType to a target ShaderEnum, and ShaderDic turns that target into a Shader.
    /// </summary>
    public static Dictionary<string,ShaderType> ShaderTypeSign = new Dictionary<string, ShaderType>();
    public static Dictionary<string,ShaderEnum> ShaderPathDic = new Dictionary<string, ShaderEnum>();
    public static Dictionary<ShaderEnum, Dictionary<ShaderType, ShaderEnum>> ShaderConnection = new Dictionary<ShaderEnum, Dictionary<ShaderType, ShaderEnum>>();
    public static Dictionary<ShaderEnum,ShaderEnum> ForceSaveOriShader = new Dictionary<ShaderEnum,ShaderEnum>();
    public static Dictionary<ShaderEnum, Shader> ShaderDic = new Dictionary<ShaderEnum, Shader>();
    public static Dictionary<string, string> saveMatOriShader = new Dictionary<string, string>();
}
