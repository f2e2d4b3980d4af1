using UnityEngine;

public class AI_Mafia_Girl : MonoBehaviour {

	 
	public float wanderRadius;
	public float wanderTimer;
	
	private float timer;
	

	public NavMeshAgent Agent;
	// Use this for initialization
	void Start () 
	{
		

	}
	
	
	
	void OnEnable () {
		Agent = GetComponent <NavMeshAgent>();
		timer = wanderTimer;
	}
	
	
		



	// Update is called once per frame
	void Update () 
	{

		if (AI_Mafia_meeting.RadiusCheck1 == 1) {
		GetComponent<Animation>().Play("run");
		
		timer += Time.deltaTime;

		if(timer >= wanderTimer)
		{
			Vector3 newPos = RandomNavSphere(transform.position, wanderRadius, -1);
			Agent.SetDestination(newPos);
			timer = 0;
		}

		}
	}
	
	public static Vector3 RandomNavSphere(Vector3 origin,  float dist, int layermask)
	{
		//Create new random postion 
		Vector3 randomDirection = Random.insideUnitSphere * dist;
		//Find new position offsed from origin 
		randomDirection += origin;
		// Create variable to stroe random point
		NavMeshHit navHit;
		//Sample around origin/destination
		NavMesh.SamplePosition (randomDirection, out navHit, dist, layermask);
		return navHit.position;
	}
	
	

}
