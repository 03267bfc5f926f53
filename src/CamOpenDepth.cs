using UnityEngine;
/// <summary>
/// http://www.opengl-tutorial.org/cn/intermediate-tutorials/tutorial-14-render-to-texture/
/// </summary>
public class CamOpenDepth : MonoBehaviour {
    private Camera cam;

    // Use this for initialization
    void Start () {
        cam = GetComponent<Camera>();
        // OR keeps any depth-texture modes already requested on this camera.
        cam.depthTextureMode |= DepthTextureMode.Depth;
    }

}
