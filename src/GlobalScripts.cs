/// <summary>
/// The game's shared state, kept across scene loads.
/// </summary>
public static class GlobalScripts {

	public enum CurrGameMode { IN_GAME_RUNNING, IN_GAME_FAIL, IN_GAME_STOPPED }

	public enum GameState { GameReady, GamePlaying }

	public static CurrGameMode Mode;
	public static GameState gameState;

	// Zero-based: level N is index N-1.
	public static int CurrLevelIndex;
	public static int LevelTargetCount;
	public static int initEnemyCount;
	public static int currEnemyHealth;
	public static float damage_player;
	public static string failedText = string.Empty;

	// Sound is on until the player mutes it.
	public static bool soundBool = true;
	public static bool Start_splash;
	public static bool Levelsuccesflag;
	public static bool LanddingSuccesFlag;
	public static bool landdingfindFlag;
	public static bool landingBoxFlag;
	public static bool changGGFlag;
	public static bool timebombflag;
	public static bool inShowFlag;
	public static bool weelOpenflag;
	public static bool weapOkLocked;
	public static bool focusShowflag;
	public static bool playerOnTriggerGround;
	public static bool island_flag;
	public static bool playerFind;
	public static bool playerOnLand;
	public static bool useMissile;
}
