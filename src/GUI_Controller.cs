using UnityEngine;

/// <summary>
/// The hunt's screen: its time limit and the hint shown to the player.
/// </summary>
public class GUI_Controller : MonoBehaviour
{
    public static int time_Limit;
    public static string hint;
}
