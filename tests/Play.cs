using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts a scene of the build as the host does, with the prefs in memory and a fresh log.</summary>
public static class Play
{
	public static void Scene(string name, int frames = 1)
	{
		PlayerPrefs.file = null;
		Engine.Log.Clear();
		Time.timeScale = 1;
		Input.mousePosition = new Vector3(-1, -1, 0);
		Assert.True(Scenes.Load(name));
		Engine.Frames(frames);
	}

	public static int Said(string text) => Engine.Log.Count(l => l != null && l.Contains(text));

	public static T Get<T>(string name) => Player.Find(name).GetComponent<T>();
}
