// The engine's part: loads the game's one scene from the real scripts, then plays each job once.
using UnityEngine;
using static Scene;

// Two clicks turn sound off and back on. Each log line shows the stored setting, the icon name and
// whether music plays.
for (int i = 0; i < 2; i++) {
    speaker.OnMouseUp();
    Debug.Log($"sound button: sound {PlayerPrefs.GetInt("sound")}, icon {speaker.guitexture.texture.name}, music {music.audio.isPlaying}");
}
for (int i = 0; i < 2; i++) {
    // The ball is found again on each pass, since the hoop is expected to replace the ball it
    // scores.
    hoop.OnTriggerEnter(GameObject.Find("bowlingBall").GetComponent<Collider>());
    Debug.Log($"basket: score {TimeController.curScore}, new ball at {GameObject.Find("bowlingBall").transform.position}");
}
// OnGUI draws only while loading is set.
spinner.loading = true;
for (int i = 0; i < 3; i++) {
    spinner.Update();
    spinner.OnGUI();
}
// On Android the buttons read touches, and (1, 1) lies inside the 100 by 100 inset each button
// gets.
Application.platform = RuntimePlatform.Android;
Input.touches = new[] { new Touch(TouchPhase.Ended, new Vector2(1, 1)) };
foreach (PauseScript button in new[] { pause, resume }) {
    button.Update();
    Debug.Log($"{button.btnsType} by touch: time scale {Time.timeScale}, pause window {pauseWindow.active}");
}
// The platform goes back to a desktop one, where mouse clicks act; on Android they do nothing.
Input.touches = new Touch[0];
Application.platform = RuntimePlatform.LinuxPlayer;
// These are expected to load GamePlay1Scene and MenuScene, and the stub's LoadLevel only records
// the name.
foreach (PauseScript button in new[] { nextRound, mainMenu }) {
    button.OnMouseUp();
    Debug.Log($"{button.btnsType} by mouse: level {Application.loadedLevelName}");
}
// The first pass runs while the animation Scene started still plays, so the banner stays shown;
// stopping it lets the second pass hide it.
for (int i = 0; i < 2; i++) {
    banner.Update();
    Debug.Log($"banner: shown {banner.gameObject.active}");
    banner.gameObject.animation.Stop();
}

public static class Scene {
    /// <summary>
    /// This is declared first because field initializers run in textual order, and Button below
    /// stores this object.
    /// </summary>
    public static readonly GameObject pauseWindow = new GameObject("pause window") { active = false };
    public static readonly MusicScript music = WithAudio<MusicScript>("Music");
    public static readonly speakerScript speaker = WithAudio<speakerScript>("speaker");
    public static readonly CountScoreScript hoop = WithAudio<CountScoreScript>("hoop");
    public static readonly LoadingSpinner spinner = new GameObject("spinner").AddComponent<LoadingSpinner>();
    public static readonly DeactivateScript banner = new GameObject("banner").AddComponent<DeactivateScript>();
    public static readonly PauseScript pause = Button(btns.Pause), resume = Button(btns.Resume);
    public static readonly PauseScript nextRound = Button(btns.Next_round), mainMenu = Button(btns.Mainmenu);

    /// <summary>
    /// A 1080 by 1920 screen puts the spinner's pivot at (540, 960) and its 70 px icon at (505,
    /// 925).
    /// </summary>
    static Scene() {
        Screen.width = 1080;
        Screen.height = 1920;
        new GameObject("bowlingBall") { tag = "basketball_1" }.AddComponent<Collider>();
        new GameObject("admob").AddComponent<InterstitialAds>();
        new GameObject("Unityshowads").AddComponent<VideoAds>();
        speaker.guitexture = speaker.gameObject.AddComponent<GUITexture>();
        // Icon 0 shows with sound on and icon 1 with it off.
        speaker.level_tex2d = new[] { Art<Texture2D>("sound on icon"), Art<Texture2D>("sound off icon") };
        speaker.click_BtnSound = Art<AudioClip>("click");
        hoop.scoreSound = Art<AudioClip>("score");
        spinner.loadingTexture = Art<Texture2D>("loading icon");
        banner.animationname = "banner in";
        banner.gameObject.AddComponent<Animation>().Play(banner.animationname);
        // No engine loop runs here, so Start and a first Update are called by hand.
        music.Start();
        speaker.Start();
        hoop.Start();
        banner.Start();
        foreach (PauseScript button in new[] { pause, resume, nextRound, mainMenu }) {
            button.Start();
            button.Update();
        }
    }

    static T WithAudio<T>(string name) where T : Component, new() {
        GameObject g = new GameObject(name);
        g.AddComponent<AudioSource>();
        return g.AddComponent<T>();
    }

    static T Art<T>(string name) where T : UnityEngine.Object, new() => new T { name = name };

    static PauseScript Button(btns type) {
        PauseScript button = WithAudio<PauseScript>(type.ToString());
        button.btnsType = type;
        button.btn_gui = button.gameObject.AddComponent<GUITexture>();
        // The inset accepts 0 ≤ x < 100 and 0 ≤ y < 100, so a touch at (1, 1) hits and one at (-1,
        // 1) misses.
        button.btn_gui.pixelInset = new Rect(0, 0, 100, 100);
        button.btn_nrml_txture = Art<Texture2D>(type + " button");
        button.btn_slctr_txture = Art<Texture2D>(type + " button selected");
        button.click_btnsSound = Art<AudioClip>("click");
        button.pause_window = pauseWindow;
        return button;
    }
}
