/*
 * Drives a menu scene with three panels: a main panel, a level-select panel and an exit prompt.
 * Button handlers and the Escape key switch between the panels and keep isMainPanelShown in step
 * with them. Sound state and the current level index live in shared GlobalScripts fields. Level
 * unlock progress is read from the PlayerPrefs key "planebombing".
 */
using UnityEngine;


public class Selectmanage : MonoBehaviour {
	public GameObject moreGamersListenerPrefab;
	public GameObject panel2;
	public GameObject panel1;
	public GameObject panelExit;
	public GameObject loading_Label;
	public GameObject SplashImag;
	TasharenWater tarwater;
	public UILabel uLb;
	int slEvel;
    public UIButton[] ubtt;
	public UIButton soundbt;
	public UISprite lock_img;
	public UISprite show_img;
	public GameObject loading_Obj;
	/// <summary>
	/// True only while panel1 is the visible panel; Update uses it to decide what Escape does.
	/// </summary>
	bool isMainPanelShown=true;
	void Start () {
				moreGamersListenerPrefab.SetActive (false);
						tarwater = (TasharenWater)FindObjectOfType (typeof(TasharenWater));
						GlobalScripts.Levelsuccesflag = false;
						if (GlobalScripts.soundBool) {
								soundbt.normalSprite = "Sound";
								AudioListener.volume = 1.0f;
						} else {
								soundbt.normalSprite = "Sound2";
								AudioListener.volume = 0.0f;
						}


		}
	void Update()
	{

		// From the main panel, Escape opens the exit prompt. From any other state, Escape hides
		// both other panels and returns to the main panel.
		if(Input.GetKeyDown(KeyCode.Escape)&&isMainPanelShown)
		{
			panel2.SetActive(false);
			panelExit.SetActive(true);
			panel1.SetActive(false);
			isMainPanelShown=false;
		}else if(Input.GetKeyDown(KeyCode.Escape))
		{


				panel2.SetActive(false);
				panelExit.SetActive(false);
				panel1.SetActive(true);
				isMainPanelShown=true;
		
		}
	}

	public void levelselect(UIButton uibutton)
	{
		// The button's GameObject name must be its level number as text, such as "3".
		int level=System.Convert.ToInt32(uibutton.name);
		
		// Level 1 is always open; level 3 needs a saved progress value of at least 2.
		if(level==1 || PlayerPrefs.GetInt("planebombing")>=(level-1))
		{
			// The stored index is zero-based, so level 3 becomes 2 before the Loading scene
			// starts.
			GlobalScripts.CurrLevelIndex=level-1;
			Level_Start();
		}
		
	
	}


	public void Level_Start()
	{
		
		Application.LoadLevel("Loading");
		
		
	}

	public void Back_Button()
	{
		panel2.SetActive(false);
		panel1.SetActive(true);
		isMainPanelShown=true;
	}

	public void Play_Button() 
	{
				GlobalScripts.Start_splash = false;

		isMainPanelShown=false;
				panel1.SetActive (false);
						panel2.SetActive (true);
						moreGamersListenerPrefab.SetActive (true);
						// With progress 2, buttons 0 to 2 show Level1 to Level3, and the next loop
						// locks buttons 3 and 4.
						for (int i=0; i<PlayerPrefs.GetInt("planebombing")+1; i++)
						{			
							ubtt[i].normalSprite="Level"+(i+1).ToString();
						}
						for (int i=PlayerPrefs.GetInt("planebombing"); i<4; i++) 
				{			
						ubtt[i+1].normalSprite="Lock";
						}
			
            
	}

	public void Exit_Button() 
	{
		panelExit.SetActive (true);	
		panel1.SetActive (false);
		isMainPanelShown=false;
	}

	public void Really_Exit() 
	{	
			
		
		Application.Quit ();
	}
	public void Really_Exit_No()
	{
		panelExit.SetActive (false);
		panel1.SetActive (true);
		isMainPanelShown=true;
	}

	public void sound_Button() 
	{
				if (GlobalScripts.soundBool) {
						GlobalScripts.soundBool = false;
						soundbt.normalSprite = "Sound2";
						AudioListener.volume = 0.0f;
				} else {
						GlobalScripts.soundBool = true;
						soundbt.normalSprite = "Sound";
						AudioListener.volume = 1.0f;
						// Unpausing happens only when turning sound back on.
						AudioListener.pause= false;
				}
			   
	}		
	public void More_Button() {
		
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
		
		
	}
	
	public void Rate_Button()
	{


		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");


	}





}
