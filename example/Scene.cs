using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// What the scene file holds in the game, wired by hand: one object for each script with its
/// Inspector fields filled. Loading it and running frames play the engine's part.
/// </summary>
public class Scene
{
    public const float FrameTime = 1f / 64;

    public readonly List<GameObject> objects = new List<GameObject>();
    public readonly SelectedLevel menu;
    public readonly RandomCrossAdsIcon crossAds;
    public readonly Heyzap_Calling ads;
    public readonly GameObject weapon;

    /// <summary>
    /// Loads the scene on a device whose saved progress is given as KEY=VALUE pairs, then sends
    /// Awake and Start to every object, as Unity does.
    /// </summary>
    public Scene(params string[] saved)
    {
        PlayerPrefs.DeleteAll();
        foreach (var pair in saved.Select(s => s.Split('=')))
            PlayerPrefs.SetInt(pair[0], int.Parse(pair[1]));

        menu = Add<SelectedLevel>("LevelSelect");
        menu.gameObject.AddComponent<AudioSource>();
        menu.panel = new[] { new GameObject("Page1"), new GameObject("Page2") };
        foreach (var page in menu.panel) page.AddComponent<Animator>();
        menu.panel[1].SetActive(false);
        for (int level = 1; level <= 20; level++)
        {
            // Levels 1 to 10 stand on the first page, 11 to 20 on the second.
            menu.levelBtn.Add(new GameObject(level.ToString()).AddComponent<Button>());
            menu.lockedBtn.Add(new GameObject("Lock" + level).AddComponent<Image>());
        }
        menu.leftBtn = new GameObject("Left").AddComponent<Button>();
        menu.rightBtn = new GameObject("Right").AddComponent<Button>();
        menu.loading = new GameObject("Loading");

        crossAds = Add<RandomCrossAdsIcon>("CrossAds");
        crossAds.adsIcon = Enumerable.Range(1, 5).Select(i => new GameObject("Icon" + i)).ToArray();

        ads = Add<Heyzap_Calling>("Heyzap");

        weapon = Add<Weapon_Rotation>("Weapon").gameObject;
        weapon.AddComponent<AudioSource>();
        weapon.AddComponent<WeaponButton>().btnClick = new AudioClip { name = "click" };

        var testing = Add<TestingGamePlay>("TestingGamePlay");
        testing.activeAnimal = 3;
        testing.killAnimal = 2;
        testing.killAnimalTime = 20;

        Add<RandomPlayerPos>("Player").playerPos = Enumerable.Range(1, 3).Select(i => new GameObject("Pos" + i).transform).ToArray();

        Send("Awake");
        Send("Start");
    }

    T Add<T>(string name) where T : MonoBehaviour, new()
    {
        var gameObject = new GameObject(name);
        objects.Add(gameObject);
        return gameObject.AddComponent<T>();
    }

    void Send(string message)
    {
        foreach (var gameObject in objects) gameObject.SendMessage(message);
    }

    /// <summary>
    /// Does what a tap does: a number taps that level's button, which is ignored while it is not
    /// interactable; any other word calls the method of that name, as the button wired to it.
    /// </summary>
    public void Tap(string what)
    {
        if (int.TryParse(what, out _))
        {
            var button = menu.levelBtn.Find(b => b.gameObject.name == what);
            if (button == null || !button.interactable) return;
            EventSystem.current.SetSelectedGameObject(button.gameObject);
            what = nameof(SelectedLevel.SetselectedLevel);
        }
        Send(what);
    }

    /// <summary>
    /// Runs frames for the given game time: the clock advances, coroutines due resume, and every
    /// object gets Update.
    /// </summary>
    public void Frames(float seconds)
    {
        for (int frame = 0; frame < seconds / FrameTime; frame++)
        {
            Time.Step(FrameTime);
            Send("Update");
        }
    }
}
