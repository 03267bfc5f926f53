/*
 * Static helpers for character setup. They wrap an Animator's controller in an
 * AnimatorOverrideController so clips can be swapped by name, and replace shaders on renderers.
 * They also merge skinned meshes registered under a uid into one SkinnedMeshRenderer. Parts must
 * be registered with AddSkinnedMeshRenderer2List before CombineModelMesh is called for the same
 * uid. The override-clip helpers expect AddController to have run first.
 */
using System.Collections.Generic;
using Core.Utilities;
using UnityEngine;
using UnityEngine.Rendering;

/// <summary>
///  角色工具类
/// </summary>
public class RoleUtil
{
    /// <summary>
    /// 动画名称找对应的动画控制器
    /// </summary>
    /// <param name="animator">动画师</param>
    public static void AddController(Animator animator)
	{
		// If the controller is already an override controller, nothing changes. Otherwise the
		// current controller is wrapped once and the wrapper is assigned back.
		AnimatorOverrideController controller = animator.runtimeAnimatorController as AnimatorOverrideController;
		if (controller == null)
		{
			//动画覆盖运行时动画控制器
			controller = new AnimatorOverrideController();
			//为覆盖运行时设置运行时动画控制器
			controller.runtimeAnimatorController = animator.runtimeAnimatorController;
			animator.runtimeAnimatorController = controller;
		}
	}

    /// <summary>
    /// 添加动画名称到控制器
    /// </summary>
    /// <param name="animator">动画师</param>
    /// <param name="clip">AnimationClip</param>
    /// <param name="name">动画名称</param>
    public static void AddAnimClip2Controller(Animator animator, Object clip, string name)
	{
		RuntimeAnimatorController rCon = animator.runtimeAnimatorController;
		if (rCon == null)
		{
			return;
		}
		AnimatorOverrideController controller = rCon as AnimatorOverrideController;
		//设置控制器剪辑
		controller[name] = (AnimationClip)clip;
	}
	/// <summary>
	/// 复写控制器剪辑
	/// </summary>
	/// <param name="animator"></param>
	/// <param name="name"></param>
	public static void RemoveAnimClip4Controller(Animator animator, string name)
	{
		RuntimeAnimatorController rCon = animator.runtimeAnimatorController;
		if (rCon == null)
		{
			return;
		}
		AnimatorOverrideController controller = rCon as AnimatorOverrideController;
		// Assigning null clears the override stored under `name`.
		controller[name] = null;
	}

    /// <summary>
    /// 将GameObject上挂得Renderer的Shader替换为指定Shader
    /// </summary>
    /// <param name="go">GameObject</param>
    /// <param name="formShaderPath">原Shader</param>
    /// <param name="toShaderPath">目的Shader</param>
    /// <param name="all">是否替换所有Shader</param>
    /// <returns>是否替换成功</returns>
    public static bool ChangeShader(GameObject go, string formShaderPath, string toShaderPath, bool all = true)
    {
        //寻找Shader toShaderPath
        Shader toShader = Resourcer.GetShader(toShaderPath);
        // The method returns false only when the target shader cannot be found. In every other
        // case it returns true, whether or not any material matched.
        if (toShader == null)
        {
            return false;
        }
        if (!all)//判断是否需要替换所有
        {
            //遍历gameObject获取的Renderer的材质数据
            foreach (var mat in go.GetComponent<Renderer>().materials)
            {
                // An empty or null source path matches every material, so every shader on the
                // renderer is replaced.
                if (string.IsNullOrEmpty(formShaderPath) || mat.shader.name == formShaderPath)//为空串或者shader名称一致
                {
                    mat.shader = toShader;
                }
            }
            return true;
        }
        // Passing true also includes renderers on inactive children.
        foreach (var ren in go.GetComponentsInChildren<Renderer>(true))//从该游戏对象或任何子对象获取组件的路径，true包含非活动组件 
        {
            foreach (var mat in ren.materials)//材质数据
            {
                if (string.IsNullOrEmpty(formShaderPath) || mat.shader.name == formShaderPath)//为空串或者shader名称一致
                {
                    mat.shader = toShader;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Maps each uid to its registered parts, in the order they were added. Adding the same
    /// renderer twice puts it in the list twice.
    /// </summary>
    private static Dictionary<string, List<SkinnedMeshRenderer>> _uid2SkinnedMeshRenderer = new Dictionary<string, List<SkinnedMeshRenderer>>();

	public static void AddSkinnedMeshRenderer2List(string uid, SkinnedMeshRenderer sk)
	{
		if (_uid2SkinnedMeshRenderer.ContainsKey(uid))
		{
			_uid2SkinnedMeshRenderer[uid].Add(sk);
		}
		else
		{
			_uid2SkinnedMeshRenderer.Add(uid, new List<SkinnedMeshRenderer>() { sk });
		}
	}

	/// <summary>
	/// 合并模型网格，结合骨骼动画和网格蒙皮，结合多个纹理贴图，取多个材质的纹理点合并成一个新的网格
	/// </summary>
	/// <param name="go">合并的模型GameObject</param>
	/// <param name="uid">uid用于获取需要合并的网格SkinnedMeshRenderer集合_uid2SkinnedMeshRenderer</param>
	/// <returns>合并成的新网格</returns>
	public static Mesh CombineModelMesh(GameObject go, string uid)
	{
		SkinnedMeshRenderer ren = go.GetComponent<SkinnedMeshRenderer>();
		if (!ren)
		{
			ren = go.AddComponent<SkinnedMeshRenderer>();
		}
        //获取的多个子网格及其材质参数
        if (_uid2SkinnedMeshRenderer.ContainsKey(uid))
        {
            var length = _uid2SkinnedMeshRenderer[uid].Count;
			// Zero or one registered part has nothing to merge, so the entry is dropped and no
			// mesh is made.
			if (length <= 1) {
				_uid2SkinnedMeshRenderer.Remove(uid);
				return null;
			}
			var bounds = new Bounds();
			var combineInstanceList = new List<CombineInstance>();
			var materialList = new List<Material>(); //模型文件导出时有多个材质，但是使用CombineMeshes方法合并的网格只会有一个材质
			// The combine joins each instance's bind poses, so each sub-mesh takes its part's bones.
			var boneList = new List<Transform>();
			for (int i = 0; i < length; i++)
			{
				var skMesh = _uid2SkinnedMeshRenderer[uid][i];
				// One combine instance is made per sub-mesh, and the part's whole bone array is
				// appended for each one. For example, two parts with 2 sub-meshes and 30 bones
				// each give 4 instances and 120 bones.
				for (int s = 0; s < skMesh.sharedMesh.subMeshCount; s++)
				{
					//网格合并实例结构体
					var combineInstance = new CombineInstance();
					combineInstance.mesh = skMesh.sharedMesh;
					combineInstance.subMeshIndex = s;
					//添加网格合并实例
					combineInstanceList.Add(combineInstance);
					boneList.AddRange(skMesh.bones);
				}
				//材质球添加到材质球集List中
				materialList.AddRange(skMesh.materials);
				// These are mesh-local bounds. Because `bounds` starts at the origin with zero
				// size, the union always contains the origin.
				bounds.Encapsulate(skMesh.sharedMesh.bounds);
			}
			//合并网格，合并网格后的资源大小可能是之前的20倍
			//cmb 获得的网格在渲染时相当于渲染了少量的多个网格。内存[24.25mb->5.77mb]，用这个网格替换掉身上的所有SkinnedMeshRenderer挂的网格-cmb
			//传入的combine是原来网格的数据，合并之后会被销毁-1，true，true时内存不会变小-1，true，false时网格会变小(instance.mesh.vertexCount * 12)
			//合并的源对象网格Mesh，合并实例集合，合并子网格统一数组，合并子网格变换矩阵数组，合并原网格是否可读写，是否生成唯一网格
			var mesh = new Mesh();
			// With mergeSubMeshes false, each instance stays its own sub-mesh, matching the
			// material list. With useMatrices false, no transforms are applied to the vertices.
			mesh.CombineMeshes(combineInstanceList.ToArray(), false, false);
			mesh.bounds = bounds;
			//upload如果允许写入的话
			//每个网格都需要一次upload调用，因此使用unload网格数据指定为true,你就可以在仍旧保存网格数据的CPU上使用它们了
			mesh.UploadMeshData(true);
			//合并之后的材质球
			ren.sharedMaterials = materialList.ToArray();
			//给渲染器赋值合并后的网格
			ren.sharedMesh = mesh;
			ren.bones = boneList.ToArray();
			// Each vertex is skinned by up to four bones. Setting `localBounds` explicitly keeps
			// culling on the merged bounds while off-screen updates are off.
			ren.quality = SkinQuality.Bone4;
			ren.updateWhenOffscreen = false;
			//主实体计算包围盒如果有异常值就会出bug，屏幕外更新为true，走localBounds导致有概率出bug，猜测是这个包围盒不对
			ren.localBounds = bounds;
			return mesh;
		}
		return null;
	}
}
