using UnityEngine;

public class AI_Car : MonoBehaviour
{
    int oneTime;

    private Transform Player;

    private float PlayerDistance;

    public Transform Point_1;
    public Transform Point_2;

    private NavMeshAgent agent;

    private float agentSpeed;

    void Start()
    {
        oneTime = 0;

        agent = GetComponent<NavMeshAgent>();

        agentSpeed = agent.speed;

        Player = GameObject.FindWithTag("Player").transform;
    }

    void Update()
    {
        PlayerDistance = Vector3.Distance(Player.transform.position, transform.position);

        /*If player distance is less than 10, means if Player is in front of Enemy */
        if (PlayerDistance < 10)
        {
            /*Make Enemy speed zero so that it will stop moving*/
            agent.speed = 0;

            if (oneTime == 0)
            {
                oneTime = 1;

                Instantiate(Resources.Load("Dockyard/AI_Car_E_C_1"), Point_1.transform.position, Point_1.transform.rotation);
                Instantiate(Resources.Load("Dockyard/AI_Car_E_C_2"), Point_2.transform.position, Point_2.transform.rotation);
            }
        }
        /*Else enemy moves towards Player*/
        else
        {
            agent.speed = agentSpeed;
            agent.SetDestination(Player.transform.position);
        }
    }
}
