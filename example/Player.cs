// Plays the Unity player's part: builds the scene, sends Awake and Start, then runs the commands
// read from standard input, one a line (see README.md).
using System;
using UnityEngine;

static class Player
{
	static T Add<T>(string name) where T : Component
	{
		var g = new GameObject(name);
		g.AddComponent<Renderer>();
		return g.AddComponent<T>();
	}

	static void Main(string[] args)
	{
		Application.absoluteURL = args.Length > 0 ? args[0] : "";
		Add<PProtect>("PProtect");
		var splash = Add<logo>("Logo");
		splash.blackScreen = new Texture { name = "blackScreen" };
		splash.blackScreen2 = new Texture { name = "blackScreen2" };
		Add<MenuButton>("Play");
		Add<MenuButton>("Quit").isQuit = true;
		Add<Link>("Links");
		var servers = Add<ServerChose>("Servers");
		servers.lob = new GameObject("Lobby");
		servers.serverdialog = new GameObject("ServerDialog");
		Add<SpawnProtection>("Soldier");
		GameObject.SendToAll("Awake");
		GameObject.SendToAll("Start");

		string line;
		while ((line = Console.ReadLine()) != null)
		{
			var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0) continue;
			try
			{
				var target = GameObject.Find(w[0]);
				if (w[0] == "frame")
				{
					Input.mouseDown = line.Contains("click");
					GameObject.SendToAll("Update");
					// OnGUI runs once for each GUI event of the frame: layout first, then repaint.
					foreach (var type in new[] { EventType.Layout, EventType.Repaint })
					{
						Event.current.type = type;
						GameObject.SendToAll("OnGUI");
					}
				}
				else if (target != null)
					target.SendMessage(w[1], w.Length > 2 ? int.Parse(w[2]) : null);
				else
				{
					var type = Type.GetType(w[0]);
					var property = type.GetProperty(w[1]);
					if (property != null) property.GetValue(null);
					else type.GetMethod(w[1]).Invoke(null, null);
				}
			}
			catch (Exception e)
			{
				Console.WriteLine(e.GetBaseException().GetType().Name + ": " + e.GetBaseException().Message);
			}
		}
	}
}
