/*
 * Runs one level's HUD and flow from the briefing to the result screen. StartLevel, called from
 * Start, shows the briefing and activates the current level's objects, and Start then resets the
 * shared GlobalScripts flags and sets the time scale to 1. The game stays in GameReady until
 * Escape or the Logo_time countdown calls GamePlay, which switches to GamePlaying and reveals the
 * HUD and the main camera. Each frame Update reads shared state in GlobalScripts to refresh the
 * health bars, count down the level's time and open the pause, failure or success screen, with
 * isPanelShown making each screen build once. The button handlers restore time scale and volume
 * before loading another scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class GameUI : MonoBehaviour {
		
		public UILabel ttt;
		
		public GameObject telescope;
	
		public GameObject radarSystem;
		
				
		public GameObject lockedLabel;
	
		public UILabel failedText;
		
	
		
		public UILabel bulletLimitLabel;
		
		public UILabel missileLimitLabel;
		
		public UILabel bombLimitLabel;
	
		public UILabel levelLabel;
	
		public UILabel timeUILabel;
	
		
		/// <summary>
		/// One root object per level index. StartLevel activates the entry at
		/// GlobalScripts.CurrLevelIndex.
		/// </summary>
		public GameObject[] levels;

		/// <summary>
		/// Ammo counts per level index, shown only as label text by StartLevel. Like the other
		/// per-level arrays, it needs an entry for every index the game reaches, 0 through 4.
		/// </summary>
		public int[] bulletLimit;
		
		public int[] missileLimit;
		
		public int[] bombLimit;
	
		public GameObject[] nextAttack;
	
		/// <summary>
		/// Seconds left per level index. Update subtracts frame time from the current entry in
		/// place, so this array is the live countdown and not a fixed setting.
		/// </summary>
		public float[] timeLimit;
	
		public TypewriterEffect missionTextScript;
	
		public GameObject typeListener;

		public bool aoudioflag1=true;

		public GameObject deadCamera;
	
		public GameObject parkking_down;
	
		public GameObject parkking_up;

		public GameObject balloon_missileTarget;

		private int loopIndex;

		public bool timeGuyFlag=true;


		public PlayerFlighter playerFlighter;
		
	

		
		public UISprite player_healthbar;
		
		public UISprite enemy_healthbar;

		public GameObject SoundGameOJ;

		public GameObject SoundGameOJ1;

		bool levelPlus;

		public GameObject uiLabel;

		public int levelAirPlaneCount;

		public GameObject bulletButton;

		public GameObject missileButton;

		public GameObject bombButton;
		
		public GameObject playerfly;

		public GameObject missile;
	
		public GameObject pauseButton;

		public GameObject cMainCamera;

		public GameObject MobileCamera;

		/// <summary>
		/// Seconds the briefing stays up before Update calls GamePlay on its own.
		/// </summary>
		private float Logo_time = 20f;
		private bool logo_show_flag=true;

		private EnemyIndicator enemyIndicator;
		
		private FlightSystem flsystem;
		
		private PlayerController play;
		
		public GUISkin skin;
	
		public Texture2D Logo;

		public AudioSource timeAudioSource;
		
		private bool isTimeAudio;
	
		public AudioClip[] SoundGun;
	
		public bool aoudioflag2 = false;
	
		public bool stopsoundflag = false;
	
		private AudioSource audio1;
		
		/// <summary>
		/// UI models.
		/// </summary>
		public GameObject Pause_Panel;
		
		public GameObject Dead_Panel;

		public GameObject Succes_Panel;

		public GameObject Every_Panel;

		public GameObject Speed_Panel;
	
		public GameObject LastCompleate_Panel;
		
		public UILabel berifLabel;
	
		public AudioSource otherAudioSource;

		public AudioClip ringPassedSound;
	
		public AudioClip typeSound;
	
		public GameObject next_bttn;

		public GameObject double_collider;

		public UILabel uiLabel_other;

		public GameObject sprite_logo;

		public GameObject jetCamera_Obj;
	
		private Color timeColor;
	
		/// <summary>
		/// Alpha of the time label during the last ten seconds. It falls by 2 per second from 1 and
		/// jumps back to 1 on reaching 0.
		/// </summary>
		private float fadeTimer = 1f;
	
		/// <summary>
		/// Set once a pause, failure or success screen has been built, so Update does not rebuild
		/// it every frame.
		/// </summary>
		private bool isPanelShown = false;
	
		public bool showRingDirection = false;
	
		public Transform aktRingPos = null;

		public int ringsRemaining;
		
		
		void Awake(){
		
			// Ads are initialised here so that the Advertisement.Show calls on failure and success
			// have the service ready.
			if(Advertisement.isSupported)
			{
				Advertisement.allowPrecache = true;
				Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID",false);
			}
		}
		
		void Start () {
				timeColor = timeUILabel.color;
				double_collider.gameObject.SetActive(false);

				enemyIndicator = (EnemyIndicator)GameObject.FindObjectOfType(typeof(EnemyIndicator));
		
				// StartLevel runs first, and the assignments below overwrite parts of its state,
				// such as the zero time scale.
				StartLevel();
				
				GlobalScripts.timebombflag=false;

				
		
				GlobalScripts.inShowFlag=true;

				timeGuyFlag=true;

				GlobalScripts.weelOpenflag=true;

				levelAirPlaneCount=0;

				GlobalScripts.changGGFlag=false;

				GlobalScripts.weapOkLocked = false;
		
				GlobalScripts.focusShowflag=false;

				GlobalScripts.Levelsuccesflag=false;

				GlobalScripts.LanddingSuccesFlag = false;

				GlobalScripts.landdingfindFlag=false;
			
				play = (PlayerController)GameObject.FindObjectOfType(typeof(PlayerController));
		
				flsystem = (FlightSystem)GameObject.FindObjectOfType(typeof(FlightSystem));
				
				enemyIndicator.IndiCatDontShowFlag=true;

				GlobalScripts.Mode=GlobalScripts.CurrGameMode.IN_GAME_RUNNING;

				// Overrides the zero time scale set by StartLevel, so the briefing runs in real
				// time and Logo_time can count down.
				Time.timeScale = 1f;

				Pause_Panel.SetActive(false);
		}

		/// <summary>
		/// Formats seconds as MM:SS, writes the result to timeUILabel and returns it. For example,
		/// 75.4 gives minutes 1 and seconds 15, which become "01:15". Values from 0 up to just
		/// under 1 give "00:00".
		/// </summary>
		private string GetTimeString (float sec) {

				string timeText = "00:00:00";
				int minutes = (int)sec/60;
				int seconds = (int)sec - minutes*60;
			
			
				string S;
			
				S = seconds.ToString();
				if(seconds < 10){
						S = "0"+seconds.ToString();}
			
				string M;
				M = minutes.ToString();
				if(minutes < 10){
					M = "0"+minutes.ToString();}
			
			
				timeText = M+":"+S;
			
				timeUILabel.text = timeText;
			
				return timeText;
		
		}
		
		// Update is called once per frame
		void Update () {

				
				if(Input.GetKeyDown(KeyCode.Escape)) {
				
					// Escape skips the briefing while in GameReady. During play, it resumes a
					// stopped game and pauses any other.
					if(GlobalScripts.gameState == GlobalScripts.GameState.GameReady) {
				
					GamePlay();
				
				}
					else  if(GlobalScripts.gameState == GlobalScripts.GameState.GamePlaying){
					
					if(GlobalScripts.Mode != GlobalScripts.CurrGameMode.IN_GAME_STOPPED){
				
						StopFunc();
					} else {
					
						Resume_Button();
					}
				}
			}
				
				if(GlobalScripts.gameState == GlobalScripts.GameState.GameReady) {
				
				if(Logo_time < 0f) {
				
					GamePlay();
				
				}
				
				Logo_time -= Time.deltaTime;
				
			}
			
				// damage_player runs from 0 to 100, and StartLevel sets it to 100, so the bar
				// starts full and empties as the value drops.
				player_healthbar.fillAmount = GlobalScripts.damage_player*0.01f;
		
				// Eases toward the share of enemy health left, moving a frame-time fraction of the
				// gap each frame. For example, 4 enemies with 250 health left gives 250/400 =
				// 0.625.
				enemy_healthbar.fillAmount = Mathf.Lerp(enemy_healthbar.fillAmount, 
					(float)GlobalScripts.currEnemyHealth/(GlobalScripts.initEnemyCount*100),
					Time.deltaTime);

	
			// Shows double_collider while changGGFlag is set and the landing box flag is clear.
			// The next check hides it again whenever landingBoxFlag is set.
			if(GlobalScripts.changGGFlag&!GlobalScripts.landingBoxFlag&&double_collider)
			
				{
		
					double_collider.gameObject.SetActive(true);
				}

				if(GlobalScripts.landingBoxFlag&&double_collider)
				{
	
					double_collider.gameObject.SetActive(false);
				}
		
				// The parking objects appear only after every target is gone and changGGFlag is
				// set.
				if(GlobalScripts.LevelTargetCount==0&GlobalScripts.changGGFlag)
				{
					parkking_up.gameObject.SetActive(true);
			
					parkking_down.gameObject.SetActive(true);
				}

				
				// On level index 3 the level fails once the countdown reaches 60 seconds with
				// targets still left, which is earlier than the general zero check further down.
				if(GlobalScripts.CurrLevelIndex==3&&playerFlighter
					
					&&timeLimit[GlobalScripts.CurrLevelIndex]<=60f
					
					&&GlobalScripts.LevelTargetCount>0&&!isPanelShown)
					
				{
		
					GlobalScripts.failedText = "Time is up. Enemy deployed!";
			
					GlobalScripts.Mode=GlobalScripts.CurrGameMode.IN_GAME_FAIL;

				}
		
				// StartLevel hides these buttons and sets landingBoxFlag. They come back on the
				// first frame after that flag clears.
				if(!GlobalScripts.landingBoxFlag){
		
					bulletButton.SetActive(true);
		
					bombButton.SetActive(true);
		
				}

				// This runs every frame, so outside the stopped mode any value set elsewhere lasts
				// only until the next frame.
				if(GlobalScripts.Mode==GlobalScripts.CurrGameMode.IN_GAME_STOPPED){
		
				GlobalScripts.focusShowflag=true;
		
				} else {
		

		
					GlobalScripts.focusShowflag=false;

				}
			
	
			
				// isPanelShown makes this pause screen build once per pause. Resume_Button clears the
				// flag so the next pause can show it again.
				if(GlobalScripts.Mode==GlobalScripts.CurrGameMode.IN_GAME_STOPPED && GlobalScripts.Mode != GlobalScripts.CurrGameMode.IN_GAME_FAIL
					
					&& !isPanelShown) {
		
				isPanelShown = true;
			

				
				enemyIndicator.IndiCatDontShowFlag=false;
			
				telescope.SetActive(false);
			
				Every_Panel.SetActive(false);
			
				radarSystem.SetActive(false);
			
				berifLabel.text = GetBerif();
			
				Pause_Panel.gameObject.SetActive(true);

				GlobalScripts.inShowFlag=false;

					if(GlobalScripts.soundBool){
					// Sound is muted only when soundBool is set. Resume_Button restores the volume
					// under the same condition.
					AudioListener.volume = 0.0f;
					}
				if(play)
				{
					play.Active=false;}

				Screen.lockCursor = false;

				// A zero time scale also freezes the countdown below, because it subtracts the
				// scaled Time.deltaTime.
				Time.timeScale=0.0f;

			
		} else if(GlobalScripts.Mode == GlobalScripts.CurrGameMode.IN_GAME_FAIL && !isPanelShown){

				// isPanelShown keeps the ad and the failure screen from repeating every frame.
				var options = new UnityEngine.Advertisements.ShowOptions();
				options.pause = true;
				options.resultCallback = delegate(ShowResult result) {};
				// options.pause asks the ads library to pause the game while the ad plays, and the
				// empty callback ignores the result.
				Advertisement.Show(null, options);
				isPanelShown = true;
			
			


				lockedLabel.SetActive(false);
			
				radarSystem.SetActive(false);
			
				// Swaps the view to the death camera. The main camera is switched off at the end
				// of this block.
				deadCamera.gameObject.SetActive(true);
			
				Pause_Panel.gameObject.SetActive(false);
			
				Every_Panel.gameObject.SetActive(false);
				
				Speed_Panel.gameObject.SetActive(false);

				telescope.SetActive(false);
			
				// An empty message leaves the label's existing text unchanged.
				if(GlobalScripts.failedText != string.Empty)
				{
	
					failedText.text = GlobalScripts.failedText;
			
				}
			
				Dead_Panel.gameObject.SetActive(true);
			
				Succes_Panel.gameObject.SetActive(false);
			
				GlobalScripts.inShowFlag=false;
			
				if(cMainCamera.transform!=null)
				{
	
					cMainCamera.gameObject.SetActive(false);
				}
		}
		
		
		
		
			// Success runs once because of isPanelShown. The time scale stays at 0 until a button
			// restores it.
			if(GlobalScripts.Levelsuccesflag&!isPanelShown) {
				var options = new UnityEngine.Advertisements.ShowOptions();
				options.pause = true;
				options.resultCallback = delegate(ShowResult result) {};
				Advertisement.Show(null, options);
				isPanelShown = true;
	
				if(play)
				{
					play.Active=false;}
			
				Screen.lockCursor = false;
			
				Time.timeScale=0.0f;
			
				Every_Panel.gameObject.SetActive(false);
			
				Speed_Panel.gameObject.SetActive(false);
			
				GlobalScripts.inShowFlag=false;
				
				telescope.SetActive(false);
			
				// Index 4 is the last level, so it gets the final panel and no progress is saved.
				if(GlobalScripts.CurrLevelIndex == 4) {
				
					LastCompleate_Panel.gameObject.SetActive(true);
				
				} else {
			
				Succes_Panel.gameObject.SetActive(true);

				// Advances to the next level and stores the highest index reached. For example,
				// finishing index 1 makes the index 2: a stored value of 1 becomes 2, while a
				// stored value of 3 stays 3. Any scene loaded afterwards reads the advanced index.
				GlobalScripts.CurrLevelIndex++;
					if(GlobalScripts.CurrLevelIndex>PlayerPrefs.GetInt("planebombing",0)){
						PlayerPrefs.SetInt("planebombing",GlobalScripts.CurrLevelIndex);
					}
				}

					if(GlobalScripts.soundBool){
			
					AudioListener.volume = 0.0f;
				}
		
				GlobalScripts.focusShowflag=true;
			}		
	
			// The countdown runs only during play, so no time is lost while the briefing is up.
			if(GlobalScripts.gameState == GlobalScripts.GameState.GamePlaying){
	
				if(timeLimit[GlobalScripts.CurrLevelIndex]<=0.0f) {
				// Runs once: the fail mode set below, or set earlier by a crash, keeps it from repeating.
				if(GlobalScripts.Mode != GlobalScripts.CurrGameMode.IN_GAME_FAIL) {
				var options = new UnityEngine.Advertisements.ShowOptions();
				options.pause = true;
				options.resultCallback = delegate(ShowResult result) {};
				Advertisement.Show(null, options);
				print ("gggg  "+isPanelShown);

			
				GlobalScripts.failedText="Time Over!";
			
				GlobalScripts.Mode=GlobalScripts.CurrGameMode.IN_GAME_FAIL;
				
				// Stops the warning sound and clears isTimeAudio so the warning can trigger again
				// if the countdown restarts.
				timeAudioSource.Stop();
				
				isTimeAudio=false;
				}

					} else {
					
						// In the last ten seconds the time label flashes and the warning sound
						// starts.
						if(timeLimit[GlobalScripts.CurrLevelIndex]<=10f){

							// For example, at 50 frames per second each frame removes 0.04, so the
							// alpha goes from 1 to 0 in half a second and the label flashes about
							// twice a second.
							fadeTimer = Mathf.Max(fadeTimer-Time.deltaTime*2, 0f);

																if(fadeTimer == 0f){fadeTimer = 1f;}

																timeColor.a = fadeTimer;

				timeUILabel.color = timeColor;

								// isTimeAudio makes the coroutine start only once per countdown.
								if(!isTimeAudio) {

												StartCoroutine(TimeLimitSound());
						
																		isTimeAudio=true;

								}

						}

						// Because Time.deltaTime is scaled, this countdown stops while the game is
						// paused.
						timeLimit[GlobalScripts.CurrLevelIndex] -= Time.deltaTime;

				GetTimeString(timeLimit[GlobalScripts.CurrLevelIndex]);

				}

			
			}
			


	}

	
	
	/// <summary>
	/// Plays the time warning three times, one second apart. The scaled wait means a pause delays
	/// the remaining plays.
	/// </summary>
	IEnumerator TimeLimitSound ()
		
	{
		
				int i = 0;
	
				while (i<3)
		
				{
			
					timeAudioSource.Play();
			
					yield return new WaitForSeconds(1f);
			
					i++;
		
				}
	
	}
	
	/// <summary>
	/// Undoes the pause screen built in Update and clears isPanelShown so the next pause can build
	/// it again. Escape calls this while the game is stopped.
	/// </summary>
	public void Resume_Button() {
		isPanelShown = false;
		if(GlobalScripts.soundBool){
			
			AudioListener.volume = 1.0f;
			AudioListener.pause = false;
			}
	
			enemyIndicator.IndiCatDontShowFlag=true;

			GlobalScripts.inShowFlag=true;

			GlobalScripts.Mode=GlobalScripts.CurrGameMode.IN_GAME_RUNNING;
		
			Time.timeScale = 1f;

			if(play)
			{
				play.Active=true;}
	
			radarSystem.SetActive(true);
	
			telescope.SetActive(true);

			Pause_Panel.SetActive(false);
		
			Every_Panel.gameObject.SetActive(true);

			Speed_Panel.gameObject.SetActive(true);
		}
	
			public void Main_Button() {
				// Time.timeScale keeps its value across scene loads, so it has to be set back to 1
				// before leaving a frozen result screen.
				Time.timeScale = 1f;

				GlobalScripts.Mode=GlobalScripts.CurrGameMode.IN_GAME_RUNNING;

				Application.LoadLevel("LevelSelect");
			}
	
			public void Next_Level() {
	
				if(GlobalScripts.soundBool){
					AudioListener.volume = 1.0f;
					}
				Time.timeScale = 1f;
		
				GlobalScripts.Mode=GlobalScripts.CurrGameMode.IN_GAME_RUNNING;
		
				Succes_Panel.SetActive(false);

				// The level index was already advanced when the success screen was built, so this
				// loads the next level.
				Application.LoadLevel("AllLevels");
			}
	
			/// <summary>
			/// These flags, the volume and the time scale are global, so they outlive the scene load
			/// and must be cleared or restored here.
			/// </summary>
			public void Replay_Button() {
		
				if(GlobalScripts.soundBool){
					AudioListener.volume = 1.0f;
					}
				Time.timeScale = 1f;

				GlobalScripts.Levelsuccesflag=false;

			GlobalScripts.LanddingSuccesFlag = false;

			GlobalScripts.landdingfindFlag=false;
		
				Application.LoadLevel("Loading");
		
				}

			public void Menu_Button() {

				Time.timeScale = 1f;

				// Loads the scene at build index 0.
				Application.LoadLevel(0);

			}

			public void Showdead()
		
			{
		
			}
	
			/// <summary>
			/// Only sets the stopped mode and hides some HUD parts. Update builds the pause screen
			/// on the next frame.
			/// </summary>
			public void StopFunc() {
	

				enemyIndicator.IndiCatDontShowFlag=false;

				Speed_Panel.gameObject.SetActive(false);

				GlobalScripts.Mode=GlobalScripts.CurrGameMode.IN_GAME_STOPPED;
	
			}
	
			public void SoundFunc(int Index){
	
				// Index must be a valid position in SoundGun.
				audio.clip = SoundGun[Index];
		
				audio.Play();
	
			}

			public void StopSoundFunc(int Index){
			
				// Assigns the clip and then stops the source, so whatever it was playing stops.
				audio.clip = SoundGun[Index];
			
				audio.Stop();
		
			}
	
			public void ShowRingDir(Transform pos, bool show) {
	
				// Acts only on a change of state. Hiding keeps the last aktRingPos.
				if(showRingDirection != show) {
		
					if(show) {
			
						aktRingPos = pos;
			
					}
		
					showRingDirection = show;
	
				}

			}
	
			public void RingPassed() {
	
				// No lower bound is applied, so extra calls push the count below zero.
				ringsRemaining -= 1;
	
				otherAudioSource.PlayOneShot(ringPassedSound);
	
			}
	
			/// <summary>
			/// Prepares the level behind the briefing: it resets the shared flags, plays the typing
			/// sound, hides the HUD, fills the ammo labels and counts targets.
			/// </summary>
			public void StartLevel() {
		
				cMainCamera.SetActive(false);

				Time.timeScale=0f;

				GlobalScripts.playerOnTriggerGround=false;

				GlobalScripts.damage_player = 100f;

				GlobalScripts.landingBoxFlag = true;
				
				GlobalScripts.island_flag = false;

				GlobalScripts.Mode=GlobalScripts.CurrGameMode.IN_GAME_RUNNING;
		
				GlobalScripts.LevelTargetCount=0;

				GlobalScripts.gameState=GlobalScripts.GameState.GameReady;
				
				GlobalScripts.failedText=string.Empty;

				GlobalScripts.playerFind=true;

				GlobalScripts.playerOnLand=false;

				otherAudioSource.clip=typeSound;

				otherAudioSource.Play();

				Every_Panel.gameObject.SetActive(false);
		
				pauseButton.SetActive(false);
		
				telescope.SetActive(false);
		
				radarSystem.SetActive(false);

				levelLabel.text = "Level"+(GlobalScripts.CurrLevelIndex+1).ToString();
		
				// The level is activated before the Enemy tag search below, so its active enemies
				// are included in the count.
				levels[GlobalScripts.CurrLevelIndex].SetActive(true);
		
				playerFlighter.ringIndicateArrow.SetActive(false);
		
				Speed_Panel.SetActive(false);

				GlobalScripts.useMissile=true;
		
				bulletButton.SetActive(false);
		
				bombButton.SetActive(false);

				bulletLimitLabel.text = bulletLimit[GlobalScripts.CurrLevelIndex].ToString();
		
				missileLimitLabel.text = missileLimit[GlobalScripts.CurrLevelIndex].ToString();
		
				bombLimitLabel.text = bombLimit[GlobalScripts.CurrLevelIndex].ToString();
			
				uiLabel_other.text= GetBerif();

		
			// On level indexes 1 and 2 the bullet button's collider is disabled, so it cannot be
			// tapped.
			if(GlobalScripts.CurrLevelIndex == 1)  {

				bulletButton.collider.enabled = false;

				} else  if(GlobalScripts.CurrLevelIndex == 2)  {
		
					bulletButton.collider.enabled = false;
		
				}
			

				enemyIndicator.enabled = true;
			
				// LevelTargetCount was set to 0 earlier in this method, so this always counts the
				// active objects tagged Enemy.
				if(GlobalScripts.LevelTargetCount==0){

					GlobalScripts.LevelTargetCount = GameObject.FindGameObjectsWithTag("Enemy").Length;

				}
			
				GlobalScripts.initEnemyCount=GlobalScripts.LevelTargetCount;
			
				// Each target counts as 100 health, so the enemy bar starts full. For example, 5
				// tanks give 500.
				GlobalScripts.currEnemyHealth=GlobalScripts.initEnemyCount*100;
		}
		
		/// <summary>
		/// Returns the briefing text for the current level index. Any index outside 0 to 3 gets the
		/// final level's text.
		/// </summary>
		private string GetBerif () {
		
			if(GlobalScripts.CurrLevelIndex == 0) {
			
			return "There is a security base on the island. We guess that it’ll be submarine base or unknown missile launcher to control this section of the sea. You should check and destroy it. But it can’t be alone there. There must be something more. We don’t know what’s defending it. Be careful.(There are 4 anti aircraft missile launcher turret on the island)";
			
		} else  if(GlobalScripts.CurrLevelIndex == 1){
		
			return "Well done. There are 5 Tanks on the island. We know they are attempting the battle reconnaissance. We can’t expose our units easily. You should destroy them or get them out. You have 20 of 100 kg bombs.";
		
		} else  if(GlobalScripts.CurrLevelIndex == 2) {
		
			return "Good job. enemy submarine try to attack our transport ship. Find and destroy it. It’ll not run away far yet. If it’s alive, we can send the rescue party there. You have 6 of 500 kg bombs. If it’s rising out the surface of the sea after getting damage, just drop bomb on it." ;
		
		} else  if(GlobalScripts.CurrLevelIndex == 3) {
		
			return "Great. Now you should approach the atomic power station on the beach. But there are enemies defending it on the island. So you should keep low altitude from attacking to escaping. Even though others fire at you, only focus on the power station and escape. (There are 7 anti aircraft gun emplacements and 3 armored cars on the ground)";
		
		} 
			
			return "Unbelievable. You are a super hero, man. There are 7 anti aircraft gun emplacements and 4 anti aircraft missile launcher turret on the island . you should destroy all of them first and then start bombing. You have only 3 high powered bombs in this mission. If you hit the proper area with at least one bomb, you can get success. Be careful."  ;
	}
		
		/// <summary>
		/// Digit keys 1 to 5 set level index 0 to 4 and load the Loading scene.
		/// </summary>
		private void KeyboardInput() {
		
				if(Input.GetKey(KeyCode.Alpha1)) {
	
					GlobalScripts.CurrLevelIndex=0;

					Application.LoadLevel("Loading");
	
				}
				if (Input.GetKey (KeyCode.Alpha2)) {
	
					GlobalScripts.CurrLevelIndex=1;

					Application.LoadLevel("Loading");
		
				}
				if (Input.GetKey (KeyCode.Alpha3)) {
			
					GlobalScripts.CurrLevelIndex=2;

					Application.LoadLevel("Loading");
		
				}
				if (Input.GetKey (KeyCode.Alpha4)) {
			
					GlobalScripts.CurrLevelIndex=3;
			
					Application.LoadLevel("Loading");
		
				}
				if (Input.GetKey (KeyCode.Alpha5)) {
			
					GlobalScripts.CurrLevelIndex=4;
			
					Application.LoadLevel("Loading");
		
				}
	
			}
		
	
	
			public void GameOver() {
			
				// Update shows the failure screen on its next frame.
				GlobalScripts.Mode=GlobalScripts.CurrGameMode.IN_GAME_FAIL;
			}
	
			/// <summary>
			/// Ends the briefing: after the state change to GamePlaying the countdown starts
			/// running and the HUD and main camera appear.
			/// </summary>
			public void GamePlay() {

				TypeSoundStop();
	
				GlobalScripts.gameState = GlobalScripts.GameState.GamePlaying;

				sprite_logo.gameObject.SetActive(false);

				Speed_Panel.SetActive(true);
	
				pauseButton.SetActive(true);

				if(radarSystem)
				{
					radarSystem.SetActive(true);}
	
					telescope.SetActive(true);

				Every_Panel.gameObject.SetActive(true);

				cMainCamera.SetActive(true);

			}
	
			public void TypeSoundStop() {

				// otherAudioSource holds the typing sound set by StartLevel. typeListener is
				// hidden only if it is assigned.
				otherAudioSource.Stop();

				if(typeListener) {

					typeListener.SetActive(false);

				}

			}
	
		}
