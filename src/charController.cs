/*
 * A tap-to-step runner: Update turns each new touch into a walk request, and FixedUpdate spends it
 * as one step when the feet are grounded and no wall is ahead. Each step pushes the body right,
 * may earn score, and sets how fast the push decays. Enemy contact, or Pillar contact while
 * grounded, sets the static dead flag, after which the body is swapped for a ragdoll once. Sticky
 * and Platform contacts parent the character so it is carried along.
 */
using UnityEngine;

public class charController : MonoBehaviour {
	
	Animator anim;
	public bool godMode;
	bool walk , rightStep;
	
	public Transform wallCheckTop , wallCheckBottom;
	bool walled;
	
	public Transform groundCheck;
	bool grounded;
	float groundRadius=0.0807f;
	public LayerMask whatIsGround;
	
	public AudioClip deadSound;
	public GameObject deadBody , deadTorso;
	public static bool dead;
	bool moveBody=true;
	float timerStep;
	
	Vector3 pastLocation = new Vector3(-100,-100,0);
	public static float currentScore=0;
	bool platformed;
	void Start () {
		// dead and currentScore are static, so they must be reset here when the scene reloads.
		dead = false;
		currentScore=0;
		deadBody.SetActive(false);
		
		anim = GetComponent<Animator>();
	}
	
	void FixedUpdate () {
		if(dead){
			if(moveBody){
				moveBody=false;
			
				audio.PlayOneShot(deadSound , 0.9f);
				
				deadBody.transform.position = transform.position;
				deadBody.SetActive(true);
				transform.position = new Vector3(-100 , -100 , 0);
				
				deadTorso.rigidbody2D.velocity = new Vector2(Random.Range(0f,3),Random.Range(10f,15f));
			}
		}
		
		grounded = Physics2D.OverlapCircle(groundCheck.position , groundRadius , whatIsGround);
		
		walled = Physics2D.OverlapArea(wallCheckTop.position , wallCheckBottom.position , whatIsGround);
		
		if(grounded==true){
			if(walled==false){
				anim.SetBool("Ground", true);
			}else{
				anim.SetBool("Ground", false);
			}
		}else{
			anim.SetBool("Ground", false);
		}
		
		if(walk){
			if(grounded==true){
				if(walled==false){
				
			
					rightStep=!rightStep;
					anim.SetBool("rightStep" , rightStep);
					
					// A step taken below 10 adds 4 (8 becomes 12), and at 10 or more it clamps to
					// 10.
					if(rigidbody2D.velocity.x<10){
						rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x+4 , rigidbody2D.velocity.y);
					}else{
						rigidbody2D.velocity = new Vector2(10 , rigidbody2D.velocity.y);
					}
					
					audio.Play();
					// Faster steps decay faster: with a 0.02 s physics step and velocity 4,
					// timerStep is 5 and the Lerp below removes 10% of x velocity per step.
					timerStep = rigidbody2D.velocity.x+1;
						
					// A step scores only if it ended further right than the last one and the
					// character did not just touch a platform, which consumes the flag instead.
					if(platformed==false){
						if(transform.localPosition.x>pastLocation.x){
							currentScore ++;
						}
					}else{
						platformed=false;
					}
					pastLocation = transform.localPosition;
					
				}
			}
			walk=false;
		}
			
			rigidbody2D.velocity = new Vector2(Mathf.Lerp(rigidbody2D.velocity.x , 0 , Time.deltaTime*timerStep) , rigidbody2D.velocity.y);
			if(grounded==true ){
				if(walled==false){
					anim.SetFloat("speed" , Mathf.Abs(rigidbody2D.velocity.x));
				}else{
					anim.SetFloat("speed" , 0);
				}
			}else{
				anim.SetFloat("speed" , 0);
			}
			
			
	}
	void Update () {
		if(gameController.paused==false){
			if(dead==false){
				
				foreach(Touch touch in Input.touches){
					if(touch.phase==TouchPhase.Began){
						walk=true;
					}
				}
			}else{
				if(walk==true){
					walk=false;
				}
			}
		}else{
			if(walk==true){
				walk=false;
			}
		}
	}
	
	void OnTriggerEnter2D(Collider2D coll){
		if(coll.gameObject.tag == "Enemy" && godMode==false){
			dead = true;
		}else if(coll.gameObject.tag == "Pillar" && grounded==true && godMode==false){
			dead = true;
		}
	}
	
		void OnTriggerStay2D(Collider2D coll){
			if(coll.gameObject.tag == "Sticky"){
				transform.parent = coll.gameObject.transform;
			}
		}
		
		void OnTriggerExit2D(Collider2D coll){
			if(coll.gameObject.tag == "Sticky"){
				if(transform.parent != null){
					transform.parent =null;
				}
			}
		}
		
		void OnCollisionEnter2D(Collision2D coll){
			if(coll.gameObject.tag == "Platform"){
				if(platformed==false){
					platformed = true;
				}
			}
		}
		
		void OnCollisionStay2D(Collision2D coll){
			if(coll.gameObject.tag == "Platform"){
				if(platformed==false){
					platformed = true;
				}
				
				// Within 0.57 units of the platform's centre the character rides it as a child,
				// and outside that range it is detached.
				if(transform.position.x>coll.gameObject.transform.position.x-0.57f && transform.position.x<coll.gameObject.transform.position.x+0.57f){
					transform.parent = coll.gameObject.transform;
				}else{
					if(transform.parent != null){
						transform.parent =null;
					}
				}
			}
		}
	
}
