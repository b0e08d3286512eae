/*
 * Every frame, reads SelectedPlayer from PlayerPrefs and activates the matching one of three
 * player objects, deactivating the other two. Values outside 1 to 3 leave the objects as they are,
 * including the default 0 when the key is unset.
 */
using UnityEngine;

public class playeronlevelload : MonoBehaviour {
	
	public GameObject Playerprefeb1;
	public GameObject Playerprefeb2;
	public GameObject Playerprefeb3;
	public int savedplayer;
	
	void Start () 
	{
		savedplayer = PlayerPrefs.GetInt ("SelectedPlayer");
		Debug.Log ("status" + savedplayer);
	}
	
	
	void Update () 
	{
		savedplayer = PlayerPrefs.GetInt ("SelectedPlayer");
		Debug.Log ("status" + savedplayer);
		
		if (savedplayer == 1) {
			Playerprefeb1.SetActive (true);
			Playerprefeb2.SetActive (false);
			Playerprefeb3.SetActive (false);
		} else if (savedplayer == 2) {
			Playerprefeb1.SetActive (false);
			Playerprefeb2.SetActive (true);
			Playerprefeb3.SetActive (false);
		} else if (savedplayer == 3) {
			Playerprefeb1.SetActive (false);
			Playerprefeb2.SetActive (false);
			Playerprefeb3.SetActive (true);
		}
	}
}
