// Plays the engine's and the scene's part for src/Buttons.cs.
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Feeds console lines to a Buttons component and prints the resulting state after each simulated
/// frame. Canvas only prints its Turbo_Start and Turbo_Stop calls. Each line queues a key press or
/// release, sets Buttons.turbo_fill, sets the frame's elapsed seconds, or names a method sent to
/// the button object.
/// </summary>
class Canvas : MonoBehaviour
{
	void Turbo_Start () { Console.WriteLine("Turbo_Start"); }
	void Turbo_Stop () { Console.WriteLine("Turbo_Stop"); }
}

static class Program
{
	static void Main ()
	{
		new GameObject("RCCCanvas").AddComponent<Canvas>();
		GameObject button = new GameObject("Button");
		Image image = button.AddComponent<Image>();
		AudioSource sound = button.AddComponent<AudioSource>();
		Buttons buttons = button.AddComponent<Buttons>();
		buttons.right = buttons.left = buttons.turbo_button = true;
		buttons.turbo_fill_obj = new GameObject("Gauge");
		GameObject.Frame("Start", 0);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ');
			float seconds = 0;
			switch (words[0])
			{
				case "down": Input.keysDown.Add(Enum.Parse<KeyCode>(words[1])); break;
				case "up": Input.keysUp.Add(Enum.Parse<KeyCode>(words[1])); break;
				case "turbo_fill": Buttons.turbo_fill = float.Parse(words[1]); break;
				// Only wait lines move coroutine timers: two "wait 0.5" lines resume a
				// WaitForSeconds(1), while every other line passes zero seconds.
				case "wait": seconds = float.Parse(words[1]); break;
				default: button.SendMessage(line, SendMessageOptions.DontRequireReceiver); break;
			}
			GameObject.Frame("Update", seconds);
			Console.WriteLine($"turn {Buttons.turn} gas {Buttons.gas} brake {Buttons.brake} handbrake {Buttons.handbrake} gauge {buttons.turbo_fill_obj.GetComponent<Transform>().localScale.y} sound {sound.volume} shown {image.enabled}");
		}
	}
}
