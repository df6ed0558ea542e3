// The start: does the host's part for the opening dialog. It lays the scene in code, as the scene
// file would, runs the stand-in engine's frames and turns what the user types into input: an empty
// line is a click, "esc" presses Escape, a language code presses that language's button.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

FontContainer fonts = new GameObject("FontEditor").AddComponent<FontContainer>();
fonts.standart = new Font();
fonts.tr = new Font();
pause menu = new GameObject("pause").AddComponent<pause>();
menu.paus = false;
menu.obj = new GameObject("pause menu");
menu.obj.SetActive(false);
menu.sl_sfx = new GameObject("sfx").AddComponent<Slider>();
menu.am = new AudioMixer();
Text title = new GameObject("title").AddComponent<Text>();
title.gameObject.AddComponent<defaultText>();
Dictionary<string, langButton> buttons = new Dictionary<string, langButton>();
foreach (string code in new[] { "RU", "EN", "CH", "JP", "ES", "GR", "FR", "TR" })
{
    buttons[code] = new GameObject(code).AddComponent<langButton>();
    buttons[code].lang = code;
}
GameObject dialog = new GameObject("dialog");
dialog.AddComponent<Dialog>();
new GameObject("frame").transform.parent = dialog.transform;
Text[] lines = new Text[3];
for (int i = 0; i < lines.Length; i++)
{
    lines[i] = new GameObject("line " + i).AddComponent<Text>();
    lines[i].transform.parent = dialog.transform;
    ffff line = lines[i].gameObject.AddComponent<ffff>();
    line.numberDialog = i;
    line.One = dialog;
    line.last = i == lines.Length - 1;
    lines[i].gameObject.SetActive(i == 0);
}

bool ended = false;
SceneManager.sceneLoaded += scene =>
{
    Console.WriteLine("scene loaded: " + scene.name);
    ended = scene.name == "mainMenu";
};
Show();
for (string input; !ended && (input = Console.ReadLine()) != null;)
{
    if (input == "")
    {
        Engine.Press(KeyCode.Mouse0);
    }
    else if (input == "esc")
    {
        Engine.Press(KeyCode.Escape);
    }
    else if (buttons.TryGetValue(input, out langButton button))
    {
        button.press();
    }
    Show();
}

// Two seconds of frames, then what is on screen.
void Show()
{
    Engine.Run(2f);
    if (!ended)
    {
        Console.WriteLine($"{title.text} | {Array.Find(lines, l => l.gameObject.active)?.text}{(menu.obj.active ? " | pause menu" : "")}");
    }
}
