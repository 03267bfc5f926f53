/*
 * At Start, turns on the DEPTH_ON or DEPTH_OFF global shader keyword, depending on depth render
 * texture support, and asks the main camera for a depth texture when supported.
 */
using UnityEngine;
using System;

using UObject = UnityEngine.Object;

public class FogConfig : MonoBehaviour {
	private Camera cam;

	[ContextMenu("Depth")]
	void Start () {

		if (!cam)
		{
			cam = Camera.main;
		}
			
		if (SystemInfo.SupportsRenderTextureFormat(RenderTextureFormat.Depth))
		{
			Shader.EnableKeyword("DEPTH_ON");
			Shader.DisableKeyword("DEPTH_OFF");
			if (cam)
			{
				cam.depthTextureMode |= DepthTextureMode.Depth;
			}
		}else
		{
			Shader.EnableKeyword("DEPTH_OFF");
			Shader.DisableKeyword("DEPTH_ON");
		}
	}

}
