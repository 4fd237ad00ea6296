/*
 * Each late update, every legacy particle whose energy exceeds the emitter's maximum spawns a
 * splash at its position that is destroyed after half a second, and that particle's energy is set
 * to zero before the array is written back.
 */
using System;
using UnityEngine;

[Serializable]
public class SplashScript_Legacy : MonoBehaviour
{	
	public Transform splash;
	public virtual void LateUpdate (){  
		Particle[] particles = particleEmitter.particles;
		
		for (int i = 0; i < particleEmitter.particleCount; i++) {
			if(particles[i].energy <= particleEmitter.maxEnergy) {
			}else{
			Transform splashClone = (Transform)Instantiate(splash, particles[i].position, Quaternion.identity);
			particles[i].energy =  0f;
			Destroy(splashClone.gameObject, 0.5f);
			}
		}
		particleEmitter.particles = particles;
		
	}
}
