using UnityEngine;

/// <summary>
/// The loading image, shown once loadingstart is raised.
/// </summary>
public class LoadingImage : MonoBehaviour
{
    public static bool loadingstart;
}
