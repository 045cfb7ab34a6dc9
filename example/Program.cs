// Starts the game on the stand-in engine and plays it from commands typed one a line.
using System;
using UnityEngine;

Scenes.Start();
string line;
while (!Engine.quit && (line = Console.ReadLine()) != null)
	Commands.Run(line);
