using System.Collections.Generic;
using UnityEngine;

public partial class Avtar
{
    public enum ShaderEnum
    {
        normal,
        billboardHerb,
        billboardBush,
        billboardMeshSpecular,
        Animate_blinnphong_2uv,
        
        Character,
        Fx_Distortion_Point,
        fx_add_uniform_tiny,
        fx_normalmapping_vc,
        Animate_flash,
        blinnphong_vc_2UV,
        _blinnphong_vc_2uv_add,
        projectiveshadow,
        blinnphongcustomlightanim,
        UI_Grayscale_RayBlock
    }
    public enum ShaderType
    {
        light,
        shock
    }
    
    private static void InitShaderDic() {
        ShaderTypeSign.Clear();
        ShaderTypeSign.Add("billboard_herb", ShaderType.light);
        ShaderTypeSign.Add("billboard_bush", ShaderType.light);
        ShaderTypeSign.Add("billboard_mesh_specular", ShaderType.light);

        ShaderTypeSign.Add("blin_map_2uv", ShaderType.light);
        ShaderTypeSign.Add("blin_map_simple_2uv", ShaderType.light);
        ShaderTypeSign.Add("blin_map_specular", ShaderType.light);
        ShaderTypeSign.Add("blin_map_matcap_2uv", ShaderType.light);
        ShaderTypeSign.Add("Animate/blinnphong_2uv", ShaderType.light);

        ShaderTypeSign.Add("Character", ShaderType.light);
        ShaderTypeSign.Add("Fx_Distortion_Point", ShaderType.light);
        ShaderTypeSign.Add("fx_add_uniform_tiny", ShaderType.light);
        ShaderTypeSign.Add("fx_normalmapping_vc", ShaderType.light);
        ShaderTypeSign.Add("Animate/blinnphong_vc_2UV", ShaderType.light);
        
        ShaderTypeSign.Add("Animate/Flash", ShaderType.light);
        ShaderTypeSign.Add("_blinnphong_vc_2uv_add", ShaderType.light);
        ShaderTypeSign.Add("Animate/blinnphong_custom_lightAnim", ShaderType.light);
        ShaderTypeSign.Add("projectiveshadow/shadow", ShaderType.light);
        ShaderTypeSign.Add("projectiveshadow/shadow_bump", ShaderType.light);
        
        ShaderTypeSign.Add("_Unlit", ShaderType.light);   
        ShaderTypeSign.Add("particles_additive_alpha", ShaderType.light);   
        ShaderTypeSign.Add("blin_map_vertex_color_texture", ShaderType.light);   
        ShaderTypeSign.Add("UI/Grayscale&RayBlock", ShaderType.light);   

        ShaderPathDic.Clear();
        ShaderPathDic.Add("Hidden/blit_path", ShaderEnum.normal);
        ShaderPathDic.Add("avatar/billboard_herb", ShaderEnum.billboardHerb);
        ShaderPathDic.Add("avatar/billboard_bush", ShaderEnum.billboardBush);
        ShaderPathDic.Add("avatar/billboard_mesh_specular", ShaderEnum.billboardMeshSpecular);

        ShaderPathDic.Add("blin_map_2uv", ShaderEnum.normal);   
        ShaderPathDic.Add("blin_map_simple_2uv", ShaderEnum.normal);  
        ShaderPathDic.Add("blin_map_specular", ShaderEnum.normal);  
        ShaderPathDic.Add("blin_map_matcap_2uv", ShaderEnum.normal);  
        ShaderPathDic.Add("Animate/blinnphong_2uv", ShaderEnum.Animate_blinnphong_2uv);

#if UNITY_EDITOR
        //如果是编辑环境，会强制从本地目录读取
        ShaderPathDic.Add("Character", ShaderEnum.Character);
#else
        ShaderPathDic.Add("Character", ShaderEnum.normal);
#endif
        ShaderPathDic.Add("Fx_Distortion_Point", ShaderEnum.normal);    
        ShaderPathDic.Add("fx_add_uniform_tiny", ShaderEnum.normal);    
        ShaderPathDic.Add("fx_normalmapping_vc", ShaderEnum.normal);
        ShaderPathDic.Add("Animate/blinnphong_vc_2UV", ShaderEnum.normal);
        
        ShaderPathDic.Add("Animate/Flash", ShaderEnum.normal);    
        ShaderPathDic.Add("_blinnphong_vc_2uv_add", ShaderEnum.normal);  
        ShaderPathDic.Add("Animate/blinnphong_custom_lightAnim", ShaderEnum.normal);    
        ShaderPathDic.Add("projectiveshadow/shadow", ShaderEnum.normal);   
        ShaderPathDic.Add("projectiveshadow/shadow_bump", ShaderEnum.normal);
        
        ShaderPathDic.Add("_Unlit", ShaderEnum.normal);    
        ShaderPathDic.Add("avatar/particles_additive", ShaderEnum.normal);    
        ShaderPathDic.Add("particles_additive_alpha", ShaderEnum.normal); 
        ShaderPathDic.Add("blin_map_vertex_color_texture", ShaderEnum.normal);   
        ShaderPathDic.Add("Battle/UI_Grayscale_RayBlock", ShaderEnum.UI_Grayscale_RayBlock);

        ShaderConnection.Clear();
        ShaderConnection.Add(ShaderEnum.normal, new Dictionary<ShaderType, ShaderEnum> {
            { ShaderType.light, ShaderEnum.normal },
            { ShaderType.shock, ShaderEnum.normal },
        });

        ShaderConnection.Add(ShaderEnum.billboardHerb, new Dictionary<ShaderType, ShaderEnum> {
            { ShaderType.light, ShaderEnum.billboardHerb },
            { ShaderType.shock, ShaderEnum.normal },
        });
        ShaderConnection.Add(ShaderEnum.billboardBush, new Dictionary<ShaderType, ShaderEnum> {
            { ShaderType.light, ShaderEnum.billboardBush },
            { ShaderType.shock, ShaderEnum.normal },
        });
        ShaderConnection.Add(ShaderEnum.billboardMeshSpecular, new Dictionary<ShaderType, ShaderEnum> {
            { ShaderType.light, ShaderEnum.billboardMeshSpecular },
            { ShaderType.shock, ShaderEnum.normal },
        });

        ShaderConnection.Add(ShaderEnum.Animate_blinnphong_2uv, new Dictionary<ShaderType, ShaderEnum> {
            { ShaderType.light, ShaderEnum.Animate_blinnphong_2uv },
            { ShaderType.shock, ShaderEnum.Animate_flash },
        });
        ShaderConnection.Add(ShaderEnum.Character, new Dictionary<ShaderType, ShaderEnum> {
            { ShaderType.light, ShaderEnum.Character },
            { ShaderType.shock, ShaderEnum.normal },
        });
        ShaderConnection.Add(ShaderEnum.Fx_Distortion_Point, new Dictionary<ShaderType, ShaderEnum> {
            { ShaderType.light, ShaderEnum.Fx_Distortion_Point },
            { ShaderType.shock, ShaderEnum.normal },
        });
        ShaderConnection.Add(ShaderEnum.fx_add_uniform_tiny, new Dictionary<ShaderType, ShaderEnum> {
            { ShaderType.light, ShaderEnum.fx_add_uniform_tiny },
            { ShaderType.shock, ShaderEnum.normal },
        });
        ShaderConnection.Add(ShaderEnum.fx_normalmapping_vc, new Dictionary<ShaderType, ShaderEnum> {
            { ShaderType.light, ShaderEnum.fx_normalmapping_vc },
            { ShaderType.shock, ShaderEnum.normal },
        });
        ShaderConnection.Add(ShaderEnum.Animate_flash, new Dictionary<ShaderType, ShaderEnum> {
            { ShaderType.light, ShaderEnum.Animate_flash },
            { ShaderType.shock, ShaderEnum.normal },
        });
        ShaderConnection.Add(ShaderEnum.blinnphong_vc_2UV, new Dictionary<ShaderType, ShaderEnum> {
            { ShaderType.light, ShaderEnum.blinnphong_vc_2UV },
            { ShaderType.shock, ShaderEnum.normal },
        });
        
        ShaderConnection.Add(ShaderEnum._blinnphong_vc_2uv_add, new Dictionary<ShaderType, ShaderEnum> {
            { ShaderType.light, ShaderEnum._blinnphong_vc_2uv_add },
            { ShaderType.shock, ShaderEnum.normal },
        });
        ShaderConnection.Add(ShaderEnum.blinnphongcustomlightanim, new Dictionary<ShaderType, ShaderEnum> {
            { ShaderType.light, ShaderEnum.blinnphongcustomlightanim },
            { ShaderType.shock, ShaderEnum.normal },
        });
        ShaderConnection.Add(ShaderEnum.projectiveshadow, new Dictionary<ShaderType, ShaderEnum> {
            { ShaderType.light, ShaderEnum.projectiveshadow },
            { ShaderType.shock, ShaderEnum.normal },
        });

        ForceSaveOriShader.Clear();
        ForceSaveOriShader.Add(ShaderEnum.billboardMeshSpecular, ShaderEnum.billboardMeshSpecular);
    }
}
