// The start: plays Unity's part for the game's scripts. Arguments: [Menu|Tutorial|MainScene]
// [English|Russian]; then input lines (see Scenes.Do), until end of input or Application.Quit.
using System;
using UnityEngine;

if (args.Length > 1) Application.systemLanguage = Enum.Parse<SystemLanguage>(args[1]);
bool quit = false;
Application.quitting += () => quit = true;
Scenes.Load(args.Length > 0 ? args[0] : "Menu");
string line;
while (!quit && (line = Console.ReadLine()) != null) Scenes.Do(line);
