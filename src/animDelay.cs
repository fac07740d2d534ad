/*
 * Freezes an Animator for an optional real-time delay, randomized between 0 and the set delay,
 * then runs it at a speed optionally randomized between 0.5 and the set speed.
 */
using UnityEngine;

public class animDelay : MonoBehaviour {
	private Animator anim;
	public bool randomDelay=true , randomSpeed;
	public float delay , speed=1f;
	
	bool stop;
	float timer;
	
	void Start () {
		anim = GetComponent<Animator>();
	
		if(randomDelay){
			delay = Random.Range(0f , delay);	
		}
		if(randomSpeed){
			speed = Random.Range(0.5f , speed);
		}
		
		if(delay>0){
			anim.speed=0f;
			timer = Time.realtimeSinceStartup+delay;
		}
		
	}
	
		void Update () {
			if(!stop){
				if(delay>0){
					if(timer<Time.realtimeSinceStartup){
						anim.speed = speed;
						stop=true;
					}
				}else{
					// Without a delay, speed 1 needs no change.
					if(speed!=1f){
						anim.speed = speed;
						stop=true;
					}
				}
			}
	}
}
