/// <summary>
/// Draws a texture spinning at the screen centre while loading is true. Update advances the angle,
/// and OnGUI rotates the GUI around the centre before drawing.
/// </summary>
[System.Serializable]
public class LoadingSpinner : UnityEngine.MonoBehaviour {
    public bool loading;
    public UnityEngine.Texture loadingTexture;
    public float size;
    private float rotAngle;
    public float rotSpeed;
    public LoadingSpinner() {
        size = 70f;
        rotSpeed = 300f;
    }
    public void Update() {
        // The angle grows by rotSpeed degrees per second, e.g. 300 × 0.02 s = 6 degrees in that
        // frame.
        if (loading) rotAngle += rotSpeed * UnityEngine.Time.deltaTime;
    }
    public void OnGUI() {
        if (loading) {
            UnityEngine.Vector2 pivot = new UnityEngine.Vector2(UnityEngine.Screen.width / 2, UnityEngine.Screen.height / 2);
            // The modulo keeps the drawn angle within 0–360, while rotAngle itself keeps growing.
            UnityEngine.GUIUtility.RotateAroundPivot(rotAngle % 360, pivot);
            float left = (UnityEngine.Screen.width - size) / 2;
            float top = (UnityEngine.Screen.height - size) / 2;
            UnityEngine.Rect area = new UnityEngine.Rect(left, top, size, size);
            UnityEngine.GUI.DrawTexture(area, loadingTexture);
        }
    }
}
