/*
 * Button handlers that each store a character number from 1 to 5 under the SelectedPlayer
 * PlayerPrefs key, then swap the car-selection panel for the level-selection panel.
 * playeronlevelload reads the stored value back and shows a player object only for 1, 2 or 3.
 */
using UnityEngine;

public class characterselect : MonoBehaviour {
	
	public int selectCharacter = 1;
	public GameObject levelselect;
	public GameObject selectcar;
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	public void selectplayer1()
	{
		Debug.Log ("character select 1");
		selectCharacter = 1;	
		// PlayerPrefs.SetInt is not written to disk until PlayerPrefs.Save or a normal quit, but
		// later reads in the same run still see the value.
		PlayerPrefs.SetInt ("SelectedPlayer", selectCharacter);
		levelselect.SetActive (true);
		selectcar.SetActive (false);
	}
	
	public void selectplayer2()
	{
		Debug.Log ("character select 2");
		selectCharacter = 2;	
		PlayerPrefs.SetInt ("SelectedPlayer", selectCharacter);
		levelselect.SetActive (true);
		selectcar.SetActive (false);
		
	}
	
	
	public void selectplayer3()
	{
		Debug.Log ("character select 3");
		selectCharacter = 3;	
		PlayerPrefs.SetInt ("SelectedPlayer", selectCharacter);
		levelselect.SetActive (true);
		selectcar.SetActive (false);
	}
	
	public void selectplayer4()
	{
		Debug.Log ("character select 4");
		selectCharacter = 4;	
		PlayerPrefs.SetInt ("SelectedPlayer", selectCharacter);
		levelselect.SetActive (true);
		selectcar.SetActive (false);
	}
	
	public void selectplayer5()
	{
		Debug.Log ("character select 5");
		selectCharacter = 5;	
		PlayerPrefs.SetInt ("SelectedPlayer", selectCharacter);
		levelselect.SetActive (true);
		selectcar.SetActive (false);
	}
	
}
