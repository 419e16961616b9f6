/*
 * Runs a two-page level-select screen. Start reads the saved progress count, unlocks the matching
 * buttons and slides in the first page; the arrow buttons swap pages after a one-second slide-out.
 * Picking a level reads its number from the clicked button's name and stores one-hot Staglevel
 * flags in PlayerPrefs. It then writes that level's values into static fields of DragonCounter and
 * GUI_Controller and loads the Snow or Jungle scene asynchronously. Static fields and PlayerPrefs
 * outlive the scene change, so the chosen settings carry over.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class SelectedLevel : MonoBehaviour
{
    /// <summary>
    /// Saved progress count. PlayerPrefs.GetInt returns 0 when the key has never been written, and
    /// GetWhichLevelLocked treats 0 as only level 1 open.
    /// </summary>
    int completedlevels;
    /// <summary>
    /// Replaced in Start only when this object has its own AudioSource; otherwise the inspector
    /// value stays.
    /// </summary>
    public AudioSource mySource;

    /// <summary>
    /// Two pages, indexes 0 and 1. Each must carry an Animator with slidein and slideout states, or
    /// the Play calls throw.
    /// </summary>
    public GameObject[] panel;
    public Button leftBtn;
    public Button rightBtn;

    /// <summary>
    /// levelBtn and lockedBtn are parallel: index i in both belongs to level i + 1, so lockedBtn
    /// must be at least as long as levelBtn.
    /// </summary>
    public List<Button> levelBtn = new List<Button>();
    public List<Image> lockedBtn = new List<Image>();
    public GameObject loading;

    void Start ()
    {
        if (GetComponent<AudioSource>() != null)
        {
            mySource = GetComponent<AudioSource>();
        }

        completedlevels = PlayerPrefs.GetInt("StagLevelCompleted");
        Debug.Log("completedlevels:" + completedlevels);
        GetWhichLevelLocked();
        leftBtn.gameObject.SetActive(false);
        rightBtn.gameObject.SetActive(true);
        panel[0].SetActive(true);
        panel[0].GetComponent<Animator>().Play("slidein");
    }

    void Update()
    {

    }
    
    public void setRight()
    {
        // Acts only while page one is in the hierarchy.
        if (panel[0].activeInHierarchy )
        {
            panel[0].GetComponent<Animator>().Play("slideout");
            // The coroutine is started by name, so this string must match the method name exactly.
            StartCoroutine("WaitFOrPanel2");
        }
    }

    IEnumerator WaitFOrPanel2()
    {
        // The one-second wait gives slideout time to play before the pages swap, so it must stay
        // in step with that animation's length.
        yield return new WaitForSeconds(1.0f);
        panel[1].SetActive(true);
        panel[1].GetComponent<Animator>().Play("slidein");
        panel[0].SetActive(false);
        leftBtn.gameObject.SetActive(true);
        // Page two is the last page, so only the left arrow remains.
        rightBtn.gameObject.SetActive(false);
    }

    public void setLeft()
    {
        if (panel[1].activeInHierarchy)
        {
            panel[1].GetComponent<Animator>().Play("slideout");
            StartCoroutine("WaitFOrPanel1");
        }
    }

    IEnumerator WaitFOrPanel1()
    {
        yield return new WaitForSeconds(1.0f);
        panel[0].SetActive(true);
        panel[0].GetComponent<Animator>().Play("slidein");
        panel[1].SetActive(false);
        leftBtn.gameObject.SetActive(false);
        // Back on page one, only the right arrow remains.
        rightBtn.gameObject.SetActive(true);
    }

    public void SetselectedLevel()
    {
        // The clicked button's name must be the bare level number, such as "7". Any other name
        // makes int.Parse throw before any flag is written or any scene is loaded.
        int selectedlevel = int.Parse(EventSystem.current.currentSelectedGameObject.name);
        // Writes one-hot flags with 1-based keys. Choosing level 3 with 20 buttons sets Staglevel3
        // to 1 and the other nineteen keys to 0.
        for (int i = 1; i <= levelBtn.Count; i++)
        {
            if (selectedlevel == i)
            {
                PlayerPrefs.SetInt("Staglevel" + i, 1);
            }
            else
            {
                PlayerPrefs.SetInt("Staglevel" + i, 0);
            }
        }

        // Per-level table for the four statics, and the hint's deer count always matches
        // totalanimals. A number outside 1 to 20 matches no branch, so the statics keep whatever
        // they held while a scene still loads.
        if (selectedlevel ==  1)
        {
            Debug.Log("level loaded 1");
            DragonCounter.totalanimals = 1;
            DragonCounter.activeanimals = 2;
            GUI_Controller.time_Limit = 15;
            GUI_Controller.hint = "Hunt One deer with\nsniper gun.";
        }
        else if (selectedlevel == 2)
        {
            Debug.Log("level loaded 2");
            DragonCounter.totalanimals = 1;
            DragonCounter.activeanimals = 2;
            GUI_Controller.time_Limit = 15;
            GUI_Controller.hint = "Hunt One deer with\nsniper gun.";
        }
        else if (selectedlevel == 3)
        {
            Debug.Log("level loaded 3");
            DragonCounter.totalanimals = 2;
            DragonCounter.activeanimals = 3;
            GUI_Controller.time_Limit = 20;
            GUI_Controller.hint = "Hunt Two deer with\nsniper gun.";
        }
        else if (selectedlevel == 4)
        {
            Debug.Log("level loaded 4");
            DragonCounter.totalanimals = 2;
            DragonCounter.activeanimals = 3;
            GUI_Controller.time_Limit = 20;
            GUI_Controller.hint = "Hunt Two deer with\nsniper gun.";
        }
        else if (selectedlevel == 5)
        {
            Debug.Log("level loaded 5");
            DragonCounter.totalanimals = 2;
            DragonCounter.activeanimals = 3;
            GUI_Controller.time_Limit = 25;
            GUI_Controller.hint = "Hunt Two deer with\nsniper gun.";
        }
        else if (selectedlevel == 6)
        {
            DragonCounter.totalanimals = 2;
            DragonCounter.activeanimals = 3;
            GUI_Controller.time_Limit = 20;
            GUI_Controller.hint = "Hunt Two deer with\nsniper gun.";
        }
        else if (selectedlevel == 7)
        {
            // From level 7 on, activeanimals equals totalanimals; levels 1 to 6 set one more
            // active than the count in the hint.
            DragonCounter.totalanimals = 3;
            DragonCounter.activeanimals = 3;
            GUI_Controller.time_Limit = 20;
            GUI_Controller.hint = "Hunt Three deer with\nsniper gun.";
        }
        else if (selectedlevel == 8)
        {
            DragonCounter.totalanimals = 3;
            DragonCounter.activeanimals = 3;
            GUI_Controller.time_Limit = 25;
            GUI_Controller.hint = "Hunt Three deer with\nsniper gun.";
        }
        else if (selectedlevel == 9)
        {
            DragonCounter.totalanimals = 4;
            DragonCounter.activeanimals = 4;
            GUI_Controller.time_Limit = 25;
            GUI_Controller.hint = "Hunt Four deer with\nsniper gun.";
        }
        else if (selectedlevel == 10)
        {
            DragonCounter.totalanimals = 4;
            DragonCounter.activeanimals = 4;
            GUI_Controller.time_Limit = 30;
            GUI_Controller.hint = "Hunt Four deer with\nsniper gun.";
        }
        else if (selectedlevel == 11)
        {
            DragonCounter.totalanimals = 5;
            DragonCounter.activeanimals = 5;
            GUI_Controller.time_Limit = 30;
            GUI_Controller.hint = "Hunt Five deer with\nsniper gun.";
        }
        else if (selectedlevel == 12)
        {
            DragonCounter.totalanimals = 5;
            DragonCounter.activeanimals = 5;
            GUI_Controller.time_Limit = 35;
            GUI_Controller.hint = "Hunt Five deer with\nsniper gun.";
        }
        else if (selectedlevel == 13)
        {
            DragonCounter.totalanimals = 6;
            DragonCounter.activeanimals = 6;
            GUI_Controller.time_Limit = 35;
            GUI_Controller.hint = "Hunt Six deer with\nsniper gun.";
        }
        else if (selectedlevel == 14)
        {
            DragonCounter.totalanimals = 6;
            DragonCounter.activeanimals = 6;
            GUI_Controller.time_Limit = 35;
            GUI_Controller.hint = "Hunt Six deer with\nsniper gun.";
        }
        else if (selectedlevel == 15)
        {
            DragonCounter.totalanimals = 7;
            DragonCounter.activeanimals = 7;
            GUI_Controller.time_Limit = 40;
            GUI_Controller.hint = "Hunt Seven deer with\nsniper gun.";
        }
        else if (selectedlevel == 16)
        {
            DragonCounter.totalanimals = 8;
            DragonCounter.activeanimals = 8;
            GUI_Controller.time_Limit = 40;
            GUI_Controller.hint = "Hunt Eight deer with\nsniper gun.";
        }
        else if (selectedlevel == 17)
        {
            DragonCounter.totalanimals = 9;
            DragonCounter.activeanimals = 9;
            GUI_Controller.time_Limit = 40;
            GUI_Controller.hint = "Hunt Nine deer with\nsniper gun.";
        }
        else if (selectedlevel == 18)
        {
            DragonCounter.totalanimals = 9;
            DragonCounter.activeanimals = 9;
            GUI_Controller.time_Limit = 40;
            GUI_Controller.hint = "Hunt Nine deer with\nsniper gun.";
        }
        else if (selectedlevel == 19)
        {
            DragonCounter.totalanimals = 10;
            DragonCounter.activeanimals = 10;
            GUI_Controller.time_Limit = 45;
            GUI_Controller.hint = "Hunt Ten deer with\nsniper gun.";
        }
        else if (selectedlevel == 20)
        {
            DragonCounter.totalanimals = 10;
            DragonCounter.activeanimals = 10;
            GUI_Controller.time_Limit = 30;
            GUI_Controller.hint = "Hunt Ten deer with\nsniper gun.";
        }

        // Odd levels go to Snow and even ones to Jungle, so level 7 loads Snow and level 8 loads
        // Jungle.
        if(selectedlevel % 2 == 1)
        {
            Application.LoadLevelAsync("Snow");
        }
        else
        {
            Application.LoadLevelAsync("Jungle");
        }
        LoadingImage.loadingstart = true;
    }

    /// <summary>
    /// Unlocks button i when completedlevels is at least i + 1. A saved 3 opens levels 1 to 3 and
    /// locks level 4 onward, and each locked button also shows its lock image.
    /// </summary>
    void GetWhichLevelLocked()
    {
        for (int i = 0; i < levelBtn.Count; i++)
        {
            if (completedlevels >= i + 1)
            {
                levelBtn[i].interactable = true;
                lockedBtn[i].gameObject.SetActive(false);
            }
            else
            {
                // With no saved progress the first level still opens. A saved 1 gives the same
                // result through the first branch.
                if (i == 0 && completedlevels == 0)
                {
                    levelBtn[i].interactable = true;
                    lockedBtn[i].gameObject.SetActive(false);
                }
                else
                {
                    levelBtn[i].interactable = false;
                    lockedBtn[i].gameObject.SetActive(true);
                }
            }
        }
    }

    public void CallBack()
    {
        LoadingImage.loadingstart = true;
        // Returns to the Newmenu scene asynchronously, without touching the level flags.
        Application.LoadLevelAsync("Newmenu");
    }

    public void OpenLink1()
    {
        // Opens one fixed store page outside the game.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.alleria.duckhunting.freegame");
    }

}
