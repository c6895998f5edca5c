/*
 * Runs console lines as host commands until input ends or quit.
 */
using System;
using UnityEngine;

Host.Start();
string line;
while (!Engine.quit && (line = Console.ReadLine()) != null)
	if (line.Trim().Length > 0)
		Host.Run(line);
