// The start: does the engine's part for the game's first screen. It makes the persistent game
// master and the main menu as the scene would hold them, then reads key names (DownArrow, UpArrow,
// Return, ...) from standard input, one a line, presses each for one frame and prints the menu
// entry shown and the active scene.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

GameObject master = new GameObject("asdmaster");
master.tag = "asdmaster";
master.SetActive(false);
asdmaster asd = master.AddComponent<asdmaster>();
asd.isPC = true;
asd.androidCanvasasd = new GameObject("androidCanvas");

GameObject menu = new GameObject("menu");
menu.SetActive(false);
ControlMenu control = menu.AddComponent<ControlMenu>();
control.arrimgs = new GameObject[6];
for (int i = 0; i < control.arrimgs.Length; i++)
{
    control.arrimgs[i] = new GameObject("entry " + i);
}
control.sonido = menu.AddComponent<AudioSource>();

master.SetActive(true);
menu.SetActive(true);

string line;
while ((line = Console.ReadLine()) != null)
{
    KeyCode key = Enum.Parse<KeyCode>(line.Trim());
    Input.Press(key);
    Engine.Frame(1 / 60f);
    Input.Release(key);
    int shown = Array.FindIndex(control.arrimgs, e => e.activeSelf);
    Console.WriteLine(key + ": entry " + shown + " shown, scene " + SceneManager.GetActiveScene().buildIndex);
}
