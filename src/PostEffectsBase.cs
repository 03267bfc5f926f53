/*
 * Base for camera image effects: Start disables the component when the platform lacks image-effect
 * support and then calls the virtual OnStart, which derived classes override in place of Start.
 * CheckShaderAndCreateMaterial returns null for a missing or unsupported shader, reuses the given
 * material when it already uses that shader, and otherwise creates a new one marked DontSave.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
/// <summary>
/// <para> Unity 官网中起始的一个 PostEffectsBase </para>
/// <para> 用于各种后处理效果制作的基类，使用方法可以看下面示例 </para>
/// <para> 面向 Unity5.x 及 Unity2017.x 适配 </para>
/// </summary>
public class PostEffectsBase : MonoBehaviour
{

    void Start()
    {
        CheckResources();
        // Runs even when the check above has disabled the component.
        OnStart();
    }

    protected virtual void OnStart()
    {
    }

    //检查当前平台资源是否可用，当前着色器是否可用
    protected void CheckResources()
    {
        bool isSupported = CheckSupport();

        if (isSupported == false)
        {
            NotSupported();
        }
    }

    //检查当前平台是否支持屏幕特效
    protected bool CheckSupport()
    {
        if (SystemInfo.supportsImageEffects == false)
        {
            return false;
        }

        return true;
    }

    protected void NotSupported()
    {
        //禁用该脚本组件
        enabled = false;
    }
    //保证着色器合法
    protected Material CheckShaderAndCreateMaterial(Shader shader, Material material)
    {
        if (shader == null)
        {
            return null;
        }

        if (shader.isSupported && material && material.shader == shader)
        {
            return material;
        }

        if (!shader.isSupported)
        {
            return null;
        }
        else
        {
            material = new Material(shader);
            material.hideFlags = HideFlags.DontSave;
            return material;
        }
    }
}
