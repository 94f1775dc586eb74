using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is static: one scene at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game afresh in a scene and plays it through the example's commands.</summary>
public abstract class Play
{
	static Play() => Scenes.Register();
	readonly StringWriter output = new StringWriter();

	/// <summary>prefs are "key=value", an int where the value is a number.</summary>
	protected void Open(int scene, params string[] prefs)
	{
		PlayerPrefs.DeleteAll();
		foreach (var pair in prefs.Select(p => p.Split('=')))
			if (int.TryParse(pair[1], out int number))
				PlayerPrefs.SetInt(pair[0], number);
			else
				PlayerPrefs.SetString(pair[0], pair[1]);
		// The statics a new run of the game starts with.
		Time.timeScale = 1;
		AudioListener.volume = 1;
		Engine.quit = false;
		eat.press = Pick.PickAnimal = water.drinkWater = enterINDen.denEntrance = false;
		gameplay.Isdead = gameplay.playerdead = StatusC.EatRagdol = eatgameplay.end = false;
		Console.SetOut(output);
		Engine.Load(scene);
	}

	protected static void Do(params string[] commands)
	{
		foreach (var command in commands)
			Program.Do(command);
	}

	protected string Output => output.ToString();
	protected static GameObject Find(string name) => Engine.Find(name);
	protected static T Get<T>(string name) => Engine.objects.First(g => g.name == name).GetComponent<T>();
}
