/*
 * Starts or stops every ParticleSystem on this object and its active children when other code
 * asks.
 */
using UnityEngine;

public class ParticleEmmit : MonoBehaviour {

	public ParticleEmmit()
	{
	}

	private void Start () {
	
	}

	public void StartParticleSystems() {
		var renderers = gameObject.GetComponentsInChildren<ParticleSystem>();
		foreach (var r in renderers)
		{
			
			r.Play();
		}
		
	}
	
	public void StopParticleSystems() {
		var renderers = gameObject.GetComponentsInChildren<ParticleSystem>();
		foreach (var r in renderers)
		{
			r.Stop();
		}
		
	}

}
