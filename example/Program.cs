// The host's part for the first scene, 1_Main_scene: the objects that mainscene's fields name, mainscene on its own
// object, the player loop playing the intro, the menu's buttons pressed, and the level that play loads.
using System;
using UnityEngine;

// Every object gets an Animator, switched off, so any GetComponent<Animator>() on it finds one.
GameObject Make(string name)
{
	var made = new GameObject(name);
	made.AddComponent<Animator>().enabled = false;
	return made;
}

var menu = new GameObject("menu").AddComponent<mainscene>();
menu.pla = Make("play button");
menu.titl = Make("title");
menu.titl2 = Make("title 2");
menu.rat_btn = Make("rate button");
menu.vbtnf = Make("sound off button");
menu.vbtno = Make("sound on button");
menu.exi = Make("exit button");
menu.exitlog = Make("exit dialog");
menu.pan = Make("settings panel");
menu.d1 = Make("settings open button");
menu.d2 = Make("settings close button");
menu.clk = Make("click").AddComponent<AudioSource>();
menu.bg = Make("music").AddComponent<AudioSource>();

// Lets the intro play out before any button is pressed.
Player.Run(4f);
Console.WriteLine($"intro: title at {menu.titl.transform.localPosition}, play at {menu.pla.transform.localPosition}, rate at {menu.rat_btn.transform.localPosition}");
// SendMessage calls the named method on the scripts of menu's object, as a button press would.
menu.gameObject.SendMessage("voff");
Console.WriteLine($"sound off: music on {GameManager.Instance.musicOn}, music enabled {menu.bg.enabled}");
menu.gameObject.SendMessage("von");
Console.WriteLine($"sound on: music on {GameManager.Instance.musicOn}, music enabled {menu.bg.enabled}");
menu.gameObject.SendMessage("rateus");
Console.WriteLine($"rate: opens {Player.openedURL}");
menu.gameObject.SendMessage("play_btn");
// The loop runs again after play so the load it starts can take place before loadedLevel is read.
Player.Run(2f);
Console.WriteLine($"level loaded: {Player.loadedLevel}");
