/*
 * A crumbling platform: a player who stays on it for breakTime seconds of real time makes it play
 * its sound 0.2 s before the end, then move off-screen while nextBreak is switched on.
 */
using UnityEngine;

public class breakPlatform : MonoBehaviour {
	public float breakTime=3f;
	public GameObject nextBreak;
	public bool hide;

	void Start () {	
		timer=Time.realtimeSinceStartup+breakTime;
		
		if(hide){
			nextBreak.SetActive(false);
			gameObject.SetActive(false);
		}
	}
	
	float timer;
	bool broken , unfixable , onlyOnce=true , soundPlay=true;
	void Update () {
		if(broken){
			// Once the sound plays the platform is committed, and stepping off after this point no
			// longer saves it.
			if((timer-0.2f) < Time.realtimeSinceStartup){
				if(soundPlay){
					unfixable=true;
					audio.Play();
					soundPlay=false;
				}	
			}	
		}
		
			if(unfixable){
				if(timer<Time.realtimeSinceStartup){
					if(onlyOnce){
						onlyOnce=false;
						nextBreak.SetActive(true);
						transform.position = new Vector3(-100,-100,0);
					}
				}
			}
	}
	
	void OnCollisionEnter2D(Collision2D coll){
		timer=Time.realtimeSinceStartup+breakTime;
	}
	
		void OnCollisionStay2D(Collision2D coll){
			if(coll.gameObject.tag == "Player"){
				broken = true;
			}
		}
		
		void OnCollisionExit2D(Collision2D coll) {
			if(coll.gameObject.tag == "Player"){
				broken=false;
			}
		}
}
