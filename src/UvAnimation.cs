/*
 * Scrolls the first material's main texture offset by xspeed and yspeed each frame, starting again
 * from zero on every enable.
 */
using UnityEngine;

public class UvAnimation : MonoBehaviour {
	private Material _material = null;
	public Material material {
		get {
			if(null == _material)
			{
				_material = this.GetComponent<Renderer>().materials[0];
			}
			
			return _material;
		}
	}

	public float xspeed;
	public float yspeed;

	Vector2 v2;

	void OnEnable(){
		v2 = Vector2.zero;
	}
	void Update () {
		if(this.enabled){
			// Steps by the fixed timestep every frame, so the scroll speed follows the frame rate.
			v2.x += (Time.fixedDeltaTime * xspeed); 
			v2.y += (Time.fixedDeltaTime * yspeed); 
			material.mainTextureOffset = v2;
		}
	}
	void OnDestroy()
	{
		if(_material)
		{
			GameObject.Destroy(_material);
			_material = null;
		}
	}
}
