/*
 * Deactivates its GameObject in the first frame every particle system found at Start has stopped,
 * or on the first Update if none were found.
 */
using UnityEngine;

public class ParticleAutoDisable : MonoBehaviour
{
	ParticleSystem[] particleSystems;

	void Start()
	{
		particleSystems = GetComponentsInChildren<ParticleSystem>();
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
			this.gameObject.SetActive(false);
		}
	}
}
