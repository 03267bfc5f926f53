/*
 * Copies bone data from a registered skinned mesh onto a combined renderer, and assigns animator
 * controllers loaded by URL through AssetManager.
 */
using System.Linq;
using UnityEngine;

public partial class Avtar {
    public void BakeCombinedMeshWithSkmrInfos(SkinnedMeshRenderer combinedMesh, Mesh imposterMesh) {
        imposterMesh.bindposes = combinedMesh.sharedMesh.bindposes;
        var materialName = combinedMesh.sharedMaterial.mainTexture.name;

        // The lookup key is the main texture name of the combined renderer's material, so
        // skinnedMeshDic must hold a non-empty list under that name. The first renderer's
        // bindposes then replace the ones assigned just above.
        var targetSkinnedMeshRenderer = skinnedMeshDic[materialName].First();
        
        imposterMesh.bindposes = targetSkinnedMeshRenderer.sharedMesh.bindposes;
        combinedMesh.bones = targetSkinnedMeshRenderer.bones;
    }

    public static void SetAnimatorController(Animator animator, string controllerURL) {
        var aniCon = AssetManager.Instance.GetObject<RuntimeAnimatorController>(controllerURL);
        animator.runtimeAnimatorController = aniCon;
    }
}
