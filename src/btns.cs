/// <summary>
/// Lists the button kinds, and Scene.Button names each button object after its value.
/// </summary>
public enum btns {
    Mainmenu,
    Next_round,
    Pause,
    Resume
}
