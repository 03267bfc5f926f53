/*
 * Destroys its GameObject when it is disabled, or in the first frame every particle system found
 * at Start has stopped, which is the first Update if none were found.
 */
using UnityEngine;

public class ParticleAutoDestruction : MonoBehaviour
{
	ParticleSystem[] particleSystems;

	// Use this for initialization
	void Start()
	{
		particleSystems = GetComponentsInChildren<ParticleSystem>();
	}

	void OnDisable()
	{
		GameObject.Destroy(this.gameObject);
	}

	// Update is called once per frame
	void Update()
	{
		bool allStopped = true;
		foreach(ParticleSystem ps in particleSystems)
		{
			if(!ps.isStopped)
			{
				allStopped = false;
				break;
			}
		}

		if(allStopped)
		{
			GameObject.Destroy(this.gameObject);
		}
	}
}
