/*
 * Two parallel status enums. Each starts at -1 for none, followed by start, done and destroy as 0,
 * 1 and 2.
 */
using UnityEngine.Events;

public enum LoadShaderStatus
{
    loadShader_None = -1,
    loadShader_Asyn_start,
    loadShader_Async_done,
    loadShader_Async_destory,
}

/// <summary>
/// Loading加载进度条状态
/// </summary>
public enum LoadingPanelStatus
{
    LoadingPanel_None = -1,
    LoadingPanel_Asyn_start,
    LoadingPanel_Async_done,
    LoadingPanel_Async_destory,//销毁Panel
}
