using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays Unity's part for the levels: starts at level 0 and runs one command, then a frame, at a time.
/// </summary>
public static class Host
{
	public static void Start()
	{
		Levels.Register();
		Application.LoadLevel(0);
		Frame();
	}

	/// <summary>
	/// send METHOD [ARG], key NAME, click X Y, wait SECONDS or gui; lines that start with # are notes.
	/// </summary>
	public static void Run(string line)
	{
		Console.WriteLine("> " + line);
		var words = line.Trim().Split(' ', 2);
		var rest = words.Length > 1 ? words[1] : null;
		switch (words[0])
		{
			case "send":
				var parts = rest.Split(' ', 2);
				Send(parts[0], parts.Length > 1 ? parts[1] : null);
				break;
			case "key":
				Input.keys.Add(Enum.Parse<KeyCode>(rest));
				break;
			case "click":
				Input.click = Vector(rest);
				break;
			case "wait":
				for (int i = (int)Math.Round(float.Parse(rest, CultureInfo.InvariantCulture) / Engine.frameTime); i > 1; i--)
					Frame();
				break;
			case "gui":
				Engine.drawn.ForEach(Console.WriteLine);
				Console.WriteLine("active: " + string.Join(", ", Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.name)));
				break;
			default:
				if (!line.StartsWith("#"))
					Console.WriteLine("unknown command");
				return;
		}
		Frame();
	}

	/// <summary>
	/// Broadcasts a message to the level's objects, as EasyTouch and the first-person kit do, with the
	/// argument read as the receiving method's parameter type.
	/// </summary>
	public static void Send(string method, string text)
	{
		object argument = text;
		var receiver = Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<MonoBehaviour>())
			.Select(c => Engine.Find(c, method))
			.FirstOrDefault(m => m != null && m.GetParameters().Length == 1);
		if (receiver != null && text != null)
		{
			var type = receiver.GetParameters()[0].ParameterType;
			if (type.IsEnum)
				argument = Enum.Parse(type, text);
			else if (type == typeof(MovingJoystick))
				argument = new MovingJoystick { joystickAxis = Vector(text) };
		}
		foreach (var root in Engine.objects.Where(o => o.transform.parent == null).ToList())
			root.BroadcastMessage(method, argument, SendMessageOptions.DontRequireReceiver);
	}

	static Vector2 Vector(string text)
	{
		var xy = text.Split(' ').Select(v => float.Parse(v, CultureInfo.InvariantCulture)).ToArray();
		return new Vector2(xy[0], xy[1]);
	}

	/// <summary>
	/// One frame, and one more after a level is loaded, so that the new level has started.
	/// </summary>
	static void Frame()
	{
		while (Engine.Frame()) { }
	}
}
