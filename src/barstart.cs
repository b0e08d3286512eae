using UnityEngine;
using UnityEngine.UI;

public class barstart : MonoBehaviour {

		public Image bar;
	
		// Use this for initialization
		void Start () {
	
		}
	
		// Update is called once per frame
		void Update () {
				// Checked every frame; whatever fills the bar drives when LevelSelect loads.
				if (bar.fillAmount >= 1) {
						Application.LoadLevel ("LevelSelect");
			
				}
		}
}
