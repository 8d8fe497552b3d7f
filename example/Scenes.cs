// The game's scenes, built in code in the place of Unity's scene files: each creates its objects with
// the project's scripts and their inspector values. Art is left blank.
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Each builder only creates objects and sets their fields; Engine.Load has already cleared the
/// previous scene. The new scripts get Start at the end of the next frame the host runs, in the
/// order their objects were created.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// In build order.
    /// </summary>
    public static void Register()
    {
        // A scene's place in this list is its build index. Host.Begin loads index 0, so Intro must
        // come first. The Instruction scene's Back button loads index 1, so Menu must stay second.
        Engine.AddScene("Intro", BuildIntro);
        Engine.AddScene("Menu", BuildMenu);
        Engine.AddScene("Game", BuildGame);
        Engine.AddScene("Highscore", BuildHighscore);
        Engine.AddScene("Instruction", BuildInstruction);
        Engine.AddScene("Datenschutz", BuildDatenschutz);
    }

    static Button MakeButton(string name)
    {
        // The GameObject constructor already gave the object a Transform, and the RectTransform
        // added next takes its place.
        GameObject button = new GameObject(name);
        button.AddComponent<RectTransform>();
        // The Image comes before the Button because Button.image looks it up on the same object.
        // Host.Print reads image.sprite for every button, so without an Image printing the scene
        // would throw.
        button.AddComponent<Image>();
        return button.AddComponent<Button>();
    }

    /// <summary>
    /// A button carrying the script T, whose method its click calls.
    /// </summary>
    static T MakeButton<T>(string name, Func<T, UnityAction> onClick) where T : MonoBehaviour, new()
    {
        // The listener is built from this button's own script. A method group such as s =>
        // s.StartLevel binds to it, and a lambda such as s => () => s.LoadByIndex(1) passes
        // arguments. The method only runs at click time, so fields the caller sets on the returned
        // script still count.
        Button button = MakeButton(name);
        T script = button.gameObject.AddComponent<T>();
        button.onClick.AddListener(onClick(script));
        return script;
    }

    static GameObject MakeTouchable(string name, string tag)
    {
        // The tag is what the host's touch command and the scripts' CompareTag match,
        // case-sensitively. Engine.Touch hands each side the other's Collider2D, so without one a
        // script would get null.
        GameObject touchable = new GameObject(name);
        touchable.tag = tag;
        touchable.AddComponent<Collider2D>();
        return touchable;
    }

    static GameObject MakePrefab(string name, string tag)
    {
        GameObject prefab = MakeTouchable(name, tag);
        // Bonbon reads its Rigidbody2D in Start, and Instantiate copies every component, so
        // spawned copies have one too.
        prefab.AddComponent<Rigidbody2D>();
        // Engine.Live skips inactive objects, so the prefab can't be found or touched and its
        // scripts never start. Instantiate makes active copies, and only those copies meet touch
        // commands.
        prefab.SetActive(false);
        return prefab;
    }

    static void BuildIntro()
    {
        Intro_loadSceneOnClick intro = new GameObject("Intro").AddComponent<Intro_loadSceneOnClick>();
        // This scene has no button, so the host can click nothing here, and leaving it rests on
        // these fields and the script alone.
        intro.LoadbyTime = true;
        intro.Time = 3;
        intro.SceneName = "Menu";
    }

    static void BuildMenu()
    {
        // Click NAME uses GameObject.Find, which takes the first live object with that name. A
        // second object with the same name in a scene could never be clicked.
        new GameObject("Mainmenu").AddComponent<Mainmenu>();
        Intro_loadSceneOnClick play = MakeButton<Intro_loadSceneOnClick>("Play", s => s.StartLevel);
        play.SceneName = "Game";
        play.gameObject.AddComponent<ObjectPosition>().Yposition = 100;
        MakeButton<Highscore>("Highscore", s => s.StartLevel).sceneName = "Highscore";
        MakeButton<Instruction>("Instruction", s => s.StartLevel).sceneName = "Instruction";
        MakeButton<back>("Privacy", s => s.StartLevel).sceneName = "Datenschutz";
        Sound sound = MakeButton<Sound>("Sound", s => s.onClick);
        // Naming the sprites makes the sound state show in Host.Print, as "Sound (SoundOn)".
        sound.SoundOn = new Sprite { name = "SoundOn" };
        sound.SoundOff = new Sprite { name = "SoundOff" };
        sound.Soundbutton = sound.GetComponent<Button>();
        MakeButton<Exit>("Exit", s => s.Quit);
        MakeButton<URL_Playstore>("Hooki", s => s.OpenURL).HookiURL = true;
        MakeButton<URL_Playstore>("Quiz", s => s.OpenURL).QuizURL = true;
        MakeButton<URL_Playstore>("Website", s => s.OpenURL).EYOURL = true;
        MakeButton<URL_Playstore>("MoreApps", s => s.OpenURL).WELNOREXApps = true;
    }

    /// <summary>
    /// Created in an order that lets each Start find what it reads: the backgrounds and the ads before GameMaster.
    /// </summary>
    static void BuildGame()
    {
        // Engine starts scripts in object creation order, then component order, so moving a line
        // here can change what a Start finds.
        GameObject background = new GameObject("Background");
        background.AddComponent<Animator>();
        background.AddComponent<MoveBackground>();
        GameObject backgroundMitte = new GameObject("BackgroundMitte");
        backgroundMitte.AddComponent<Animator>();
        backgroundMitte.AddComponent<MoveBackgroundMitte>();
        GameObject ads = new GameObject("Ads");
        ads.AddComponent<AdManger>();
        ads.AddComponent<InterstitialAds>();
        GameObject startscreen = new GameObject("Startscreen");
        StartButton start = MakeButton<StartButton>("Start", s => s.klicked);
        GameBack back = MakeButton<GameBack>("Back", s => s.StartLevel);
        back.sceneName = "Menu";
        back.BackButton = back.gameObject;
        GameCanvas place = back.gameObject.AddComponent<GameCanvas>();
        place.Xposition = -450;
        place.Yposition = 330;
        Text counter = new GameObject("Counter").AddComponent<Text>();
        GameObject flasher = new GameObject("Flasher");
        flasher.AddComponent<Animator>();

        GameObject player = MakePrefab("Player", "Player");
        player.AddComponent<Animator>();
        player.AddComponent<AudioSource>();
        player.AddComponent<PlayerControler>();
        GameObject enemy1 = MakePrefab("Enemy1", "Enemy");
        enemy1.AddComponent<Enemy1>().speedmax = 3;
        GameObject enemy2 = MakePrefab("Enemy2", "Enemy");
        enemy2.AddComponent<Enemy2>().Speed = 0.05f;
        GameObject[] bonbons = new GameObject[3];
        // For i = 1 the object is Bonbon2, tagged Bonbon2 and worth 2 points.
        for (int i = 0; i < 3; i++)
        {
            bonbons[i] = MakePrefab("Bonbon" + (i + 1), "Bonbon" + (i + 1));
            bonbons[i].AddComponent<Bonbon>().points = i + 1;
        }

        GameObject master = new GameObject("GameMaster");
        master.transform.position = new Vector2(-3, 0);
        GameMaster gameMaster = master.AddComponent<GameMaster>();
        gameMaster.backgroundmusik = master.AddComponent<AudioSource>();
        gameMaster.startscreen = startscreen;
        gameMaster.backButton = back.gameObject;
        gameMaster.startPlayButton = start.gameObject;
        gameMaster.player = player;
        gameMaster.flasherScene = flasher;
        gameMaster.counterText = counter;
        gameMaster.PlayerVectorYGravity = 1;
        gameMaster.jumpForce = 5;

        SpawnController spawner = new GameObject("SpawnController").AddComponent<SpawnController>();
        spawner.transform.position = new Vector2(10, 0);
        spawner.enemy1 = enemy1;
        spawner.enemy2 = enemy2;
        spawner.Enemy1SpwanTime = 2;
        spawner.Enemy2SpwanTime = 3;
        spawner.SpwanFactor = 1;
        BonbonSpwan bonbonSpwan = new GameObject("BonbonSpwan").AddComponent<BonbonSpwan>();
        bonbonSpwan.transform.position = new Vector2(10, 0);
        bonbonSpwan.bonbon1 = bonbons[0];
        bonbonSpwan.bonbon2 = bonbons[1];
        bonbonSpwan.bonbon3 = bonbons[2];
        bonbonSpwan.spwanTime = 4;
        bonbonSpwan.Geschwindigkeit = 2;

        // Touch ignores positions, since nothing simulates physics, so these values matter only to
        // scripts that read them. Contact happens only through a touch command such as touch
        // Bonbon1 Deleter. The ground's tag is lowercase.
        MakeTouchable("Scoreline", "Scoreline").transform.position = new Vector2(-4, 0);
        MakeTouchable("Deleter", "Deleter").transform.position = new Vector2(-12, 0);
        MakeTouchable("Ground", "ground").transform.position = new Vector2(0, -2);
    }

    static void BuildHighscore()
    {
        HighscoreScene scores = new GameObject("HighscoreScene").AddComponent<HighscoreScene>();
        scores.Highscore = new GameObject("Highscore").AddComponent<Text>();
        scores.Fruitscore = new GameObject("Fruitscore").AddComponent<Text>();
        // LoadByString and LoadByIndex take an argument, so the listener wraps the call in a
        // lambda.
        MakeButton<Intro_loadSceneOnClick>("Back", s => () => s.LoadByString("Menu"));
    }

    static void BuildInstruction()
    {
        MakeButton<Intro_loadSceneOnClick>("Back", s => () => s.LoadByIndex(1));
    }

    static RectTransform MakePanel(string name, string text)
    {
        GameObject panel = new GameObject(name);
        panel.AddComponent<Text>().text = text;
        return panel.AddComponent<RectTransform>();
    }

    static void BuildDatenschutz()
    {
        Datenschutz_ScrollBar privacy = new GameObject("Datenschutz").AddComponent<Datenschutz_ScrollBar>();
        privacy.Deutsch = MakePanel("TextDeutsch", "Datenschutzerklaerung (Platzhalter)");
        privacy.Englisch = MakePanel("TextEnglisch", "Privacy policy (placeholder)");
        // The English Text is inactive, so the printed scene shows only the German text until a
        // script activates it.
        privacy.Englisch.gameObject.SetActive(false);
        privacy.Anzeige = new GameObject("ScrollView").AddComponent<ScrollRect>();
        privacy.Anzeige.content = privacy.Deutsch;
        MakeButton("Deutsch").onClick.AddListener(privacy.DatenschutzDeutsch);
        MakeButton("Englisch").onClick.AddListener(privacy.DatenschutzEnglisch);
        MakeButton<back>("Back", s => s.StartLevel).sceneName = "Menu";
    }
}
