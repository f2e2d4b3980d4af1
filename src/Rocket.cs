/*
 * Flies as a rigidbody until it hits something or times out. On impact it spawns an explosion and
 * a sound at the contact point, pushes every rigidbody within explosionRadius, and kills enemies
 * by stopping their agent, setting Death_Check and playing their death animation.
 */
using UnityEngine;

[RequireComponent (typeof(Rigidbody))]
public class Rocket : MonoBehaviour {
	
		public GameObject explosion;//爆炸效果
		public float explosionRadius;//爆炸范围
		public float explosionPower;//爆炸冲击力
		public float explosionDamage;//爆炸伤害
		public AudioClip explosionSound;//爆炸声音
		public float timeOut = 3.0f;//飞行时间


		private void  Start (){
			// If no collision happens within timeOut seconds, the rocket removes itself without
			// exploding.
			Invoke ("Kill", timeOut);//飞行一段设置的时间后，火箭消失
		}


		private void  OnCollisionEnter ( Collision collision  ){//碰撞时
			//在碰撞的时候显示我们的爆炸预置
			ContactPoint contact = collision.contacts[0];
			// Aligns the explosion's up axis with the surface normal at the first contact.
			Quaternion rotation = Quaternion.FromToRotation(Vector3.up, contact.normal);
			Instantiate(explosion, contact.point, rotation);
			
			AudioSource.PlayClipAtPoint(explosionSound, contact.point);//播放爆炸声音

			// Destroy takes effect at the end of the frame, so the position read and the blast
			// code below still run after Kill.
			Kill ();//火箭消失函数
			Vector3 center = transform.position;//火箭的位置


			Collider[] affected = Physics.OverlapSphere (center, explosionRadius);//火箭爆炸影响范围内的碰撞体
			foreach( Collider coll in affected ){
				var closestPoint = coll.ClosestPointOnBounds (center);
				float distance = Vector3.Distance(closestPoint, center);
				
				var hitPoints = 1.0f - Mathf.Clamp01(distance / explosionRadius);
				hitPoints *= explosionDamage;
			}

			affected = Physics.OverlapSphere (center, explosionRadius);//火箭爆炸影响范围内的碰撞体
			foreach (Collider ap in affected) {//更具不同的碰撞体返回不同的数据
				if (ap.GetComponent<Rigidbody>()){
					// An upwards modifier of 1 lifts objects as well as pushing them outward.
					ap.GetComponent<Rigidbody>().AddExplosionForce (explosionPower, center, explosionRadius, 1f);//火箭爆炸对物体产生冲击
				}
				if(ap.gameObject.tag== "Enemy")//碰撞体是敌人时
				{
				if(ap.gameObject.GetComponent<AI_Police>())
				{
					ap.gameObject.GetComponent<AI_Police>().Agent.speed = 0;
					ap.gameObject.GetComponent<AI_Police>().Death_Check = 1;
				}
				else if(ap.gameObject.GetComponent<AI_Police_flour>())
				{
					ap.gameObject.GetComponent<AI_Police_flour>().Death_Check = 1;
				}
				else if(ap.gameObject.GetComponent<AI_Police_Script>())
				{
					ap.gameObject.GetComponent<AI_Police_Script>().Agent.speed = 0;
					ap.gameObject.GetComponent<AI_Police_Script>().Death_Check = 1;
				}
				ap.gameObject.GetComponent<Animation>().Stop ();
				ap.gameObject.GetComponent<Animation>().Play ("death");//死亡的动画
				// Each enemy stays for 2 s so its death animation can play before it is removed.
				Destroy(ap.gameObject,2);//2秒钟后销毁死亡的物体
				}
			}
			Destroy (gameObject);
		}
		
		private void  Kill (){//消失
			var emitter= GetComponentInChildren<ParticleEmitter>();
			if(emitter)
				emitter.emit = false;
			// Children are detached before the destroy, so they stay in the scene instead of
			// vanishing with the rocket.
			transform.DetachChildren ();
			Destroy(gameObject);
		}

}
