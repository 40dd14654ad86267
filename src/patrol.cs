using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class patrol : MonoBehaviour
{
    public Transform[] points;
    private int destPoint;
    private UnityEngine.AI.NavMeshAgent agent;
    bool paused;
    Animator anim;
    void Start()
    {
        agent = GetComponent<UnityEngine.AI.NavMeshAgent>();
        // Without auto braking the agent keeps its speed into each point, so the arrival check
        // fires before it would slow down.
        agent.autoBraking = false;
        anim = GetComponent<Animator>();
        GotoNextPoint();
        anim.SetBool("walk", true);
    }

    void GotoNextPoint()
    {
        // Returns if no points have been set up
        if (points.Length == 0)
            return;

        // Set the agent to go to the currently selected destination.
        agent.destination = points[destPoint].position;
        // Wraps the index so the route loops: with 3 points it goes 0, 1, 2, 0.
        destPoint = (destPoint + 1) % points.Length;
    }


    void Update()
    {
        // paused makes sure only one pause runs per arrival; the agent is turned off for the 3
        // second stop and turned back on before the next destination is set.
        if (!paused && !agent.pathPending && agent.remainingDistance < 0.5f)
        {
            StartCoroutine(go());
            agent.enabled = false;
            paused = true;
        }
    }
    IEnumerator go()
    {
        anim.SetBool("walk",false);
        yield return new WaitForSeconds(3f);
        agent.enabled = true;
        GotoNextPoint();
        paused = false;
        anim.SetBool("walk", true);
    }
}
