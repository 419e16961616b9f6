/*
 * Seeds level 1's flag and the static animal counts, time limit and hint from inspector values in
 * Awake, overriding whatever the level menu set.
 */
using UnityEngine;

public class TestingGamePlay : MonoBehaviour
{
    public int activeAnimal = 1;
    public int killAnimal = 1;
    public int killAnimalTime = 1;

    // Use this for initialization
    void Awake()
    {
        PlayerPrefs.SetInt("Staglevel1", 1);
        DragonCounter.activeanimals = activeAnimal;
        DragonCounter.totalanimals = killAnimal;
        GUI_Controller.time_Limit = killAnimalTime;
        GUI_Controller.hint = "Hunt " + killAnimal + " deer with\nsniper gun.";
    }

    void Update()
    {

    }
}
