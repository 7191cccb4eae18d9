/// <summary>
/// Plays or stops the attached audio at start, depending on whether the "sound" preference is 1.
/// </summary>
[System.Serializable]
public class MusicScript : UnityEngine.MonoBehaviour {
    public void Start() => set_music();
    public void Update() {
    }
    public void set_music() {
        if (UnityEngine.PlayerPrefs.GetInt("sound") == 1) audio.Play(); else audio.Stop();
    }
}
