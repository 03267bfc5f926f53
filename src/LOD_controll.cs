using UnityEngine;

public class LOD_controll : MonoBehaviour {

	public int lodlevel = 400;
	// Update is called once per frame
	void Update () {
		// Applied every frame, so a change in the inspector takes effect at once.
		Shader.globalMaximumLOD = lodlevel;
	}
}
