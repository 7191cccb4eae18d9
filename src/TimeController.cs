/// <summary>
/// Holds the score as one static int, and each counted basket adds three.
/// </summary>
[System.Serializable]
public class TimeController : UnityEngine.MonoBehaviour {
    public static int curScore;
}
