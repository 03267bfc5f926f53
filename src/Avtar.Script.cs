/*
 * Switches the shader on each material under a model according to a ShaderType name, using the
 * static shader tables. ChangeShader parses the name, then ChangeShaderPerMat goes from shader
 * name to ShaderEnum, from there to a target ShaderEnum through ShaderConnection, and finally to a
 * Shader through ShaderDic. Materials whose shader is not listed are left as they are. ResetShader
 * is ChangeShader with the light type.
 */
using LuaInterface;
using UnityEngine;
using System;
using System.Linq;
using Debug = Debugger.Debug;   
public partial class Avtar {
    public static void ChangeShader(GameObject model) {
        ChangeShader(model, ShaderType.light.ToString(),false);
    }

    public static void ChangeShader(GameObject model,string shaderType) {
        ChangeShader(model, shaderType,false);
    }
    
    public static void ChangeShader(GameObject model,string shaderType,bool dealFriend) {
        ShaderType type;
        try {
            // Enum.Parse is case-sensitive. An unknown name such as "dark", or a null one, lands
            // in the catch, which logs it and returns before any renderer is touched.
            type = (ShaderType)Enum.Parse(typeof(ShaderType), shaderType.ToString());
        }
        catch { Debug.LogError($"ShaderType获取错误:{shaderType}"); return; }

        var renderers = model.GetComponentsInChildren<Renderer>();
        foreach (var renderer in renderers) {
            // renderer.materials returns per-renderer material instances, so shared materials are
            // not modified.
            foreach (var mat in renderer.materials) {
                ChangeShaderPerMat(mat, type);

                // The shader name is read after ChangeShaderPerMat, so this tests the shader now
                // assigned. Each property is written back with its own current value.
                if (dealFriend&&mat.shader.name.Contains("fx_normalmapping_vc")) {
                    mat.SetColor("_Scale", mat.GetColor("_Scale"));
                    mat.SetColor("_Vec_RGB_FL",mat.GetColor("_Vec_RGB_FL"));
                    mat.SetFloat("_BumpScale",mat.GetFloat("_BumpScale"));
                }
            }
        }
    }

    //每个材质执行
    public static void ChangeShaderPerMat(Material mat, ShaderType type) {
        // The shader name must appear in both ShaderTypeSign and ShaderPathDic, otherwise the
        // material is left unchanged.
        if (!ShaderTypeSign.ContainsKey(mat.shader.name)) {
            return;
        }
        var typeCanChange = ShaderTypeSign[mat.shader.name];
        
        var shaderName = mat.shader.name;
        if (ShaderPathDic.ContainsKey(shaderName) == false) {
            return;
        }

        var shaderEnum = ShaderPathDic[shaderName];
        
        // Each ShaderEnum reached through ShaderPathDic needs a ShaderConnection entry, or this
        // indexer throws.
        var connection = ShaderConnection[shaderEnum];
        
        if (connection.ContainsKey(type) == false) {
            Debug.LogError($"{shaderName}不存在映射{type.ToString()}关系");
            return;
        }

        ShaderEnum needChange = connection[type];
        var forceKey = ForceSaveOriShader.Keys.ToList();
        // A ForceSaveOriShader entry can redirect the target. forceKey lists the ShaderEnums whose
        // swapped shader is kept at the end.
        if(ForceSaveOriShader.ContainsKey(needChange)) needChange = ForceSaveOriShader[needChange];

        if (ShaderDic.ContainsKey(needChange) == false) {
            return;
        }

        var shader=ShaderDic[needChange];
        // For shock, the Shader comes from the light target instead, yet ShaderDic must also
        // contain the shock target. Example: Animate_blinnphong_2uv maps shock to Animate_flash,
        // so both keys must be in ShaderDic, but the shader assigned is
        // ShaderDic[Animate_blinnphong_2uv].
        if(type==ShaderType.shock) shader = ShaderDic[connection[ShaderType.light]];
        
        // saveMatOriShader must hold the current shader name, or this throws before anything
        // changes. Its value is the shader name restored below.
        var saveMat = saveMatOriShader[mat.shader.name];
       
        try {
            mat.shader = shader;
        }
        catch (Exception e) {
            Debug.LogError($"shader换肤出现异常,目前修改模型:{mat.GetType()}--{mat.name}都换装失败了，,目标shader为:{needChange}");
            Debug.LogError(e.ToString());

            return;
        }

        if (type == ShaderType.shock) {
            // Shock tints _FinalColor cyan at alpha 0.3.
            mat.SetColor("_FinalColor", new Color(0f,1f,1f,0.3f));
        }
        else {
            // For light, the material goes back to the shader named in saveMatOriShader unless the
            // target is a ForceSaveOriShader key. For example, billboardMeshSpecular keeps
            // ShaderDic's shader, while a normal target reverts to the saved one.
            if(!forceKey.Contains(connection[type])) mat.shader = Shader.Find(saveMat);
        }
    }

    public static void ResetShader(GameObject model,bool dealFriend=false) {
        ChangeShader(model, ShaderType.light.ToString(),dealFriend);
    }
    
    /// <summary>
    /// AddExtraMat and RemoveMatByName both pass the fixed key extraMat plus the URL to the texture
    /// methods.
    /// </summary>
    public void AddExtraMat(string url) {
        ChangeTexture("extraMat", url);
    }
    
    public void RemoveMatByName(string url) {
        RemoveTextureByName("extraMat", url);
    }
}
