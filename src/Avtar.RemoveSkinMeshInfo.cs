/*
 * Destroys the renderers stored under a key in skinnedMeshDic and drops the key; an unknown key
 * does nothing.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;


public partial class Avtar {
    public void RemoveSkinMeshInfo(string key, bool destroy) {
        if (skinnedMeshDic.ContainsKey(key) == false) return;
        skinnedMeshDic[key].ForEach((item) => {
            if (destroy) Destroy(item);
            // DestroyImmediate runs whatever destroy is, with asset destruction allowed.
            DestroyImmediate(item, true);
        });
        skinnedMeshDic.Remove(key);
    }
}
