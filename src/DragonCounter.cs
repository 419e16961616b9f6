using UnityEngine;

/// <summary>
/// Counts the deer of a hunt: how many must be killed and how many are active.
/// </summary>
public class DragonCounter : MonoBehaviour
{
    public static int totalanimals;
    public static int activeanimals;
}
