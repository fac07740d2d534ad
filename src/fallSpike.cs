/*
 * A trap trigger: a Player inside the zone while the spike's animation is idle queues one sound
 * and animation replay, which starts on the next physics step.
 */
using UnityEngine;

public class fallSpike : MonoBehaviour {
	public GameObject spike;
	
	bool triggered , onlyOnce=true;
	void Start () {
	
	}
	
	void FixedUpdate () {
		if(triggered){
			triggered=false;
			audio.Play();
			spike.animation.Play();
		}
		
		if(!spike.animation.isPlaying){
			if(!onlyOnce){
				onlyOnce=true;
			}
		}
	}
	
	void OnTriggerStay2D(Collider2D coll){
		if(triggered==false){
			if(coll.gameObject.tag == "Player"){
				if(!spike.animation.isPlaying){
					triggered=true;
				}
			}
		}
	}
}
