/*
 * Reduces a model's colliders to a single BoxCollider whose center and size come from a renderer's
 * local bounds.
 */
using System.Linq;
using UnityEngine;

public partial class Avtar {
    public static BoxCollider InitBoxCollider(GameObject model, Renderer renderer) {
        var cols = model.GetComponents<Collider>().ToList();
        cols.ForEach((col) => {
            // Every collider except the one GetComponent<BoxCollider> returns is destroyed, extra
            // BoxColliders included. Destroy takes effect later in the frame.
            if (model.GetComponent<BoxCollider>() == col) {

            }
            else {
                GameObject.Destroy(col);
            }
        });
        var boxcol = model.GetComponent<BoxCollider>();
        if (boxcol == null) boxcol = model.AddComponent<BoxCollider>();

        // localBounds are in the renderer's own local space and are copied onto the collider
        // unchanged.
        var bound = renderer.localBounds;
        boxcol.center = bound.center;
        boxcol.size = bound.size;

        return boxcol;
    }
}
