// The start: loads the scene with the saved progress given as KEY=VALUE, taps the other arguments
// in order, and prints what the screen would show.
using System;
using System.Linq;
using UnityEngine;

// Arguments containing '=' are the saved progress pairs. The Scene stores them before it sends
// Awake and Start, so the scripts read them on load.
var scene = new Scene(args.Where(a => a.Contains('=')).ToArray());
// At a FrameTime of 1/64 s, 1.5 s runs 96 frames, so the coroutines started in Start get to pass
// their waits.
scene.Frames(1.5f);
// The other arguments are tapped in command-line order, and each tap gets its own 1.5 s so that
// its delayed effects finish before the next tap.
foreach (var tap in args.Where(a => !a.Contains('=')))
{
    Console.WriteLine("> tap " + tap);
    scene.Tap(tap);
    scene.Frames(1.5f);
}

var menu = scene.menu;
// Matching interactable against open splits the 20 buttons into two disjoint lists of level
// numbers.
string Levels(bool open) => string.Join(" ", menu.levelBtn.Where(b => b.interactable == open).Select(b => b.gameObject.name));
// Returns the label only while the object is active, so the concatenations print just what is
// visible, such as "1" and "right" on the first page.
string Shown(GameObject gameObject, string name) => gameObject.activeSelf ? name : "";

Console.WriteLine();
Console.WriteLine("Open levels: " + Levels(true));
Console.WriteLine("Locked levels: " + Levels(false));
Console.WriteLine("Page shown: " + Shown(menu.panel[0], "1") + Shown(menu.panel[1], "2")
    + ", arrow: " + Shown(menu.leftBtn.gameObject, "left") + Shown(menu.rightBtn.gameObject, "right"));
Console.WriteLine("Cross-promotion icon: " + string.Concat(scene.crossAds.adsIcon.Select(i => Shown(i, i.name))));
// A key that was never saved reads as 0, so only levels whose key holds 1 are listed.
Console.WriteLine("Staglevel set: " + string.Join(" ", Enumerable.Range(1, 20).Where(i => PlayerPrefs.GetInt("Staglevel" + i) == 1)));
Console.WriteLine($"DragonCounter: totalanimals {DragonCounter.totalanimals}, activeanimals {DragonCounter.activeanimals}");
Console.WriteLine($"GUI_Controller: time_Limit {GUI_Controller.time_Limit}, hint \"{GUI_Controller.hint.Replace("\n", "\\n")}\"");
Console.WriteLine("LoadingImage.loadingstart: " + LoadingImage.loadingstart);
Console.WriteLine($"Heyzap_Calling: outputMessage \"{scene.ads.outputMessage}\", isAvailable {scene.ads.isAvailable}");
Console.WriteLine("Weapon angle about up: " + scene.weapon.transform.eulerAngles.y);
