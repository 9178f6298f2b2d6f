using UnityEngine;

public class move : MonoBehaviour {

	public bool left;
	public bool right;
	public int i;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if (transform.position.x>6.5f) {
			i=2;
		}
		if (transform.position.x<(-6.5f)) {
			i=1;
		}
		// Any i other than 2, including the default 0, moves right at 3.5 units per second.
		if (i==1) {
			transform.Translate (Time.deltaTime*3.5f,0f,0f);
		}
		else{
			if (i==2){
				transform.Translate (-Time.deltaTime*3.5f,0f,0f);
				
			}
			else{
				transform.Translate (Time.deltaTime*3.5f,0f,0f);
			}
			
		}
	}
}
