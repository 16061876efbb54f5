using UnityEngine;

/// <summary>
/// Chases target on the nav mesh.
/// </summary>
public class AIMOVE : MonoBehaviour {
    public Transform target;
    NavMeshAgent navComponent;

    // Use this for initialization
    void Start()
    {
        navComponent = GetComponent<NavMeshAgent>();
    }

    // Update is called once per frame
    void Update () {
		// Without a target the agent's destination is left unchanged.
		if(target)
        {
            navComponent.SetDestination(target.position);
        }
	}
}
