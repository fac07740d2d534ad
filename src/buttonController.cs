/*
 * A sprite button driven by mouse events: OnMouseDown arms it, OnMouseExit disarms it, and
 * OnMouseUp while armed sets triggered, which Update consumes once to run the action chosen by
 * buttonType. Type 3 toggles sound and stores the choice in PlayerPrefs under sound. In menus it
 * does this through a local flag mirrored to AudioListener.volume, and in game through
 * gameController.sound.
 */
using UnityEngine;

public class buttonController : MonoBehaviour {
	public Sprite[] buttons = new Sprite[2];
	public bool menu;
	//0=continue , 1=restart , 3=sound 
	public int buttonType;
	public GameObject[] objects;
	
	bool pressed , triggered , sound = true;
	SpriteRenderer sprtRender;
	void Start () {
		sprtRender = GetComponent<SpriteRenderer>();
		
		// In menus the saved sound setting, which defaults to 1 (on), is applied to the global
		// listener volume at start.
		if(menu){
			if(PlayerPrefs.GetInt("sound" , 1)==0){
				sound= false;
				AudioListener.volume=0f;
			}else{
				sound= true;
				AudioListener.volume=1f;
			}
		}
	}
	void Update () {
		if(pressed){
			// Sound buttons use four sprites: 0 and 1 for on (released, pressed), and 2 and 3 for
			// off.
			if(buttonType==3){
					if((menu ? sound : gameController.sound)==true){
						if(sprtRender!=buttons[1]){
							sprtRender.sprite = buttons[1];
						}
					}else{
						if(sprtRender!=buttons[3]){
							sprtRender.sprite = buttons[3];
						}
					}
			}else{
				if(sprtRender.sprite != buttons[1]){
					sprtRender.sprite = buttons[1];
				}
			}
		}else{
			if(buttonType!=3){
				if(sprtRender.sprite != buttons[0]){
					sprtRender.sprite = buttons[0];
				}
				
				if(triggered){
					triggered=false;
					
					if(buttonType==0){
						gameController.paused = false;
					}else if(buttonType==1){
						Application.LoadLevel(Application.loadedLevel);
					}else if(buttonType==4){
						Application.LoadLevel(1);
					}else if(buttonType==5){
							// Types 5 and 6 switch panels by enabling objects[1] and hiding
							// objects[0].
							objects[1].SetActive(true);
							objects[0].SetActive(false);
					}else if(buttonType==6){
							PlayerPrefs.DeleteKey("highScore");
							objects[1].SetActive(true);
							objects[0].SetActive(false);
					}else if(buttonType==7){
							Application.LoadLevel(0);
					}
					
				}
				
			}else{
				
				if(triggered){
					triggered=false;
					if(menu){
						sound= !sound;
						AudioListener.volume = sound ? 1f : 0f;
					}else{
						gameController.sound = !gameController.sound;
					}
				}
				
				if(menu){
					if(sound){
						if(sprtRender != buttons[0]){
							sprtRender.sprite = buttons[0];
							PlayerPrefs.SetInt("sound" , 1);
						}
					}else{
						if(sprtRender != buttons[2]){
							sprtRender.sprite = buttons[2];
							PlayerPrefs.SetInt("sound" , 0);
						}
					}
				}else{
					
				if(gameController.sound==true){
					if(sprtRender != buttons[0]){
						sprtRender.sprite = buttons[0];
							PlayerPrefs.SetInt("sound" , 1);
					}
				}else{
					if(sprtRender != buttons[2]){
						sprtRender.sprite = buttons[2];
							PlayerPrefs.SetInt("sound" , 0);
						}
				}
				}
			}
		}
	}
	void OnMouseDown(){
		if(pressed==false){
			
			pressed = true;
		}
	}
	
		void OnMouseExit(){
			if(pressed==true){
				
				pressed = false;
				
			}
		}
		
			/// <summary>
			/// A release counts as a click only if the press was not cancelled by the pointer
			/// leaving the collider.
			/// </summary>
			void OnMouseUp(){
				if(pressed==true){
						
					pressed = false;
					
					triggered = true;
				}
			}
}
