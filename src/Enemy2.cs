using UnityEngine;

/// <summary>
/// Walks right, and on its first bullet hit adds 100 to the shared score, spawns an explosion and
/// switches to its dead sprite.
/// </summary>
public class Enemy2 : MonoBehaviour {
    public Sprite deadEnemy;
    public Sprite damagedEnemy;
    public AudioClip[] deathClips;
    public GameObject hundredPointsUI;
    public GameObject explosion;
    public float moveSpeed = 2f;
    public int HP = 2;
    void OnExplode()
    {
        // Create a quaternion with a random rotation in the z-axis.
        Quaternion randomRotation = Quaternion.Euler(0f, 0f, Random.Range(0f, 360f));
        
        // Instantiate the explosion where the enemy is with the random rotation.
        Instantiate(explosion, transform.position, randomRotation);
    }

    private SpriteRenderer ren;
    private Transform frontCheck;
    public float deathSpinMin = -100f;
    public float deathSpinMax = 100f;
    private bool dead =  false;


	 void Awake(){
	
		// Needs a child named "body" with a SpriteRenderer; it is the one renderer left visible
		// after death.
		ren = transform.Find("body").GetComponent<SpriteRenderer>();
		
	}


	void Update(){

       // moveSpeed units per second along local x, scaled by frame time, so it stops while
       // Time.timeScale is 0.
       transform.Translate(Time.deltaTime * moveSpeed, 0, 0);

    }

	void  FixedUpdate (){

		
	}

    public void Hurt()
    {
        HP--;
    }

    void OnCollisionEnter(Collision other){
		if(other.gameObject.tag == "Bullet" && !dead){
            GameGUI.score +=100;
            OnExplode();
            Death();
		}	

        if(other.gameObject.tag == "Exit"){

            Destroy(gameObject);
            
        }

        if (other.gameObject.tag == "Player")
        {

            Destroy(gameObject);

        }
        if (other.gameObject.tag == "Wall")
        {

            transform.localPosition = new Vector3(transform.position.x, transform.position.y + 2f, transform.position.z);

        }



    }


    void Death ()
	{
		// This list includes the body renderer too, so it is re-enabled afterwards.
		SpriteRenderer[] otherRenderers = GetComponentsInChildren<SpriteRenderer>();
		
		foreach(SpriteRenderer rend in otherRenderers){
			
			rend.enabled = false;
			
		}
	
		ren.enabled = true;
		ren.sprite = deadEnemy;	
	
     
	 dead = true;
        
        // deathClips must hold at least one clip, or the index fails.
        int i = Random.Range(0, deathClips.Length);
		AudioSource.PlayClipAtPoint(deathClips[i], transform.position);
		Vector3 scorePos;
		scorePos = transform.position;
		scorePos.y += 1.5f;
		 Instantiate(hundredPointsUI, scorePos, Quaternion.identity);
      
    }

	

	public void Flip(){
		
		Vector3 enemyScale = transform.localScale;
		enemyScale.x *= -1f;
		transform.localScale = enemyScale;
	}
	
	


}
