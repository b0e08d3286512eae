// The game's scenes, built in code as the scene files would hold them: each script on its GameObject
// with its public fields set as the inspector would. A null object field gets a new child object named
// after the field.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scenes.cs has no opening comment because its first line of code carries no number, so its notes
/// start here.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Program opens index 0 first, and Application.LoadLevel(int) indexes this array. A name
    /// missing from it is refused with a log line, so a new scene needs both an entry here and a
    /// case in Build.
    /// </summary>
    public static readonly string[] BuildList = { "Splash", "LevelSelect", "Loading", "AllLevels" };

    /// <summary>Hands the build list and the scenes to the player loop.</summary>
    public static void Use()
    {
        // PlayerLoop.Open calls BuildScene, so this must run before the first Open.
        PlayerLoop.BuildList = BuildList;
        PlayerLoop.BuildScene = Build;
    }

    static void Build(string scene)
    {
        // A name with no case builds nothing, so Open leaves an empty scene once the old objects
        // are destroyed.
        switch (scene)
        {
            case "Splash": Splash(); break;
            case "LevelSelect": LevelSelect(); break;
            case "Loading": Add<Loader>("Loader"); break;
            case "AllLevels": AllLevels(); break;
        }
    }

    static void Splash()
    {
        var start = Add<barstart>("barstart");
        start.bar = Add<Image>("bar", start.gameObject);
        start.bar.fillAmount = 0f;
        start.bar.gameObject.AddComponent<BarAnimation>();
    }

    static void LevelSelect()
    {
        var menu = Add<Selectmanage>("Selectmanage");
        // panel2 starts inactive, so the five buttons under it are not active in hierarchy and get
        // no Awake, Start or Update until panel2 is shown.
        menu.panel2 = Child("panel2", menu.gameObject, false);
        menu.ubtt = Enumerable.Range(1, 5).Select(i => Add<UIButton>(i.ToString(), menu.panel2)).ToArray();
        // Fill runs after panel2 is set, so only fields still null get a child of Selectmanage;
        // panelExit is one of those and starts hidden.
        Fill(menu).panelExit.SetActive(false);
        Add<TasharenWater>("TasharenWater");
        var pages = Add<mainmenuui>("mainmenuui");
        // This is set before Fill, so Fill keeps this object, which carries a TimerHandler,
        // instead of making an empty child.
        pages.chartboasst = Add<TimerHandler>("Chartboost", pages.gameObject).gameObject;
        Fill(pages).selectbutton.SetActive(false);
        Fill(Add<characterselect>("characterselect")).levelselect.SetActive(false);
        Add<AdmobScript>("AdmobScript");
    }

    static void AllLevels()
    {
        var player = Fill(Add<PlayerFlighter>("Player"));
        player.transform.position = new Vector3(0f, 100f, 0f);
        var crash = player.gameObject.AddComponent<LandCollitionDead>();
        crash.player = player.gameObject;
        crash.fire = player.gameObject.AddComponent<fireContoller>();
        crash.Effect = new GameObject("Explosion");
        Fill(player.gameObject.AddComponent<playeronlevelload>());
        Add<EnemyIndicator>("EnemyIndicator");
        Add<PlayerController>("PlayerController").Active = true;
        Add<FlightSystem>("FlightSystem");

        var ui = Add<GameUI>("GameUI");
        ui.gameObject.AddComponent<AudioSource>();
        ui.playerFlighter = player;
        // The targets each briefing counts.
        ui.levels = new[] { 4, 5, 1, 10, 11 }.Select((targets, i) => Level(i + 1, targets)).ToArray();
        ui.bulletLimit = new[] { 500, 500, 500, 500, 500 };
        ui.missileLimit = new[] { 4, 4, 4, 4, 4 };
        ui.bombLimit = new[] { 10, 20, 6, 10, 3 };
        ui.timeLimit = new[] { 300f, 300f, 300f, 300f, 300f };
        ui.SoundGun = new[] { Clip("gun"), Clip("missile") };
        ui.ringPassedSound = Clip("ring");
        ui.typeSound = Clip("type");
        // Fill comes after the clips and playerFlighter are set, so those stay. It returns ui, and
        // timeAudioSource is then the AudioSource that Fill put on a new child.
        Fill(ui).timeAudioSource.clip = Clip("warning");
        ui.bulletButton.AddComponent<Collider>();
        // Fill makes its children active, so these are hidden afterwards.
        foreach (var hidden in new[] { ui.deadCamera, ui.Dead_Panel, ui.Succes_Panel, ui.LastCompleate_Panel, ui.parkking_up, ui.parkking_down })
            hidden.SetActive(false);
    }

    static GameObject Level(int number, int targets)
    {
        var level = new GameObject("Level" + number);
        // For Level(3, 1), Level3 gets one child, Target1, tagged Enemy. The level is inactive, so
        // FindGameObjectsWithTag skips its targets until the level is activated.
        for (var i = 1; i <= targets; i++) Child("Target" + i, level).tag = "Enemy";
        level.SetActive(false);
        return level;
    }

    static AudioClip Clip(string name) => new AudioClip { name = name };

    static GameObject Child(string name, GameObject parent, bool active = true)
    {
        var child = new GameObject(name);
        child.transform.parent = parent.transform;
        child.SetActive(active);
        return child;
    }

    /// <summary>
    /// With no parent, or a destroyed one, the object goes at the root; the test uses Object's
    /// implicit bool conversion.
    /// </summary>
    static T Add<T>(string name, GameObject parent = null) where T : Component =>
        (parent ? Child(name, parent) : new GameObject(name)).AddComponent<T>();

    static T Fill<T>(T script) where T : Component
    {
        foreach (var field in typeof(T).GetFields().Where(f => f.GetValue(script) == null))
        {
            // A GameObject field gets a child named after the field, and a Component field gets a
            // child carrying that type; Transform fields and all other types stay null.
            if (field.FieldType == typeof(GameObject))
                field.SetValue(script, Child(field.Name, script.gameObject));
            else if (field.FieldType.IsSubclassOf(typeof(Component)) && field.FieldType != typeof(Transform))
                field.SetValue(script, Child(field.Name, script.gameObject).AddComponent(field.FieldType));
        }
        return script;
    }

    /// <summary>The splash scene's animation: fills the bar over 3 seconds.</summary>
    class BarAnimation : MonoBehaviour
    {
        /// <summary>
        /// At timeScale 1, each frame adds (1/60)/3, so the fill goes from 0 to 1 in 180 frames.
        /// </summary>
        void Update() => GetComponent<Image>().fillAmount += Time.deltaTime / 3f;
    }

    /// <summary>The Loading scene's own loader: goes on to the levels.</summary>
    class Loader : MonoBehaviour
    {
        /// <summary>
        /// When Loading is opened from Frame's load loop, this request keeps that loop going, so
        /// AllLevels opens in the same frame.
        /// </summary>
        void Start() => Application.LoadLevel("AllLevels");
    }
}
