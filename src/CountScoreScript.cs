/// <summary>
/// Awards three points to the shared TimeController.curScore when an object tagged basketball_1
/// enters this trigger. It plays the score sound if sound is enabled, then replaces the bowling
/// ball with a copy at a fixed spawn point.
/// </summary>
[System.Serializable]
public class CountScoreScript : UnityEngine.MonoBehaviour {
    private UnityEngine.GameObject Ball;
    public UnityEngine.AudioClip scoreSound;
    public UnityEngine.AudioClip comboSound;
    public void Start() => Ball = UnityEngine.GameObject.Find("bowlingBall");
    public void Score_sound() {
        // PlayerPrefs.GetInt returns 0 for a missing key, so sound stays off until "sound" is
        // stored as 1.
        if (UnityEngine.PlayerPrefs.GetInt("sound") == 1) audio.PlayOneShot(scoreSound);
    }
    public void Combo_sound() {
        if (UnityEngine.PlayerPrefs.GetInt("sound") == 1) audio.PlayOneShot(comboSound);
    }
    public void Update() {
    }
    public void OnTriggerEnter(UnityEngine.Collider hit) {
        if (hit.gameObject.tag == "basketball_1") {
            Ball = UnityEngine.GameObject.Find("bowlingBall");
            TimeController.curScore += 3;
            Score_sound();
            // Destroy is deferred to the end of the frame, so Ball still works as the template for
            // Instantiate below.
            UnityEngine.Object.Destroy(Ball);
            UnityEngine.Vector3 spawnPosition = new UnityEngine.Vector3(0.1837782f, 9.303549f, 14.86812f);
            UnityEngine.Quaternion spawnRotation = UnityEngine.Quaternion.identity;
            UnityEngine.GameObject newBall = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(Ball, spawnPosition, spawnRotation);
            // Instantiate adds a (Clone) suffix, so restoring the name lets the next
            // Find("bowlingBall") locate this copy.
            newBall.name = "bowlingBall";
        }
    }
}
