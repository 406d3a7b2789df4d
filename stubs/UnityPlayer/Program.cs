// Stand-in for the Unity player on the device: loads the scene (AndroidUnityInteract and the UI_Manage
// prefab), then runs one frame after each command read from standard input: "click NAME", "key NAME",
// "wait SECONDS" (that many seconds of frames), "look" (the screen dump, no frame), or the match's
// "match STAGE BLUE RED BLUE_GOALS RED_GOALS" and "prematch my|opps" (Match.cs). At the end of input,
// or once the game quits, it saves PlayerPrefs and ends.
using System;
using UnityEngine;

new GameObject("AndroidUnityInteract").AddComponent<AndroidUnityInteract>();
UnityEngine.Object.Instantiate(Resources.Load("UI_Manage"));
string line;
while (!Engine.quit && (line = Console.ReadLine()) != null)
{
	string[] words = line.Trim().Split(' ', 2);
	string argument = words.Length > 1 ? words[1].Trim() : "";
	switch (words[0])
	{
		case "click":
			if (!Engine.Click(argument))
				Console.WriteLine("no active object named " + argument);
			Engine.Frame();
			break;
		case "key":
			if (Enum.TryParse(argument, out KeyCode key))
				Engine.Press(key);
			else
				Console.WriteLine("keys: " + string.Join(", ", Enum.GetNames<KeyCode>()));
			Engine.Frame();
			break;
		case "wait":
			for (int frame = 0; frame < float.Parse(argument) * 30 && !Engine.quit; frame++)
				Engine.Frame();
			break;
		case "match":
			if (!Match.Pause(argument))
				Console.WriteLine("match STAGE BLUE RED BLUE_GOALS RED_GOALS, stages: " + string.Join(", ", Enum.GetNames<CurrentGameTimeStage>()));
			Engine.Frame();
			break;
		case "prematch":
			if (!Match.PreMatch(argument))
				Console.WriteLine("teams: my, opps");
			Engine.Frame();
			break;
		case "look":
			Console.Write(Engine.Dump() + Match.State());
			break;
		default:
			Console.WriteLine("commands: click NAME, key NAME, wait SECONDS, look, match STAGE BLUE RED BLUE_GOALS RED_GOALS, prematch my|opps");
			break;
	}
}
PlayerPrefs.Save();
