// The start: loads the game's one scene and plays one command a line from standard input, until
// the game quits or the input ends.
using System;
using UnityEngine;

Scene scene = Scene.Load();
string line;
while (!Application.quitting && (line = Console.ReadLine()) != null)
{
    scene = scene.Play(line.Trim());
}
