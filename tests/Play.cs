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

	public static bool Drew(string content) => GUI.drawn.Any(d => d.content == content);

	/// <summary>Clicks the IMGUI button drawn last frame with that style.</summary>
	public static void Button(string style)
	{
		var r = GUI.drawn.Last(d => d.kind == "button" && d.content == style).rect;
		Player.Click(new Vector3(r.center.x, Screen.height - r.center.y, 0));
	}

	public static TPSA_AI_ZombieBehaviour[] Zombies() => Object.FindObjectsOfType<TPSA_AI_ZombieBehaviour>();
}
