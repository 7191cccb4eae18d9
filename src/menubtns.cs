/// <summary>
/// Holds one static flag: while it is true, speaker clicks leave the sound setting unchanged.
/// </summary>
[System.Serializable]
public class menubtns : UnityEngine.MonoBehaviour {
    public static bool is_child_window_show;
}
