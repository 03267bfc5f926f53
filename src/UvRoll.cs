/*
 * Scrolls the first material's main texture offset at xspeed and yspeed units per second, starting
 * again from zero on every enable.
 */
using UnityEngine;

public class UvRoll : MonoBehaviour {
	private Material _material = null;
	public Material material {
		get {
            if (null == _material)
            {
                // Renderer.materials returns per-renderer copies, and OnDestroy destroys the
                // cached one.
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
			v2.x += (Time.deltaTime * xspeed); 
			v2.y += (Time.deltaTime * yspeed); 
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
