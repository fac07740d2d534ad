/*
 * Each frame this reads charController's static score and death flag, moves the camera and pit
 * after the character, and draws scores as rows of digit sprites taken from one pool of thirty
 * scoreNums objects. Slots 0-9 show the live score, 10-19 the high score and 20-29 the final score
 * on the game over screen, and each row is centred with 0.14-unit spacing. Pausing is a static
 * flag that a click on this object sets; Update turns it into a time scale of 0, paused audio and
 * a visible pause menu, and turns those back when the flag clears. Start reads the high score from
 * PlayerPrefs, and it is written back when a run ends above it. The write happens after a 0.2
 * second real-time delay, which also gates the star rating and the game over menu.
 */
using UnityEngine;

/// <summary>
/// paused and sound are static, so all instances and any other script share them, while the score
/// caches and the death latch belong to each instance.
/// </summary>
public class gameController : MonoBehaviour {

	/// <summary>
	/// Camera object. Its orthographic size and aspect set the follow offsets in Start, and Update
	/// places it on every normal-play frame.
	/// </summary>
	public GameObject cam;
	/// <summary>
	/// Followed by the camera each normal frame; its world x is also copied onto pit.
	/// </summary>
	public Transform character;
	/// <summary>
	/// Kept at the character's x in local space, with its y and z left as they are.
	/// </summary>
	public Transform pit;
	/// <summary>
	/// Shown whenever paused is true and hidden otherwise, by the sync block at the end of Update.
	/// </summary>
	public GameObject pauseMenu;
	/// <summary>
	/// Static and shared: Start clears it, OnMouseDown sets it, and Update maps it to
	/// Time.timeScale, AudioListener.pause and the pause menu each frame.
	/// </summary>
	public static bool paused;
	/// <summary>
	/// Static copy of the "sound" PlayerPrefs entry. Start loads it, and Update forces
	/// AudioListener.volume to 1 when it is true and 0 when false, so a change made anywhere takes
	/// effect on the next frame.
	/// </summary>
	public static bool sound;
	/// <summary>
	/// Activated once, on the frame the 0.2 second death delay expires; this class never hides it
	/// again.
	/// </summary>
	public GameObject gameOverMenu;
	/// <summary>
	/// After Start, this is half the view width minus xPos; it is added to the character's x to
	/// place the camera.
	/// </summary>
	float camW;
	/// <summary>
	/// After Start, this is half the view height minus yPos; it is added to the character's y to
	/// place the camera.
	/// </summary>
	float camH;
	/// <summary>
	/// The camera's x is the character's x plus (half width - xPos), so the view's left edge falls
	/// xPos = 0.3 units left of the character.
	/// </summary>
	float xPos=.3f;
	/// <summary>
	/// Likewise, the view's bottom edge falls yPos = 0.9 units below the character.
	/// </summary>
	float yPos=.9f;

	/// <summary>
	/// Shown on the pause screen and, after death, once the game over menu is active; hidden on
	/// every normal frame. Update moves it to (0.22, 0.084) for pause and to (0.49, -0.24) for game
	/// over, keeping its z.
	/// </summary>
	public GameObject brownNums;

	float oldHighScore; //highscore from previous session for comparison
	float highScore; //score used for saving and displaying
	/// <summary>
	/// Raised only when charController's score exceeds it, so the live row is rebuilt only on
	/// frames where the score grew.
	/// </summary>
	float currentScore; //score used for comparing and displaying
	/// <summary>
	/// Holds a score as a whole-number string from ToString("F0"). Its Length picks how many digit
	/// slots a row uses, and each character is parsed back to an int to index spriteNums.
	/// </summary>
	string finalScore; //score used for parsing

	/// <summary>
	/// Hidden in Start and shown at game over only when the final score reaches 50.
	/// </summary>
	public GameObject star;
	/// <summary>
	/// Indices 0, 1 and 2 are used for final scores of at least 50, 120 and 300.
	/// </summary>
	public Sprite[] stars; //star rating sprites
	SpriteRenderer starRender;
	
	/// <summary>
	/// Thirty slots in three rows of ten: 0-9 for the live score, 10-19 for the high score and
	/// 20-29 for the final score. Slot k of a row shows the k-th digit from the left.
	/// </summary>
	public GameObject[] scoreNums = new GameObject[30]; //used for sprite numbers for highscore
	/// <summary>
	/// Entries 0-9 are indexed by the digit for the live row. Entries 10-19 are indexed by digit
	/// plus 10 for the high and final rows. Entries 9 and 19 fill the overflow rows.
	/// </summary>
	public Sprite[] spriteNums = new Sprite[20]; //used for sprite numbers for highscore
	/// <summary>
	/// Filled in Start at the same index as scoreNums, so sprtRender[i] belongs to scoreNums[i].
	/// </summary>
	SpriteRenderer[] sprtRender = new SpriteRenderer[30]; //used for sprite numbers for highscore

	/// <summary>
	/// Local latch, separate from charController.dead. It is set once the game over screen has been
	/// built, and after that the whole pause/death branch of Update does nothing.
	/// </summary>
	bool dead;
	/// <summary>
	/// Zero until death is first seen. After that it holds the realtimeSinceStartup moment, 0.2
	/// seconds later, at which the game over screen is built.
	/// </summary>
	float deadTimer;
	
	/// <summary>
	/// Time.timeScale, AudioListener.pause and the static paused flag outlive a scene load, so they
	/// are reset here first; otherwise a scene loaded while paused would start frozen.
	/// </summary>
	void Start () {
		Time.timeScale = 1f;
		AudioListener.pause = false;
		paused = false;
		// orthographicSize is half the view height, so size times aspect is half the width; for
		// example, size 5 and aspect 1.6 give 8.
		camW=cam.camera.orthographicSize*cam.camera.aspect;
		// Places this object 0.18 units in from that half-width on x, in its parent's space,
		// before camW is reduced below; y and z stay as set in the scene.
		transform.localPosition = new Vector3(camW-.18f, transform.localPosition.y, transform.localPosition.z);
		// Continuing the example with size 5 and aspect 1.6: camW becomes 8 - 0.3 = 7.7 and camH
		// becomes 5 - 0.9 = 4.1.
		camW-=xPos;
		camH=cam.camera.orthographicSize-yPos;
		pauseMenu.SetActive(false);
		gameOverMenu.SetActive(false);
		// A missing key yields 0. Both fields start equal, and oldHighScore stays fixed for the
		// run so the save at game over can tell whether this run beat the stored value.
		oldHighScore=PlayerPrefs.GetFloat("highScore", 0);
		highScore=oldHighScore;
		// i steps along with the foreach so each renderer lands at its scoreNums index. scoreNums
		// must hold at most 30 entries, the length of sprtRender.
		int i=0;
		foreach(GameObject scoreNum in scoreNums){
			sprtRender[i]=scoreNum.GetComponent<SpriteRenderer>();
			// Every slot except any object named "one" starts hidden, and Update only ever
			// activates slots. That is enough because no row's digit count drops: the live and
			// high rows are rebuilt only from values that rise, and the final row is built once.
			if(scoreNum.name!="one"){
				scoreNum.SetActive(false);
			}
			i++;
		}
		// A missing key defaults to 1, so sound is on unless 0 was stored.
		if(PlayerPrefs.GetInt("sound", 1)==0){
			sound=false;
			AudioListener.volume=0;
		}else{
			sound=true;
			AudioListener.volume=1;
		}
		// The renderer is cached once so the game over step can swap the star sprite without a
		// component lookup.
		starRender=star.GetComponent<SpriteRenderer>();
		star.SetActive(false);
	}

	/// <summary>
	/// Runs three stages every frame: either the pause/death branch or the normal-play branch, then
	/// the pause sync, then the volume sync. Update still fires at timeScale 0, so the later stages
	/// run while paused too.
	/// </summary>
	void Update () {
		// Either flag enters this branch. Inside, paused is tested first, so a frame that is both
		// paused and dead moves brownNums for the pause and does not advance the death timer.
		if(charController.dead||paused){ //displaying gameOver/pause screen
			// Skipped entirely once the game over screen is built, so none of the work below
			// repeats.
			if(!dead){
				// Raises the in-memory high score first, so the high score digits drawn below
				// already include the current run before anything is saved.
				if(charController.currentScore>highScore){ //saving highscore
					highScore = charController.currentScore;
				}
				// A pause only repositions brownNums here; the high score row below is still
				// rebuilt on each paused frame.
				if(paused){ //for pausing
					brownNums.transform.localPosition=new Vector3(0.22f, .084f, brownNums.transform.localPosition.z);
				}else if(charController.dead){ //for dying
					// A two-phase delay measured in real time, which Time.timeScale does not slow.
					// The first dead frame schedules a moment 0.2 s ahead, and later frames wait
					// for it. Example: death seen at 12.0 s stores 12.2, and the screen is built
					// on the first frame after that.
					if(deadTimer<=0){
						deadTimer=Time.realtimeSinceStartup+.2f;
					}else if(deadTimer<Time.realtimeSinceStartup){
						// Checked from highest down so a score gets only its best star: 300 or
						// more uses stars[2], at least 120 but under 300 uses stars[1], at least
						// 50 but under 120 uses stars[0], and below 50 the star stays hidden.
						if(charController.currentScore>=300){
							star.SetActive(true);
							starRender.sprite=stars[2];
						}else if(charController.currentScore>=120){
							star.SetActive(true);
							starRender.sprite=stars[1];
						}else if(charController.currentScore>=50){
							star.SetActive(true);
							starRender.sprite=stars[0];
						}
						// Moves brownNums to its game over spot; it becomes visible further down
						// in this same frame, once the menu is active.
						brownNums.transform.localPosition=new Vector3(0.49f, -0.24f, brownNums.transform.localPosition.z);
						// Latches, so from the next frame this block and the whole !dead branch
						// stop running.
						dead=true;
						// Compared with oldHighScore rather than highScore, because highScore was
						// already raised to this score at the top of the branch. Only a run that
						// beats the stored value writes to PlayerPrefs.
						if(charController.currentScore>oldHighScore){
							highScore = charController.currentScore;
							PlayerPrefs.SetFloat("highScore", highScore);
						}
						// Float scores of 10 billion or more would format to 11 or more digits,
						// more than the ten slots in a row, so they take the all-nines branch
						// instead.
						if(charController.currentScore<10000000000f){//displaying only if its less than 10 billion
							// F0 rounds to a whole number with no group separators; for example,
							// 1234.6 becomes "1235", and its length of 4 picks the branch below.
							finalScore = charController.currentScore.ToString("F0");
							// A one-digit score keeps slot 20 at its scene position. Longer scores
							// are centred with 0.14 spacing, so slot k sits at (k - (n - 1) / 2) *
							// 0.14; for example, 4 digits give -0.21, -0.07, 0.07 and 0.21.
							// Sprites come from spriteNums[digit + 10].
							if(finalScore.Length==1){
								scoreNums[20].SetActive(true);
								// Example: a final score of 7 gives "7", so slot 20 shows
								// spriteNums[17].
								sprtRender[20].sprite = spriteNums[int.Parse(finalScore[0].ToString())+10];
							}else if(finalScore.Length==2){
								scoreNums[20].SetActive(true);
								scoreNums[21].SetActive(true);
								scoreNums[20].transform.localPosition = new Vector3(-0.07f,0,0);
								scoreNums[21].transform.localPosition = new Vector3(0.07f,0,0);
								sprtRender[20].sprite = spriteNums[int.Parse(finalScore[0].ToString())+10];
								sprtRender[21].sprite = spriteNums[int.Parse(finalScore[1].ToString())+10];
							}else if(finalScore.Length==3){
								scoreNums[20].SetActive(true);
								scoreNums[21].SetActive(true);
								scoreNums[22].SetActive(true);
								scoreNums[20].transform.localPosition = new Vector3(-.14f,0,0);
								scoreNums[21].transform.localPosition = new Vector3(0,0,0);
								scoreNums[22].transform.localPosition = new Vector3(.14f,0,0);
								sprtRender[20].sprite = spriteNums[int.Parse(finalScore[0].ToString())+10];
								sprtRender[21].sprite = spriteNums[int.Parse(finalScore[1].ToString())+10];
								sprtRender[22].sprite = spriteNums[int.Parse(finalScore[2].ToString())+10];
							}else if(finalScore.Length==4){
								scoreNums[20].SetActive(true);
								scoreNums[21].SetActive(true);
								scoreNums[22].SetActive(true);
								scoreNums[23].SetActive(true);
								scoreNums[20].transform.localPosition = new Vector3(-.21f,0,0);
								scoreNums[21].transform.localPosition = new Vector3(-.07f,0,0);
								scoreNums[22].transform.localPosition = new Vector3(.07f,0,0);
								scoreNums[23].transform.localPosition = new Vector3(.21f,0,0);
								sprtRender[20].sprite = spriteNums[int.Parse(finalScore[0].ToString())+10];
								sprtRender[21].sprite = spriteNums[int.Parse(finalScore[1].ToString())+10];
								sprtRender[22].sprite = spriteNums[int.Parse(finalScore[2].ToString())+10];
								sprtRender[23].sprite = spriteNums[int.Parse(finalScore[3].ToString())+10];
							}else if(finalScore.Length==5){
								scoreNums[20].SetActive(true);
								scoreNums[21].SetActive(true);
								scoreNums[22].SetActive(true);
								scoreNums[23].SetActive(true);
								scoreNums[24].SetActive(true);
								scoreNums[20].transform.localPosition = new Vector3(-.28f,0,0);
								scoreNums[21].transform.localPosition = new Vector3(-.14f,0,0);
								scoreNums[22].transform.localPosition = new Vector3(0,0,0);
								scoreNums[23].transform.localPosition = new Vector3(.14f,0,0);
								scoreNums[24].transform.localPosition = new Vector3(.28f,0,0);
								sprtRender[20].sprite = spriteNums[int.Parse(finalScore[0].ToString())+10];
								sprtRender[21].sprite = spriteNums[int.Parse(finalScore[1].ToString())+10];
								sprtRender[22].sprite = spriteNums[int.Parse(finalScore[2].ToString())+10];
								sprtRender[23].sprite = spriteNums[int.Parse(finalScore[3].ToString())+10];
								sprtRender[24].sprite = spriteNums[int.Parse(finalScore[4].ToString())+10];
							}else if(finalScore.Length==6){
								scoreNums[20].SetActive(true);
								scoreNums[21].SetActive(true);
								scoreNums[22].SetActive(true);
								scoreNums[23].SetActive(true);
								scoreNums[24].SetActive(true);
								scoreNums[25].SetActive(true);
								scoreNums[20].transform.localPosition = new Vector3(-.35f,0,0);
								scoreNums[21].transform.localPosition = new Vector3(-.21f,0,0);
								scoreNums[22].transform.localPosition = new Vector3(-.07f,0,0);
								scoreNums[23].transform.localPosition = new Vector3(.07f,0,0);
								scoreNums[24].transform.localPosition = new Vector3(.21f,0,0);
								scoreNums[25].transform.localPosition = new Vector3(.35f,0,0);
								sprtRender[20].sprite = spriteNums[int.Parse(finalScore[0].ToString())+10];
								sprtRender[21].sprite = spriteNums[int.Parse(finalScore[1].ToString())+10];
								sprtRender[22].sprite = spriteNums[int.Parse(finalScore[2].ToString())+10];
								sprtRender[23].sprite = spriteNums[int.Parse(finalScore[3].ToString())+10];
								sprtRender[24].sprite = spriteNums[int.Parse(finalScore[4].ToString())+10];
								sprtRender[25].sprite = spriteNums[int.Parse(finalScore[5].ToString())+10];
							}else if(finalScore.Length==7){
								scoreNums[20].SetActive(true);
								scoreNums[21].SetActive(true);
								scoreNums[22].SetActive(true);
								scoreNums[23].SetActive(true);
								scoreNums[24].SetActive(true);
								scoreNums[25].SetActive(true);
								scoreNums[26].SetActive(true);
								scoreNums[20].transform.localPosition = new Vector3(-.42f,0,0);
								scoreNums[21].transform.localPosition = new Vector3(-.28f,0,0);
								scoreNums[22].transform.localPosition = new Vector3(-.14f,0,0);
								scoreNums[23].transform.localPosition = new Vector3(0,0,0);
								scoreNums[24].transform.localPosition = new Vector3(.14f,0,0);
								scoreNums[25].transform.localPosition = new Vector3(.28f,0,0);
								scoreNums[26].transform.localPosition = new Vector3(.42f,0,0);
								sprtRender[20].sprite = spriteNums[int.Parse(finalScore[0].ToString())+10];
								sprtRender[21].sprite = spriteNums[int.Parse(finalScore[1].ToString())+10];
								sprtRender[22].sprite = spriteNums[int.Parse(finalScore[2].ToString())+10];
								sprtRender[23].sprite = spriteNums[int.Parse(finalScore[3].ToString())+10];
								sprtRender[24].sprite = spriteNums[int.Parse(finalScore[4].ToString())+10];
								sprtRender[25].sprite = spriteNums[int.Parse(finalScore[5].ToString())+10];
								sprtRender[26].sprite = spriteNums[int.Parse(finalScore[6].ToString())+10];
							}else if(finalScore.Length==8){
								scoreNums[20].SetActive(true);
								scoreNums[21].SetActive(true);
								scoreNums[22].SetActive(true);
								scoreNums[23].SetActive(true);
								scoreNums[24].SetActive(true);
								scoreNums[25].SetActive(true);
								scoreNums[26].SetActive(true);
								scoreNums[27].SetActive(true);
								scoreNums[20].transform.localPosition = new Vector3(-.49f,0,0);
								scoreNums[21].transform.localPosition = new Vector3(-.35f,0,0);
								scoreNums[22].transform.localPosition = new Vector3(-.21f,0,0);
								scoreNums[23].transform.localPosition = new Vector3(-.07f,0,0);
								scoreNums[24].transform.localPosition = new Vector3(.07f,0,0);
								scoreNums[25].transform.localPosition = new Vector3(.21f,0,0);
								scoreNums[26].transform.localPosition = new Vector3(.35f,0,0);
								scoreNums[27].transform.localPosition = new Vector3(.49f,0,0);
								sprtRender[20].sprite = spriteNums[int.Parse(finalScore[0].ToString())+10];
								sprtRender[21].sprite = spriteNums[int.Parse(finalScore[1].ToString())+10];
								sprtRender[22].sprite = spriteNums[int.Parse(finalScore[2].ToString())+10];
								sprtRender[23].sprite = spriteNums[int.Parse(finalScore[3].ToString())+10];
								sprtRender[24].sprite = spriteNums[int.Parse(finalScore[4].ToString())+10];
								sprtRender[25].sprite = spriteNums[int.Parse(finalScore[5].ToString())+10];
								sprtRender[26].sprite = spriteNums[int.Parse(finalScore[6].ToString())+10];
								sprtRender[27].sprite = spriteNums[int.Parse(finalScore[7].ToString())+10];
							}else if(finalScore.Length==9){
								scoreNums[20].SetActive(true);
								scoreNums[21].SetActive(true);
								scoreNums[22].SetActive(true);
								scoreNums[23].SetActive(true);
								scoreNums[24].SetActive(true);
								scoreNums[25].SetActive(true);
								scoreNums[26].SetActive(true);
								scoreNums[27].SetActive(true);
								scoreNums[28].SetActive(true);
								scoreNums[20].transform.localPosition = new Vector3(-.56f,0,0);
								scoreNums[21].transform.localPosition = new Vector3(-.42f,0,0);
								scoreNums[22].transform.localPosition = new Vector3(-.28f,0,0);
								scoreNums[23].transform.localPosition = new Vector3(-.14f,0,0);
								scoreNums[24].transform.localPosition = new Vector3(0,0,0);
								scoreNums[25].transform.localPosition = new Vector3(.14f,0,0);
								scoreNums[26].transform.localPosition = new Vector3(.28f,0,0);
								scoreNums[27].transform.localPosition = new Vector3(.42f,0,0);
								scoreNums[28].transform.localPosition = new Vector3(.56f,0,0);
								sprtRender[20].sprite = spriteNums[int.Parse(finalScore[0].ToString())+10];
								sprtRender[21].sprite = spriteNums[int.Parse(finalScore[1].ToString())+10];
								sprtRender[22].sprite = spriteNums[int.Parse(finalScore[2].ToString())+10];
								sprtRender[23].sprite = spriteNums[int.Parse(finalScore[3].ToString())+10];
								sprtRender[24].sprite = spriteNums[int.Parse(finalScore[4].ToString())+10];
								sprtRender[25].sprite = spriteNums[int.Parse(finalScore[5].ToString())+10];
								sprtRender[26].sprite = spriteNums[int.Parse(finalScore[6].ToString())+10];
								sprtRender[27].sprite = spriteNums[int.Parse(finalScore[7].ToString())+10];
								sprtRender[28].sprite = spriteNums[int.Parse(finalScore[8].ToString())+10];
							}else if(finalScore.Length==10){
								scoreNums[20].SetActive(true);
								scoreNums[21].SetActive(true);
								scoreNums[22].SetActive(true);
								scoreNums[23].SetActive(true);
								scoreNums[24].SetActive(true);
								scoreNums[25].SetActive(true);
								scoreNums[26].SetActive(true);
								scoreNums[27].SetActive(true);
								scoreNums[28].SetActive(true);
								scoreNums[29].SetActive(true);
								scoreNums[20].transform.localPosition = new Vector3(-.63f,0,0);
								scoreNums[21].transform.localPosition = new Vector3(-.49f,0,0);
								scoreNums[22].transform.localPosition = new Vector3(-.35f,0,0);
								scoreNums[23].transform.localPosition = new Vector3(-.21f,0,0);
								scoreNums[24].transform.localPosition = new Vector3(-.07f,0,0);
								scoreNums[25].transform.localPosition = new Vector3(.07f,0,0);
								scoreNums[26].transform.localPosition = new Vector3(.21f,0,0);
								scoreNums[27].transform.localPosition = new Vector3(.35f,0,0);
								scoreNums[28].transform.localPosition = new Vector3(.49f,0,0);
								scoreNums[29].transform.localPosition = new Vector3(.63f,0,0);
								sprtRender[20].sprite = spriteNums[int.Parse(finalScore[0].ToString())+10];
								sprtRender[21].sprite = spriteNums[int.Parse(finalScore[1].ToString())+10];
								sprtRender[22].sprite = spriteNums[int.Parse(finalScore[2].ToString())+10];
								sprtRender[23].sprite = spriteNums[int.Parse(finalScore[3].ToString())+10];
								sprtRender[24].sprite = spriteNums[int.Parse(finalScore[4].ToString())+10];
								sprtRender[25].sprite = spriteNums[int.Parse(finalScore[5].ToString())+10];
								sprtRender[26].sprite = spriteNums[int.Parse(finalScore[6].ToString())+10];
								sprtRender[27].sprite = spriteNums[int.Parse(finalScore[7].ToString())+10];
								sprtRender[28].sprite = spriteNums[int.Parse(finalScore[8].ToString())+10];
								sprtRender[29].sprite = spriteNums[int.Parse(finalScore[9].ToString())+10];
							}

						}else{
							// Overflow fills all ten final-score slots with spriteNums[19], the
							// entry that digit 9 maps to in this row.
							scoreNums[20].SetActive(true);
							scoreNums[21].SetActive(true);
							scoreNums[22].SetActive(true);
							scoreNums[23].SetActive(true);
							scoreNums[24].SetActive(true);
							scoreNums[25].SetActive(true);
							scoreNums[26].SetActive(true);
							scoreNums[27].SetActive(true);
							scoreNums[28].SetActive(true);
							scoreNums[29].SetActive(true);
							scoreNums[20].transform.localPosition = new Vector3(-.63f,0,0);
							scoreNums[21].transform.localPosition = new Vector3(-.49f,0,0);
							scoreNums[22].transform.localPosition = new Vector3(-.35f,0,0);
							scoreNums[23].transform.localPosition = new Vector3(-.21f,0,0);
							scoreNums[24].transform.localPosition = new Vector3(-.07f,0,0);
							scoreNums[25].transform.localPosition = new Vector3(.07f,0,0);
							scoreNums[26].transform.localPosition = new Vector3(.21f,0,0);
							scoreNums[27].transform.localPosition = new Vector3(.35f,0,0);
							scoreNums[28].transform.localPosition = new Vector3(.49f,0,0);
							scoreNums[29].transform.localPosition = new Vector3(.63f,0,0);
							sprtRender[20].sprite = spriteNums[19];
							sprtRender[21].sprite = spriteNums[19];
							sprtRender[22].sprite = spriteNums[19];
							sprtRender[23].sprite = spriteNums[19];
							sprtRender[24].sprite = spriteNums[19];
							sprtRender[25].sprite = spriteNums[19];
							sprtRender[26].sprite = spriteNums[19];
							sprtRender[27].sprite = spriteNums[19];
							sprtRender[28].sprite = spriteNums[19];
							sprtRender[29].sprite = spriteNums[19];
						}
						// Shown only after the star and the final digits are set, so the menu
						// appears with its contents in place on the same frame.
						gameOverMenu.SetActive(true);
					}
				}
				if(charController.currentScore>highScore){ //saving highscore
					highScore = charController.currentScore;
					PlayerPrefs.SetFloat("highScore", highScore);
				}
				// The high score row uses slots 10-19 with the same centring and spriteNums[digit
				// + 10] lookup as the final row. It is rebuilt on every frame this branch runs
				// before the latch, not only when the value changes.
				if(highScore<10000000000f){//displaying only if its less than 10 billion
					finalScore = highScore.ToString("F0");
					if(finalScore.Length==1){
						scoreNums[10].SetActive(true);
						// Example: a high score of 7 shows spriteNums[17] in slot 10, at its scene
						// position.
						sprtRender[10].sprite = spriteNums[int.Parse(finalScore[0].ToString())+10];
					}else if(finalScore.Length==2){
						scoreNums[10].SetActive(true);
						scoreNums[11].SetActive(true);
						scoreNums[10].transform.localPosition = new Vector3(-0.07f,0,0);
						scoreNums[11].transform.localPosition = new Vector3(0.07f,0,0);
						sprtRender[10].sprite = spriteNums[int.Parse(finalScore[0].ToString())+10];
						sprtRender[11].sprite = spriteNums[int.Parse(finalScore[1].ToString())+10];
					}else if(finalScore.Length==3){
						scoreNums[10].SetActive(true);
						scoreNums[11].SetActive(true);
						scoreNums[12].SetActive(true);
						scoreNums[10].transform.localPosition = new Vector3(-.14f,0,0);
						scoreNums[11].transform.localPosition = new Vector3(0,0,0);
						scoreNums[12].transform.localPosition = new Vector3(.14f,0,0);
						sprtRender[10].sprite = spriteNums[int.Parse(finalScore[0].ToString())+10];
						sprtRender[11].sprite = spriteNums[int.Parse(finalScore[1].ToString())+10];
						sprtRender[12].sprite = spriteNums[int.Parse(finalScore[2].ToString())+10];
					}else if(finalScore.Length==4){
						scoreNums[10].SetActive(true);
						scoreNums[11].SetActive(true);
						scoreNums[12].SetActive(true);
						scoreNums[13].SetActive(true);
						scoreNums[10].transform.localPosition = new Vector3(-.21f,0,0);
						scoreNums[11].transform.localPosition = new Vector3(-.07f,0,0);
						scoreNums[12].transform.localPosition = new Vector3(.07f,0,0);
						scoreNums[13].transform.localPosition = new Vector3(.21f,0,0);
						sprtRender[10].sprite = spriteNums[int.Parse(finalScore[0].ToString())+10];
						sprtRender[11].sprite = spriteNums[int.Parse(finalScore[1].ToString())+10];
						sprtRender[12].sprite = spriteNums[int.Parse(finalScore[2].ToString())+10];
						sprtRender[13].sprite = spriteNums[int.Parse(finalScore[3].ToString())+10];
					}else if(finalScore.Length==5){
						scoreNums[10].SetActive(true);
						scoreNums[11].SetActive(true);
						scoreNums[12].SetActive(true);
						scoreNums[13].SetActive(true);
						scoreNums[14].SetActive(true);
						scoreNums[10].transform.localPosition = new Vector3(-.28f,0,0);
						scoreNums[11].transform.localPosition = new Vector3(-.14f,0,0);
						scoreNums[12].transform.localPosition = new Vector3(0,0,0);
						scoreNums[13].transform.localPosition = new Vector3(.14f,0,0);
						scoreNums[14].transform.localPosition = new Vector3(.28f,0,0);
						sprtRender[10].sprite = spriteNums[int.Parse(finalScore[0].ToString())+10];
						sprtRender[11].sprite = spriteNums[int.Parse(finalScore[1].ToString())+10];
						sprtRender[12].sprite = spriteNums[int.Parse(finalScore[2].ToString())+10];
						sprtRender[13].sprite = spriteNums[int.Parse(finalScore[3].ToString())+10];
						sprtRender[14].sprite = spriteNums[int.Parse(finalScore[4].ToString())+10];
					}else if(finalScore.Length==6){
						scoreNums[10].SetActive(true);
						scoreNums[11].SetActive(true);
						scoreNums[12].SetActive(true);
						scoreNums[13].SetActive(true);
						scoreNums[14].SetActive(true);
						scoreNums[15].SetActive(true);
						scoreNums[10].transform.localPosition = new Vector3(-.35f,0,0);
						scoreNums[11].transform.localPosition = new Vector3(-.21f,0,0);
						scoreNums[12].transform.localPosition = new Vector3(-.07f,0,0);
						scoreNums[13].transform.localPosition = new Vector3(.07f,0,0);
						scoreNums[14].transform.localPosition = new Vector3(.21f,0,0);
						scoreNums[15].transform.localPosition = new Vector3(.35f,0,0);
						sprtRender[10].sprite = spriteNums[int.Parse(finalScore[0].ToString())+10];
						sprtRender[11].sprite = spriteNums[int.Parse(finalScore[1].ToString())+10];
						sprtRender[12].sprite = spriteNums[int.Parse(finalScore[2].ToString())+10];
						sprtRender[13].sprite = spriteNums[int.Parse(finalScore[3].ToString())+10];
						sprtRender[14].sprite = spriteNums[int.Parse(finalScore[4].ToString())+10];
						sprtRender[15].sprite = spriteNums[int.Parse(finalScore[5].ToString())+10];
					}else if(finalScore.Length==7){
						scoreNums[10].SetActive(true);
						scoreNums[11].SetActive(true);
						scoreNums[12].SetActive(true);
						scoreNums[13].SetActive(true);
						scoreNums[14].SetActive(true);
						scoreNums[15].SetActive(true);
						scoreNums[16].SetActive(true);
						scoreNums[10].transform.localPosition = new Vector3(-.42f,0,0);
						scoreNums[11].transform.localPosition = new Vector3(-.28f,0,0);
						scoreNums[12].transform.localPosition = new Vector3(-.14f,0,0);
						scoreNums[13].transform.localPosition = new Vector3(0,0,0);
						scoreNums[14].transform.localPosition = new Vector3(.14f,0,0);
						scoreNums[15].transform.localPosition = new Vector3(.28f,0,0);
						scoreNums[16].transform.localPosition = new Vector3(.42f,0,0);
						sprtRender[10].sprite = spriteNums[int.Parse(finalScore[0].ToString())+10];
						sprtRender[11].sprite = spriteNums[int.Parse(finalScore[1].ToString())+10];
						sprtRender[12].sprite = spriteNums[int.Parse(finalScore[2].ToString())+10];
						sprtRender[13].sprite = spriteNums[int.Parse(finalScore[3].ToString())+10];
						sprtRender[14].sprite = spriteNums[int.Parse(finalScore[4].ToString())+10];
						sprtRender[15].sprite = spriteNums[int.Parse(finalScore[5].ToString())+10];
						sprtRender[16].sprite = spriteNums[int.Parse(finalScore[6].ToString())+10];
					}else if(finalScore.Length==8){
						scoreNums[10].SetActive(true);
						scoreNums[11].SetActive(true);
						scoreNums[12].SetActive(true);
						scoreNums[13].SetActive(true);
						scoreNums[14].SetActive(true);
						scoreNums[15].SetActive(true);
						scoreNums[16].SetActive(true);
						scoreNums[17].SetActive(true);
						scoreNums[10].transform.localPosition = new Vector3(-.49f,0,0);
						scoreNums[11].transform.localPosition = new Vector3(-.35f,0,0);
						scoreNums[12].transform.localPosition = new Vector3(-.21f,0,0);
						scoreNums[13].transform.localPosition = new Vector3(-.07f,0,0);
						scoreNums[14].transform.localPosition = new Vector3(.07f,0,0);
						scoreNums[15].transform.localPosition = new Vector3(.21f,0,0);
						scoreNums[16].transform.localPosition = new Vector3(.35f,0,0);
						scoreNums[17].transform.localPosition = new Vector3(.49f,0,0);
						sprtRender[10].sprite = spriteNums[int.Parse(finalScore[0].ToString())+10];
						sprtRender[11].sprite = spriteNums[int.Parse(finalScore[1].ToString())+10];
						sprtRender[12].sprite = spriteNums[int.Parse(finalScore[2].ToString())+10];
						sprtRender[13].sprite = spriteNums[int.Parse(finalScore[3].ToString())+10];
						sprtRender[14].sprite = spriteNums[int.Parse(finalScore[4].ToString())+10];
						sprtRender[15].sprite = spriteNums[int.Parse(finalScore[5].ToString())+10];
						sprtRender[16].sprite = spriteNums[int.Parse(finalScore[6].ToString())+10];
						sprtRender[17].sprite = spriteNums[int.Parse(finalScore[7].ToString())+10];
					}else if(finalScore.Length==9){
						scoreNums[10].SetActive(true);
						scoreNums[11].SetActive(true);
						scoreNums[12].SetActive(true);
						scoreNums[13].SetActive(true);
						scoreNums[14].SetActive(true);
						scoreNums[15].SetActive(true);
						scoreNums[16].SetActive(true);
						scoreNums[17].SetActive(true);
						scoreNums[18].SetActive(true);
						scoreNums[10].transform.localPosition = new Vector3(-.56f,0,0);
						scoreNums[11].transform.localPosition = new Vector3(-.42f,0,0);
						scoreNums[12].transform.localPosition = new Vector3(-.28f,0,0);
						scoreNums[13].transform.localPosition = new Vector3(-.14f,0,0);
						scoreNums[14].transform.localPosition = new Vector3(0,0,0);
						scoreNums[15].transform.localPosition = new Vector3(.14f,0,0);
						scoreNums[16].transform.localPosition = new Vector3(.28f,0,0);
						scoreNums[17].transform.localPosition = new Vector3(.42f,0,0);
						scoreNums[18].transform.localPosition = new Vector3(.56f,0,0);
						sprtRender[10].sprite = spriteNums[int.Parse(finalScore[0].ToString())+10];
						sprtRender[11].sprite = spriteNums[int.Parse(finalScore[1].ToString())+10];
						sprtRender[12].sprite = spriteNums[int.Parse(finalScore[2].ToString())+10];
						sprtRender[13].sprite = spriteNums[int.Parse(finalScore[3].ToString())+10];
						sprtRender[14].sprite = spriteNums[int.Parse(finalScore[4].ToString())+10];
						sprtRender[15].sprite = spriteNums[int.Parse(finalScore[5].ToString())+10];
						sprtRender[16].sprite = spriteNums[int.Parse(finalScore[6].ToString())+10];
						sprtRender[17].sprite = spriteNums[int.Parse(finalScore[7].ToString())+10];
						sprtRender[18].sprite = spriteNums[int.Parse(finalScore[8].ToString())+10];
					}else if(finalScore.Length==10){
						scoreNums[10].SetActive(true);
						scoreNums[11].SetActive(true);
						scoreNums[12].SetActive(true);
						scoreNums[13].SetActive(true);
						scoreNums[14].SetActive(true);
						scoreNums[15].SetActive(true);
						scoreNums[16].SetActive(true);
						scoreNums[17].SetActive(true);
						scoreNums[18].SetActive(true);
						scoreNums[19].SetActive(true);
						scoreNums[10].transform.localPosition = new Vector3(-.63f,0,0);
						scoreNums[11].transform.localPosition = new Vector3(-.49f,0,0);
						scoreNums[12].transform.localPosition = new Vector3(-.35f,0,0);
						scoreNums[13].transform.localPosition = new Vector3(-.21f,0,0);
						scoreNums[14].transform.localPosition = new Vector3(-.07f,0,0);
						scoreNums[15].transform.localPosition = new Vector3(.07f,0,0);
						scoreNums[16].transform.localPosition = new Vector3(.21f,0,0);
						scoreNums[17].transform.localPosition = new Vector3(.35f,0,0);
						scoreNums[18].transform.localPosition = new Vector3(.49f,0,0);
						scoreNums[19].transform.localPosition = new Vector3(.63f,0,0);
						sprtRender[10].sprite = spriteNums[int.Parse(finalScore[0].ToString())+10];
						sprtRender[11].sprite = spriteNums[int.Parse(finalScore[1].ToString())+10];
						sprtRender[12].sprite = spriteNums[int.Parse(finalScore[2].ToString())+10];
						sprtRender[13].sprite = spriteNums[int.Parse(finalScore[3].ToString())+10];
						sprtRender[14].sprite = spriteNums[int.Parse(finalScore[4].ToString())+10];
						sprtRender[15].sprite = spriteNums[int.Parse(finalScore[5].ToString())+10];
						sprtRender[16].sprite = spriteNums[int.Parse(finalScore[6].ToString())+10];
						sprtRender[17].sprite = spriteNums[int.Parse(finalScore[7].ToString())+10];
						sprtRender[18].sprite = spriteNums[int.Parse(finalScore[8].ToString())+10];
						sprtRender[19].sprite = spriteNums[int.Parse(finalScore[9].ToString())+10];
					}

				}else{
					// Same all-nines overflow as the final row, using spriteNums[19].
					scoreNums[10].SetActive(true);
					scoreNums[11].SetActive(true);
					scoreNums[12].SetActive(true);
					scoreNums[13].SetActive(true);
					scoreNums[14].SetActive(true);
					scoreNums[15].SetActive(true);
					scoreNums[16].SetActive(true);
					scoreNums[17].SetActive(true);
					scoreNums[18].SetActive(true);
					scoreNums[19].SetActive(true);
					scoreNums[10].transform.localPosition = new Vector3(-.63f,0,0);
					scoreNums[11].transform.localPosition = new Vector3(-.49f,0,0);
					scoreNums[12].transform.localPosition = new Vector3(-.35f,0,0);
					scoreNums[13].transform.localPosition = new Vector3(-.21f,0,0);
					scoreNums[14].transform.localPosition = new Vector3(-.07f,0,0);
					scoreNums[15].transform.localPosition = new Vector3(.07f,0,0);
					scoreNums[16].transform.localPosition = new Vector3(.21f,0,0);
					scoreNums[17].transform.localPosition = new Vector3(.35f,0,0);
					scoreNums[18].transform.localPosition = new Vector3(.49f,0,0);
					scoreNums[19].transform.localPosition = new Vector3(.63f,0,0);
					sprtRender[10].sprite = spriteNums[19];
					sprtRender[11].sprite = spriteNums[19];
					sprtRender[12].sprite = spriteNums[19];
					sprtRender[13].sprite = spriteNums[19];
					sprtRender[14].sprite = spriteNums[19];
					sprtRender[15].sprite = spriteNums[19];
					sprtRender[16].sprite = spriteNums[19];
					sprtRender[17].sprite = spriteNums[19];
					sprtRender[18].sprite = spriteNums[19];
					sprtRender[19].sprite = spriteNums[19];
				}
				// After death, brownNums waits until the game over menu is active. Because this
				// runs after that step, it is shown on the same frame the delay expires. When
				// paused, it is shown at once.
				if(charController.dead){
					if(gameOverMenu.activeSelf){
						brownNums.SetActive(true);
					}
				}else{
					brownNums.SetActive(true);
				}
			}
		}else{ //displaying normal screen
			if(!charController.dead){ //updating position of camera and score UI
				// The camera keeps its own z. Example: with camW 7.7 and camH 4.1, a character at
				// (10, 2) puts the camera at (17.7, 6.1).
				cam.transform.position=new Vector3(character.position.x+camW, character.position.y+camH, cam.transform.position.z);
				// Writes only when x differs, so frames without horizontal movement skip the
				// transform change. Pit's local x takes the character's world x, and the two line
				// up in world space only when pit's parent sits at the origin without scaling.
				if(pit.localPosition.x!=character.position.x){
					pit.localPosition=new Vector3(character.position.x,pit.localPosition.y,pit.localPosition.z); //faster response time
				}
			}
			// Hidden so the high score display does not stay on screen once play resumes after a
			// pause.
			if(brownNums.activeSelf){
				brownNums.SetActive(false);
			}
			// Rebuilds the live row only when charController's score has passed the cached one, so
			// frames without a score change cost one comparison.
			if(currentScore<charController.currentScore&&!charController.dead&&!paused){
				currentScore = charController.currentScore;
				// The live row uses slots 0-9 and spriteNums[digit] with no offset, which is the
				// first ten entries. Centring matches the other rows; for example, 3 digits sit at
				// -0.14, 0 and 0.14.
				if(currentScore<10000000000f){//displaying only if its less than 10 billion
					finalScore = currentScore.ToString("F0");
					if(finalScore.Length==1){
						scoreNums[0].SetActive(true);
						// A one-digit score keeps slot 0 where the scene placed it; for example, a
						// score of 7 shows spriteNums[7].
						sprtRender[0].sprite = spriteNums[int.Parse(finalScore[0].ToString())];
					}else if(finalScore.Length==2){
						scoreNums[0].SetActive(true);
						scoreNums[1].SetActive(true);
						scoreNums[0].transform.localPosition = new Vector3(-0.07f,0,0);
						scoreNums[1].transform.localPosition = new Vector3(0.07f,0,0);
						sprtRender[0].sprite = spriteNums[int.Parse(finalScore[0].ToString())];
						sprtRender[1].sprite = spriteNums[int.Parse(finalScore[1].ToString())];
					}else if(finalScore.Length==3){
						scoreNums[0].SetActive(true);
						scoreNums[1].SetActive(true);
						scoreNums[2].SetActive(true);
						scoreNums[0].transform.localPosition = new Vector3(-.14f,0,0);
						scoreNums[1].transform.localPosition = new Vector3(0,0,0);
						scoreNums[2].transform.localPosition = new Vector3(.14f,0,0);
						sprtRender[0].sprite = spriteNums[int.Parse(finalScore[0].ToString())];
						sprtRender[1].sprite = spriteNums[int.Parse(finalScore[1].ToString())];
						sprtRender[2].sprite = spriteNums[int.Parse(finalScore[2].ToString())];
					}else if(finalScore.Length==4){
						scoreNums[0].SetActive(true);
						scoreNums[1].SetActive(true);
						scoreNums[2].SetActive(true);
						scoreNums[3].SetActive(true);
						scoreNums[0].transform.localPosition = new Vector3(-.21f,0,0);
						scoreNums[1].transform.localPosition = new Vector3(-.07f,0,0);
						scoreNums[2].transform.localPosition = new Vector3(.07f,0,0);
						scoreNums[3].transform.localPosition = new Vector3(.21f,0,0);
						sprtRender[0].sprite = spriteNums[int.Parse(finalScore[0].ToString())];
						sprtRender[1].sprite = spriteNums[int.Parse(finalScore[1].ToString())];
						sprtRender[2].sprite = spriteNums[int.Parse(finalScore[2].ToString())];
						sprtRender[3].sprite = spriteNums[int.Parse(finalScore[3].ToString())];
					}else if(finalScore.Length==5){
						scoreNums[0].SetActive(true);
						scoreNums[1].SetActive(true);
						scoreNums[2].SetActive(true);
						scoreNums[3].SetActive(true);
						scoreNums[4].SetActive(true);
						scoreNums[0].transform.localPosition = new Vector3(-.28f,0,0);
						scoreNums[1].transform.localPosition = new Vector3(-.14f,0,0);
						scoreNums[2].transform.localPosition = new Vector3(0,0,0);
						scoreNums[3].transform.localPosition = new Vector3(.14f,0,0);
						scoreNums[4].transform.localPosition = new Vector3(.28f,0,0);
						sprtRender[0].sprite = spriteNums[int.Parse(finalScore[0].ToString())];
						sprtRender[1].sprite = spriteNums[int.Parse(finalScore[1].ToString())];
						sprtRender[2].sprite = spriteNums[int.Parse(finalScore[2].ToString())];
						sprtRender[3].sprite = spriteNums[int.Parse(finalScore[3].ToString())];
						sprtRender[4].sprite = spriteNums[int.Parse(finalScore[4].ToString())];
					}else if(finalScore.Length==6){
						scoreNums[0].SetActive(true);
						scoreNums[1].SetActive(true);
						scoreNums[2].SetActive(true);
						scoreNums[3].SetActive(true);
						scoreNums[4].SetActive(true);
						scoreNums[5].SetActive(true);
						scoreNums[0].transform.localPosition = new Vector3(-.35f,0,0);
						scoreNums[1].transform.localPosition = new Vector3(-.21f,0,0);
						scoreNums[2].transform.localPosition = new Vector3(-.07f,0,0);
						scoreNums[3].transform.localPosition = new Vector3(.07f,0,0);
						scoreNums[4].transform.localPosition = new Vector3(.21f,0,0);
						scoreNums[5].transform.localPosition = new Vector3(.35f,0,0);
						sprtRender[0].sprite = spriteNums[int.Parse(finalScore[0].ToString())];
						sprtRender[1].sprite = spriteNums[int.Parse(finalScore[1].ToString())];
						sprtRender[2].sprite = spriteNums[int.Parse(finalScore[2].ToString())];
						sprtRender[3].sprite = spriteNums[int.Parse(finalScore[3].ToString())];
						sprtRender[4].sprite = spriteNums[int.Parse(finalScore[4].ToString())];
						sprtRender[5].sprite = spriteNums[int.Parse(finalScore[5].ToString())];
					}else if(finalScore.Length==7){
						scoreNums[0].SetActive(true);
						scoreNums[1].SetActive(true);
						scoreNums[2].SetActive(true);
						scoreNums[3].SetActive(true);
						scoreNums[4].SetActive(true);
						scoreNums[5].SetActive(true);
						scoreNums[6].SetActive(true);
						scoreNums[0].transform.localPosition = new Vector3(-.42f,0,0);
						scoreNums[1].transform.localPosition = new Vector3(-.28f,0,0);
						scoreNums[2].transform.localPosition = new Vector3(-.14f,0,0);
						scoreNums[3].transform.localPosition = new Vector3(0,0,0);
						scoreNums[4].transform.localPosition = new Vector3(.14f,0,0);
						scoreNums[5].transform.localPosition = new Vector3(.28f,0,0);
						scoreNums[6].transform.localPosition = new Vector3(.42f,0,0);
						sprtRender[0].sprite = spriteNums[int.Parse(finalScore[0].ToString())];
						sprtRender[1].sprite = spriteNums[int.Parse(finalScore[1].ToString())];
						sprtRender[2].sprite = spriteNums[int.Parse(finalScore[2].ToString())];
						sprtRender[3].sprite = spriteNums[int.Parse(finalScore[3].ToString())];
						sprtRender[4].sprite = spriteNums[int.Parse(finalScore[4].ToString())];
						sprtRender[5].sprite = spriteNums[int.Parse(finalScore[5].ToString())];
						sprtRender[6].sprite = spriteNums[int.Parse(finalScore[6].ToString())];
					}else if(finalScore.Length==8){
						scoreNums[0].SetActive(true);
						scoreNums[1].SetActive(true);
						scoreNums[2].SetActive(true);
						scoreNums[3].SetActive(true);
						scoreNums[4].SetActive(true);
						scoreNums[5].SetActive(true);
						scoreNums[6].SetActive(true);
						scoreNums[7].SetActive(true);
						scoreNums[0].transform.localPosition = new Vector3(-.49f,0,0);
						scoreNums[1].transform.localPosition = new Vector3(-.35f,0,0);
						scoreNums[2].transform.localPosition = new Vector3(-.21f,0,0);
						scoreNums[3].transform.localPosition = new Vector3(-.07f,0,0);
						scoreNums[4].transform.localPosition = new Vector3(.07f,0,0);
						scoreNums[5].transform.localPosition = new Vector3(.21f,0,0);
						scoreNums[6].transform.localPosition = new Vector3(.35f,0,0);
						scoreNums[7].transform.localPosition = new Vector3(.49f,0,0);
						sprtRender[0].sprite = spriteNums[int.Parse(finalScore[0].ToString())];
						sprtRender[1].sprite = spriteNums[int.Parse(finalScore[1].ToString())];
						sprtRender[2].sprite = spriteNums[int.Parse(finalScore[2].ToString())];
						sprtRender[3].sprite = spriteNums[int.Parse(finalScore[3].ToString())];
						sprtRender[4].sprite = spriteNums[int.Parse(finalScore[4].ToString())];
						sprtRender[5].sprite = spriteNums[int.Parse(finalScore[5].ToString())];
						sprtRender[6].sprite = spriteNums[int.Parse(finalScore[6].ToString())];
						sprtRender[7].sprite = spriteNums[int.Parse(finalScore[7].ToString())];
					}else if(finalScore.Length==9){
						scoreNums[0].SetActive(true);
						scoreNums[1].SetActive(true);
						scoreNums[2].SetActive(true);
						scoreNums[3].SetActive(true);
						scoreNums[4].SetActive(true);
						scoreNums[5].SetActive(true);
						scoreNums[6].SetActive(true);
						scoreNums[7].SetActive(true);
						scoreNums[8].SetActive(true);
						scoreNums[0].transform.localPosition = new Vector3(-.56f,0,0);
						scoreNums[1].transform.localPosition = new Vector3(-.42f,0,0);
						scoreNums[2].transform.localPosition = new Vector3(-.28f,0,0);
						scoreNums[3].transform.localPosition = new Vector3(-.14f,0,0);
						scoreNums[4].transform.localPosition = new Vector3(0,0,0);
						scoreNums[5].transform.localPosition = new Vector3(.14f,0,0);
						scoreNums[6].transform.localPosition = new Vector3(.28f,0,0);
						scoreNums[7].transform.localPosition = new Vector3(.42f,0,0);
						scoreNums[8].transform.localPosition = new Vector3(.56f,0,0);
						sprtRender[0].sprite = spriteNums[int.Parse(finalScore[0].ToString())];
						sprtRender[1].sprite = spriteNums[int.Parse(finalScore[1].ToString())];
						sprtRender[2].sprite = spriteNums[int.Parse(finalScore[2].ToString())];
						sprtRender[3].sprite = spriteNums[int.Parse(finalScore[3].ToString())];
						sprtRender[4].sprite = spriteNums[int.Parse(finalScore[4].ToString())];
						sprtRender[5].sprite = spriteNums[int.Parse(finalScore[5].ToString())];
						sprtRender[6].sprite = spriteNums[int.Parse(finalScore[6].ToString())];
						sprtRender[7].sprite = spriteNums[int.Parse(finalScore[7].ToString())];
						sprtRender[8].sprite = spriteNums[int.Parse(finalScore[8].ToString())];
					}else if(finalScore.Length==10){
						scoreNums[0].SetActive(true);
						scoreNums[1].SetActive(true);
						scoreNums[2].SetActive(true);
						scoreNums[3].SetActive(true);
						scoreNums[4].SetActive(true);
						scoreNums[5].SetActive(true);
						scoreNums[6].SetActive(true);
						scoreNums[7].SetActive(true);
						scoreNums[8].SetActive(true);
						scoreNums[9].SetActive(true);
						scoreNums[0].transform.localPosition = new Vector3(-.63f,0,0);
						scoreNums[1].transform.localPosition = new Vector3(-.49f,0,0);
						scoreNums[2].transform.localPosition = new Vector3(-.35f,0,0);
						scoreNums[3].transform.localPosition = new Vector3(-.21f,0,0);
						scoreNums[4].transform.localPosition = new Vector3(-.07f,0,0);
						scoreNums[5].transform.localPosition = new Vector3(.07f,0,0);
						scoreNums[6].transform.localPosition = new Vector3(.21f,0,0);
						scoreNums[7].transform.localPosition = new Vector3(.35f,0,0);
						scoreNums[8].transform.localPosition = new Vector3(.49f,0,0);
						scoreNums[9].transform.localPosition = new Vector3(.63f,0,0);
						sprtRender[0].sprite = spriteNums[int.Parse(finalScore[0].ToString())];
						sprtRender[1].sprite = spriteNums[int.Parse(finalScore[1].ToString())];
						sprtRender[2].sprite = spriteNums[int.Parse(finalScore[2].ToString())];
						sprtRender[3].sprite = spriteNums[int.Parse(finalScore[3].ToString())];
						sprtRender[4].sprite = spriteNums[int.Parse(finalScore[4].ToString())];
						sprtRender[5].sprite = spriteNums[int.Parse(finalScore[5].ToString())];
						sprtRender[6].sprite = spriteNums[int.Parse(finalScore[6].ToString())];
						sprtRender[7].sprite = spriteNums[int.Parse(finalScore[7].ToString())];
						sprtRender[8].sprite = spriteNums[int.Parse(finalScore[8].ToString())];
						sprtRender[9].sprite = spriteNums[int.Parse(finalScore[9].ToString())];
					}
				}else{
					// Overflow fills slots 0-9 with spriteNums[9], the digit 9 of this sprite set.
					scoreNums[0].SetActive(true);
					scoreNums[1].SetActive(true);
					scoreNums[2].SetActive(true);
					scoreNums[3].SetActive(true);
					scoreNums[4].SetActive(true);
					scoreNums[5].SetActive(true);
					scoreNums[6].SetActive(true);
					scoreNums[7].SetActive(true);
					scoreNums[8].SetActive(true);
					scoreNums[9].SetActive(true);
					scoreNums[0].transform.localPosition = new Vector3(-.63f,0,0);
					scoreNums[1].transform.localPosition = new Vector3(-.49f,0,0);
					scoreNums[2].transform.localPosition = new Vector3(-.35f,0,0);
					scoreNums[3].transform.localPosition = new Vector3(-.21f,0,0);
					scoreNums[4].transform.localPosition = new Vector3(-.07f,0,0);
					scoreNums[5].transform.localPosition = new Vector3(.07f,0,0);
					scoreNums[6].transform.localPosition = new Vector3(.21f,0,0);
					scoreNums[7].transform.localPosition = new Vector3(.35f,0,0);
					scoreNums[8].transform.localPosition = new Vector3(.49f,0,0);
					scoreNums[9].transform.localPosition = new Vector3(.63f,0,0);
					sprtRender[0].sprite = spriteNums[9];
					sprtRender[1].sprite = spriteNums[9];
					sprtRender[2].sprite = spriteNums[9];
					sprtRender[3].sprite = spriteNums[9];
					sprtRender[4].sprite = spriteNums[9];
					sprtRender[5].sprite = spriteNums[9];
					sprtRender[6].sprite = spriteNums[9];
					sprtRender[7].sprite = spriteNums[9];
					sprtRender[8].sprite = spriteNums[9];
					sprtRender[9].sprite = spriteNums[9];
				}
			}
		}
		// Syncs global time, audio and the pause menu with the static flag. The checks mean the
		// writes happen only on a frame where the state differs from the flag.
		if(!paused){
			if(Time.timeScale!=1||AudioListener.pause||pauseMenu.activeSelf){
				pauseMenu.SetActive(false);
				Time.timeScale = 1;
				AudioListener.pause = false;
			}
		}else{
			
			// Pausing stops scaled time and audio. Because Update keeps running at timeScale 0,
			// the branch above can undo this as soon as paused is cleared.
			if(Time.timeScale!=0||!AudioListener.pause||!pauseMenu.activeSelf){ //small performance boost

				Time.timeScale = 0;
				AudioListener.pause = true;
				pauseMenu.SetActive(true);
			}
		}
		
		// Applies the static sound flag each frame, writing only when the volume differs from it.
		if(sound){
			if(AudioListener.volume!=1){
				AudioListener.volume=1;
			}
		}else{
			if(AudioListener.volume!=0){
				AudioListener.volume=0;
			}
		}

	} 

	/// <summary>
	/// Unity calls this when the pointer is pressed over this object's collider. It only sets
	/// paused; the time, audio and menu changes follow in Update. It is ignored after death or
	/// while already paused, so this method never unpauses.
	/// </summary>
	void OnMouseDown(){
		if(!charController.dead && !paused){
			paused = true;
		}

	}

}
