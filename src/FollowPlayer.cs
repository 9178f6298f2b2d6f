using UnityEngine;

public class FollowPlayer : MonoBehaviour {
	public Vector3 offset ;
    private Transform player = null;

	void Awake(){
		// An object tagged "Player" must exist when this wakes.
		player = GameObject.FindGameObjectWithTag("Player").transform;
	}
	
	// Update is called once per frame
	void Update () {
		transform.position =player.position + offset;
		
	}

}
