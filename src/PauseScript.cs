/// <summary>
/// Drives one on-screen GUITexture button whose action is chosen by btnsType: main menu, next
/// round, pause or resume. Touches are read every frame in Update, and mouse events reach action_up
/// only on non-mobile platforms. Pausing works through Time.timeScale and the pause_window's active
/// flag. Ads are triggered by SendMessage to objects found by name.
/// </summary>
[System.Serializable]
public class PauseScript : UnityEngine.MonoBehaviour {
    public btns btnsType;
    public UnityEngine.GUITexture btn_gui;
    public UnityEngine.Texture2D btn_nrml_txture;
    public UnityEngine.Texture2D btn_slctr_txture;
    public UnityEngine.AudioClip click_btnsSound;
    public UnityEngine.GameObject pause_window;
    public UnityEngine.GameObject ads;
    /// <summary>
    /// A value set in the Inspector replaces this main-menu default.
    /// </summary>
    public PauseScript() => btnsType = btns.Mainmenu;
    public void Start() => UnityEngine.GameObject.Find("admob").SendMessage("RequestInterstitial");
    public void Update() {
        // The lookup repeats each frame until an object with that name is found.
        if (!ads) ads = UnityEngine.GameObject.Find("Unityshowads");
        if (UnityEngine.Input.touchCount > 0) {
            UnityEngine.Touch[] touches = UnityEngine.Input.touches;
            for (int i = 0; i < touches.Length; ++i) {
                if (touches[i].phase == UnityEngine.TouchPhase.Began) {
                    if (btn_gui.HitTest(touches[i].position)) btn_gui.texture = btn_slctr_txture;
                }
                if (touches[i].phase == UnityEngine.TouchPhase.Ended) {
                    if (btn_gui.HitTest(touches[i].position)) action_up();
                    // The normal texture is restored on every ended touch, even off the button, so
                    // a touch dragged away clears the highlight without acting.
                    btn_gui.texture = btn_nrml_txture;
                }
            }
        }
    }
    public void OnMouseEnter() {
        btn_sound();
        if (!IsMobile()) btn_gui.texture = btn_slctr_txture;
    }
    public void OnMouseExit() {
        if (!IsMobile()) btn_gui.texture = btn_nrml_txture;
    }
    public void OnMouseUp() {
        if (!IsMobile()) action_up();
    }
    public void action_up() {
        if (btnsType == btns.Mainmenu) {
            UnityEngine.Time.timeScale = 1f;
            UnityEngine.Application.LoadLevel("MenuScene");
            UnityEngine.GameObject.Find("admob").SendMessage("ShowInterstitial");
        } else if (btnsType == btns.Next_round) {
            UnityEngine.Time.timeScale = 1f;
            UnityEngine.Application.LoadLevel("GamePlay1Scene");
        } else if (btnsType == btns.Pause) {
            // A timeScale of 0 freezes physics and scaled time, but Update still runs, so a Resume
            // touch is still read.
            UnityEngine.Time.timeScale = 0f;
            pause_window.active = true;
            ads.SendMessage("ShowAd");
            UnityEngine.Debug.Log("dalsavo pause");
        } else if (btnsType == btns.Resume) {
            UnityEngine.Time.timeScale = 1f;
            pause_window.active = false;
        }
    }
    public void btn_sound() {
        if (UnityEngine.PlayerPrefs.GetInt("sound") == 1) audio.PlayOneShot(click_btnsSound);
    }
    public bool IsMobile() {
        bool isMobilePlatform = UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer;
        // True only for iPhone or Android players.
        if (!isMobilePlatform) isMobilePlatform = UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android;
        return isMobilePlatform;
    }
    public System.Collections.IEnumerator reset() {
        yield return new UnityEngine.WaitForSeconds(0.2f);
    }
}
