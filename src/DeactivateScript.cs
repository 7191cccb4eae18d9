/// <summary>
/// Hides its own GameObject once the named animation is no longer playing.
/// </summary>
[System.Serializable]
public class DeactivateScript : UnityEngine.MonoBehaviour {
    public string animationname;
    public void Start() {
    }
    public void Update() {
        if (!gameObject.animation.IsPlaying(animationname)) gameObject.active = false;
    }
}
