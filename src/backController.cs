/*
 * Leapfrogs scenery as the player advances: each time a Player-tagged collider enters this
 * trigger, the trigger jumps 11.56 units right and one of three backgrounds, in turn, jumps 34.68
 * units right.
 */
using UnityEngine;

public class backController : MonoBehaviour {
	public GameObject[] backGrounds;
	public GameObject character;
	
	bool trigger;
	int back=1;
	void Start () {
	
	}
	
	void Update () {
		if(trigger){
			trigger=false;
			
			transform.localPosition = new Vector3(transform.localPosition.x+11.56f , -0.62f , transform.localPosition.z);
			
			// 34.68 is three times 11.56, so each background moves past the other two; back cycles
			// 1, 2, 3, then 1 again.
			if(back==1){
				back=2;
				backGrounds[1].transform.localPosition = new Vector3(backGrounds[1].transform.localPosition.x+34.68f , 0 , transform.localPosition.z);
				
			}else if(back==2){
				back=3;
				backGrounds[2].transform.localPosition = new Vector3(backGrounds[2].transform.localPosition.x+34.68f , 0 , transform.localPosition.z);
			}else if(back==3){
				back=1;
				backGrounds[3].transform.localPosition = new Vector3(backGrounds[3].transform.localPosition.x+34.68f , 0 , transform.localPosition.z);
			}
		}
	}
	
	void OnTriggerEnter2D(Collider2D coll){
		if(coll.gameObject.tag == "Player"){
			trigger=true;
		}
	}
}
