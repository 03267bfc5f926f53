/*
 * Replaces the skinned mesh renderers registered under a slot key. ChangeSkinnedMesh destroys the
 * components stored for the key, then binds each renderer with bones under the new object to the
 * skeleton stored for this avatar's name, and records them under the key. SetSkeleton must have
 * registered this.name beforehand, because CreateSkinnedMesh indexes staticBones with it.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public partial class Avtar {
    /// <summary>
    /// Maps a slot key to the renderers last bound for it. RemoveSkinMeshInfo and
    /// BakeCombinedMeshWithSkmrInfos also read this map.
    /// </summary>
    private Dictionary<string, List<SkinnedMeshRenderer>> skinnedMeshDic = new Dictionary<string, List<SkinnedMeshRenderer>>();
    public void ChangeSkinnedMesh(string key, GameObject SkinMesh, bool isStatic) {
        List<SkinnedMeshRenderer> skinnedMeshRenderers = new List<SkinnedMeshRenderer>();
        skinnedMeshRenderers.AddRange(SkinMesh.GetComponentsInChildren<SkinnedMeshRenderer>().ToList());

        List<SkinnedMeshRenderer> needSkirnList = new List<SkinnedMeshRenderer>();
        //删除旧的SkinnedMeshRenderers
        if (skinnedMeshDic.ContainsKey(key)) {
            // Only the renderer components are destroyed, not their GameObjects.
            skinnedMeshDic[key].ForEach((item) => {
                GameObject.Destroy(item);
            });
            skinnedMeshDic.Remove(key);
        }

        skinnedMeshRenderers.ForEach((renderer) => {
            // Renderers without bones are skipped and stay enabled. A key whose object has none of
            // them is stored with an empty list.
            if(renderer.bones.Length == 0) return;
            string tempName = renderer.gameObject.name;
            renderer.enabled = false;

            needSkirnList.Add(CreateSkinnedMesh(key, tempName, renderer, isStatic));
        });

        if (!skinnedMeshDic.ContainsKey(key)) skinnedMeshDic.Add(key, needSkirnList);
        else skinnedMeshDic[key] = needSkirnList;
    }

    private SkinnedMeshRenderer CreateSkinnedMesh(string gameObjectName, string meshName, SkinnedMeshRenderer renderer, bool isStatic) {
        // Throws KeyNotFoundException unless SetSkeleton has registered this object's name.
        // isStatic picks the binding helper, and the same renderer instance is returned.
        var curr_staricBones = staticBones[this.name];
        if (isStatic) skinMeshBindSkeletonForStatic(gameObjectName, meshName, renderer, curr_staricBones);
        else skinMeshBindSkeletonForSkeleton(gameObjectName, meshName, renderer, curr_staricBones);
        return renderer;
    }
}
