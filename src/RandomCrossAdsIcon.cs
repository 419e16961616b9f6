/*
 * Picks one of the inspector-assigned icon objects at random on Start, activates it and
 * deactivates every other one, so one cross-promotion icon is visible at a time. The remaining
 * public methods take no arguments and each opens one fixed store page through
 * Application.OpenURL. Because they are public and parameterless, they can be bound to UI button
 * clicks.
 */
using UnityEngine;
using UnityEngine.UI;

public class RandomCrossAdsIcon : MonoBehaviour
{
    /// <summary>
    /// Every element must be assigned. A null entry throws when RandomAdsIcon reaches it, and by
    /// then the earlier icons have already been switched.
    /// </summary>
    public GameObject[] adsIcon;

	void Start ()
    {
        RandomAdsIcon();
	}
	
    /// <summary>
    /// Each call draws a fresh index, so calling it again can change the visible icon or pick the
    /// same one again.
    /// </summary>
    public void RandomAdsIcon()
    {
        Debug.Log("adsIcon.Length: "+adsIcon.Length);
        // Integer Random.Range excludes its upper bound, so the index falls in 0..Length-1. With 5
        // icons, for example, it is 0 to 4.
        int random = Random.Range(0, adsIcon.Length);
        // With an empty array, Random.Range(0, 0) returns 0 and the loop body never runs, so
        // nothing is shown or hidden.
        for (int i = 0; i < adsIcon.Length; i++)
        {
            if(i == random)
            {
                adsIcon[i].SetActive(true);
            }
            else
            {
                adsIcon[i].SetActive(false);
            }
        }
    }

    public void DinoHunting()
    {
        // Opens the page outside the game, and the call returns without waiting for it.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.alleria.dinosaur.hunter.freegame");
    }

    public void BikeAttack()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.solvivo.motoattackrace.free");
    }
    public void CityGunship()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.alleria.cityhelicopter.counterairattack.free");
    }
    public void CommandoStrike()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.solvivo.countershooter.commandogame");
    }
    public void GunshipBattle()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.solvivo.gunship.modernwar.free");
    }
    public void NavyBattle()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.alleria.warshipbattle.gunshipstrike.free");
    }
    public void PoliceSniper()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.solvivo.modernpolicesniper.shootinggame");
    }
    public void ArmySniper()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.solvivo.modernarmysniper.shootinggame");
    }
    public void ZombieShooter()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.alleria.zombieshooter.freegame");
    }
    public void DuckHunter()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.alleria.duckhunting.freegame");
    }
    public void BirdsHunter()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.alleria.birdhunter.gamefree");
    }
    public void ClockLWP()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.solvivo.analogclockcompassfree");
    }
    public void SnakeHunting()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.solvivo.snakehunting.game");
    }
    public void CarvinoreHunting()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.solvivo.realsafari.dino.hunter.game");
    }
}
