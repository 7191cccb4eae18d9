/*
 * Exercises the scene's game scripts through their effects on static engine state and on the
 * captured console log. Scene, PlayerPrefs, Time, Input and Application are static and outlive
 * each test, so tests set the platform, time scale, flags or preferences they rely on before
 * acting. DrawnAngle reads the spinner's angle back out of the logged rotate lines.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using static Scene;

// The engine stand-in's state is static: one class, and each test sets what it needs.
public class GameTests {
    readonly StringWriter log = new StringWriter();

    /// <summary>
    /// xUnit builds a new instance for each test, so each test logs into its own writer. The stub's
    /// Debug.Log writes to Console, so this writer holds every logged line.
    /// </summary>
    public GameTests() => Console.SetOut(log);

    /// <summary>
    /// This draws once and parses the last "rotate" angle in the log; RightToLeft makes the match
    /// the latest one.
    /// </summary>
    float DrawnAngle() {
        spinner.OnGUI();
        return float.Parse(Regex.Match(log.ToString(), "rotate (\\S+)", RegexOptions.RightToLeft).Groups[1].Value);
    }

    [Fact]
    public void BasketScoresThreeAndReplacesTheBall() {
        // The score is static and may already have been raised, so the check compares against this
        // starting value.
        int score = TimeController.curScore;
        GameObject first = GameObject.Find("bowlingBall");
        hoop.OnTriggerEnter(first.GetComponent<Collider>());
        GameObject second = GameObject.Find("bowlingBall");
        Assert.NotSame(first, second);
        Assert.Equal(14.86812f, second.transform.position.z);
        hoop.OnTriggerEnter(second.GetComponent<Collider>());
        Assert.NotSame(second, GameObject.Find("bowlingBall"));
        // An untagged rock adds nothing, so two balls give 2 × 3 = 6.
        hoop.OnTriggerEnter(new GameObject("rock").AddComponent<Collider>());
        Assert.Equal(score + 6, TimeController.curScore);
    }

    static void AssertSound(int sound) {
        Assert.Equal(sound, PlayerPrefs.GetInt("sound"));
        Assert.Same(speaker.level_tex2d[1 - sound], speaker.guitexture.texture);
        Assert.Equal(sound == 1, music.audio.isPlaying);
    }

    [Fact]
    public void SpeakerButtonTurnsSoundIconAndMusicOffAndOn() {
        // With the key gone, Start is expected to turn sound on.
        PlayerPrefs.DeleteAll();
        speaker.Start();
        AssertSound(1);
        speaker.OnMouseUp();
        AssertSound(0);
        speaker.OnMouseUp();
        AssertSound(1);
        menubtns.is_child_window_show = true;
        speaker.OnMouseUp();
        menubtns.is_child_window_show = false;
        AssertSound(1);
    }

    [Fact]
    public void MusicFollowsTheSoundSettingAndStaysOffWhenUnset() {
        PlayerPrefs.SetInt("sound", 1);
        music.set_music();
        Assert.True(music.audio.isPlaying);
        // With no key, the stub's GetInt gives 0, and the music is expected to stay off.
        PlayerPrefs.DeleteAll();
        music.set_music();
        Assert.False(music.audio.isPlaying);
    }

    [Fact]
    public void PauseStopsTimeAndAsksForAnAdUntilResume() {
        Application.platform = RuntimePlatform.LinuxPlayer;
        spinner.loading = true;
        pause.OnMouseUp();
        Assert.Contains("video ad asked for", log.ToString());
        Assert.Equal(0f, Time.timeScale);
        Assert.True(pauseWindow.active);
        float angle = DrawnAngle();
        spinner.Update();
        // At time scale 0 the stub's deltaTime is 0, so the spinner must not turn.
        Assert.Equal(angle, DrawnAngle());
        resume.OnMouseUp();
        Assert.Equal(1f, Time.timeScale);
        Assert.False(pauseWindow.active);
    }

    [Fact]
    public void NextRoundAndMainMenuLoadTheirLevelAtFullSpeed() {
        Application.platform = RuntimePlatform.LinuxPlayer;
        foreach ((PauseScript button, string level) in new[] { (nextRound, "GamePlay1Scene"), (mainMenu, "MenuScene") }) {
            // The scale is set to zero first, so only the button can bring it back to 1.
            Time.timeScale = 0f;
            button.OnMouseUp();
            Assert.Equal(level, Application.loadedLevelName);
            Assert.Equal(1f, Time.timeScale);
        }
        Assert.Contains("interstitial asked for", log.ToString());
    }

    [Fact]
    public void TouchesDriveTheButtonOnPhonesAndTheMouseElsewhere() {
        void Touch(TouchPhase phase, float x) {
            Input.touches = new[] { new Touch(phase, new Vector2(x, 1)) };
            resume.Update();
            Input.touches = new Touch[0];
        }
        void AssertState(Texture2D texture, bool paused) {
            Assert.Same(texture, resume.btn_gui.texture);
            Assert.Equal(paused, pauseWindow.active);
        }
        Application.platform = RuntimePlatform.Android;
        pauseWindow.active = true;
        Touch(TouchPhase.Began, 1);
        AssertState(resume.btn_slctr_txture, true);
        // At x = -1 the touch misses the 0 to 100 inset, so the texture resets but resume does not
        // fire.
        Touch(TouchPhase.Ended, -1);
        AssertState(resume.btn_nrml_txture, true);
        Touch(TouchPhase.Began, 1);
        Touch(TouchPhase.Ended, 1);
        AssertState(resume.btn_nrml_txture, false);
        pauseWindow.active = true;
        resume.OnMouseEnter();
        resume.OnMouseUp();
        AssertState(resume.btn_nrml_txture, true);
        Application.platform = RuntimePlatform.LinuxPlayer;
        resume.OnMouseEnter();
        resume.OnMouseUp();
        AssertState(resume.btn_slctr_txture, false);
        resume.OnMouseExit();
        AssertState(resume.btn_nrml_txture, false);
    }

    [Fact]
    public void SpinnerTurnsAboutTheScreenCentreOnlyWhileLoading() {
        Time.timeScale = 1f;
        spinner.loading = true;
        float angle = DrawnAngle();
        spinner.Update();
        // Each Update should add 300 × deltaTime, which is 300 × 1/60 = 5 degrees at scale 1,
        // wrapped at 360 and compared to 3 decimals.
        Assert.Equal((angle + 300f * Time.deltaTime) % 360, DrawnAngle(), 3);
        // The centre of a 1080 by 1920 screen is (540, 960), and the 70 px icon starts 35 less on
        // each axis.
        Assert.Contains("at Rect { x = 505, y = 925, width = 70, height = 70 }", log.ToString());
        Assert.Contains("about Vector2 { x = 540, y = 960 }", log.ToString());
        spinner.loading = false;
        // The log is cleared so the empty check sees only the call made with loading off.
        log.GetStringBuilder().Clear();
        spinner.OnGUI();
        Assert.Empty(log.ToString());
    }

    [Fact]
    public void BannerStaysWhileItsAnimationPlaysAndHidesOnceItEnds() {
        banner.gameObject.active = true;
        banner.gameObject.animation.Play(banner.animationname);
        banner.Update();
        Assert.True(banner.gameObject.active);
        banner.gameObject.animation.Stop();
        banner.Update();
        Assert.False(banner.gameObject.active);
    }
}
