/*
 * Registers one skeleton per avatar name in a static map, so skinned meshes bound later can find
 * their bones by name. When the skeleton has no skinned mesh renderers, every Transform under it
 * is collected. Otherwise the bones of each renderer are collected, and the first Transform seen
 * for each bone name is kept.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Name-to-Transform lookup for one skeleton, plus the skeleton object it came from.
/// </summary>
public class StaticSkeleton
{
    public Dictionary<string, Transform> transDic = new Dictionary<string, Transform>();
    public GameObject ParentSkeleton;
}

public partial class Avtar {
    private static Dictionary<string, Mesh> blin_map_mesh_data = new Dictionary<string, Mesh>();
    /// <summary>
    /// Keyed by the Avtar object's name, so avatars that share a name share one entry.
    /// </summary>
    private static Dictionary<string, StaticSkeleton> staticBones = new Dictionary<string, StaticSkeleton>();
    private static Dictionary<string, Transform[]> tmp_transform_data = new Dictionary<string, Transform[]>();

    public void SetSkeleton(GameObject Skeleton) {
        var skinnedmeshrenderers = Skeleton.GetComponentsInChildren<SkinnedMeshRenderer>().ToList();
        // Dictionary.Add throws if the name is already registered, so a name can be registered
        // only once while its entry exists.
        staticBones.Add(name, new StaticSkeleton() { ParentSkeleton = Skeleton});
        if (skinnedmeshrenderers.Count == 0) {
            // GetComponentsInChildren includes the skeleton root itself. A repeated Transform name
            // makes Add throw here, unlike the renderer path below.
            var bones = Skeleton.GetComponentsInChildren<Transform>();
            bones.ToList().ForEach((item) => {
                staticBones[name].transDic.Add(item.name, item);
            });
            return;
        }

        skinnedmeshrenderers.ForEach((skinnedmeshrenderer) => {
            if (skinnedmeshrenderer.bones.Length == 0) return;
            skinnedmeshrenderer.bones.ToList().ForEach((bone) => {
                if (!staticBones[name].transDic.ContainsKey(bone.name)) staticBones[name].transDic.Add(bone.name, bone);
                else {
                    // A different bone with the same name only logs a warning; the first one keeps
                    // the slot.
                    if(staticBones[name].transDic[bone.name]!=bone) Debug.LogWarning($"重复名称骨骼 {bone.name}");
                }
            });
        });
    }
}
