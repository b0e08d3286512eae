/*
 * Drives a menu of three level-select pages by toggling panel GameObjects from button handlers.
 * Start opens directly on page 1 with the start menu hidden. next1/next2 and back3/back2 step
 * between the pages. back returns to the start menu and activates the chartboasst object, and
 * select hides every page to reveal selectbutton. moregames and rateus open store pages in the
 * browser.
 */
using UnityEngine;

public class mainmenuui : MonoBehaviour {
	public GameObject startmenu;
	public GameObject levelselect1;
	public GameObject levelselect2;
	public GameObject levelselect3;
	public GameObject selectbutton;
	public GameObject chartboasst;
	// Use this for initialization
	void Start () 
	{
		// Page 1 is shown at launch, so the start menu is only reached through back.
		startmenu.SetActive (false);
		levelselect1.SetActive (true);
		levelselect2.SetActive (false);
		levelselect3.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	public void play()
	{
		startmenu.SetActive (false);
		levelselect1.SetActive (true);
	}
	
	public void back()
	{
		chartboasst.SetActive (true);
		startmenu.SetActive (true);
		levelselect1.SetActive (false);
		levelselect2.SetActive (false);
		levelselect3.SetActive (false);
	}
	
	public void next1()
	{
		levelselect1.SetActive (false);
		levelselect2.SetActive (true);
	}
	
	public void next2()
	{
		levelselect2.SetActive (false);
		levelselect3.SetActive (true);
	}
	
	public void next3()
	{
		// Hides page 3 without showing another page; back4 shows it again.
		levelselect3.SetActive (false);
	}
	
	public void next4()
	{
		
	}
	
	
	public void back5()
	{
		
	}
	
	public void back4()
	{
		levelselect3.SetActive (true);
	}
	
	public void back3()
	{
		levelselect3.SetActive (false);
		levelselect2.SetActive (true);
	}
	
	public void back2()
	{
		levelselect2.SetActive (false);
		levelselect1.SetActive (true);
	}
	
	public void select()
	{
		startmenu.SetActive (false);
		levelselect1.SetActive (false);
		levelselect2.SetActive (false);
		levelselect3.SetActive (false);
		selectbutton.SetActive (true);


	}

	public void moregames()
	{

		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");
	}


	public void rateus()
	{

		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.examplestudio.crazy.horse.subway.surf.train.runner");
	}
}
