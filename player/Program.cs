// The start: builds the first scene ("engine") as Unity would load it, then runs the frame loop in
// real time. Each scene load and each call that reaches the Android activity stand-in is printed.
// A typed line "<object> <function>" is a press of the button on that shown object: the function
// reaches the script up its hierarchy that handles it, as the button's target is its owner (e.g.
// "Privacy_policy Privacy_Accepted_Btn"); "quit" or the end of input stops.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using UnityEngine;

public static class Program
{
	static int Main()
	{
		Host.Reset(null);
		Application.sceneLoaded += name => Console.WriteLine("scene: " + name);
		AndroidActivity.called += (method, args) =>
			Console.WriteLine("activity: " + method + "(" + string.Join(", ", (args ?? new object[0]).Select(a => a ?? "null")) + ")");

		EngineScene.Build();

		var input = new ConcurrentQueue<string>();
		var reader = new Thread(() => { string l; while ((l = Console.ReadLine()) != null) input.Enqueue(l); input.Enqueue("quit"); }) { IsBackground = true };
		reader.Start();

		const float dt = 0.05f;
		while (true)
		{
			while (input.TryDequeue(out string line))
			{
				string typed = line.Trim();
				if (typed == "quit")
				{
					Host.Run(1f, dt);
					PlayerPrefs.Save();
					return 0;
				}
				if (typed.Length > 0) Press(typed);
			}
			Host.Step(dt);
			Thread.Sleep((int)(dt * 1000));
		}
	}

	/// <summary>A typed press; one printed line and no change when the object is not shown.</summary>
	public static bool Press(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 2 && Host.Press(GameObject.Find(words[0]), words[1])) return true;
		Console.WriteLine("not shown, or no such function: " + line);
		return false;
	}
}

/// <summary>The first scene as Unity would load it; the tests load it the same way.</summary>
public static class EngineScene
{
	public static gamelogic_engine Build()
	{
		Application.StartScene("engine");
		// The engine scene: the Engine object (kept across scenes) with its scripts, the privacy
		// panel, and Loading_root with the loading screen that every later scene hides again.
		GameObject engine = GameObject.Create("Engine", null, false);
		GameObject privacy = GameObject.Create("Privacy_policy", engine.transform, false);
		GameObject loading_root = GameObject.Create("Loading_root", engine.transform);
		GameObject loading_panel = GameObject.Create("LoadingPanel", loading_root.transform, false);
		GameObject.Create("exit_prompt", loading_root.transform, false);
		loading_root.AddComponent<loadingScript>().loading_bar = GameObject.Create("loading_bar", loading_panel.transform).AddComponent<UIScrollBar>();
		engine.AddComponent<AudioSource>();
		engine.AddComponent<SoundHandler>();
		engine.AddComponent<StoreManagerScript>();
		// The upgrade shops' timed work, kept across scenes.
		engine.AddComponent<store_mode1>();
		engine.AddComponent<store_mode2>();
		engine.AddComponent<store_mode4>();
		engine.AddComponent<store_resort>();
		engine.AddComponent<Level_manager_resort>();
		engine.AddComponent<SaveData>();
		var logic = engine.AddComponent<gamelogic_engine>();
		logic.Privacy_policy = privacy;
		logic.LoadingScreen = loading_panel;
		engine.SetActive(true);
		return logic;
	}
}
