using UnityEngine;

[ExecuteInEditMode]
public class renrerix_changeStartTime : MonoBehaviour {

	public float changeTime;
	public float sizeRate=1;
	public bool shadow_On_Off=false;
	private float prevTime;
	private float preSize;
	// Use this for initialization
	void Start () {
		prevTime = changeTime;
		preSize = sizeRate;
		// Always starts with shadows off, whatever was saved.
		shadow_On_Off = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (prevTime !=changeTime || preSize !=sizeRate)
		{
			// The delay change is added, so going from 0.2 to 0.5 adds 0.3 seconds to every child.
			float AddFactor=changeTime-prevTime;
			// A ratio, not a difference; going from 1 to 2 doubles every startSize. A sizeRate of
			// 0 leaves the sizes as they are and is not taken as the base of the next ratio.
			float rateFactor=sizeRate==0?1:sizeRate/preSize;
			changeStartDelay(AddFactor,rateFactor);
			prevTime = changeTime;
			if (sizeRate!=0) preSize=sizeRate;
		}
	}
	void changeStartDelay(float AddFactor,float rateFactor){
		ParticleSystem[] rendererComponentArray = this.GetComponentsInChildren<ParticleSystem>();
		foreach (var item in rendererComponentArray)
		{
			// Assumes each particle system has a Renderer on the same object.
			item.GetComponent<Renderer>().receiveShadows = shadow_On_Off;
			item.GetComponent<Renderer>().castShadows = shadow_On_Off;
			item.startDelay+=AddFactor;
			item.startSize*=rateFactor;
		}
	}
}
