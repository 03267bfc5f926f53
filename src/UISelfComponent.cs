using UnityEngine;

/// <summary>
/// Base for UI components; Dispose only sets IsDispose, so overrides should call it.
/// </summary>
public class UISelfComponent : MonoBehaviour
{
    /// <summary>
    /// /是否要应用lua的参数，默认为true。若在预制中添加该组件，该项应设为false
    /// </summary>
    [SerializeField]
    [Tooltip("是否要应用lua的参数，默认为true。若在预制中添加该组件，该项应设为false")]
    public bool useLuaParam = true;

    /// <summary>
    /// 是否销毁
    /// </summary>
    protected bool IsDispose = false;
    /// <summary>
    /// 销毁方法 
    /// </summary>
    public virtual void Dispose()
    {
        IsDispose = true;
    }
}
