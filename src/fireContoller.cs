using UnityEngine;

public class fireContoller : MonoBehaviour {

	/// <summary>
	/// Fails the mission; GameUI shows the failure screen on its next Update.
	/// </summary>
	public void SetFailed () {
		GlobalScripts.Mode = GlobalScripts.CurrGameMode.IN_GAME_FAIL;
	}
}
