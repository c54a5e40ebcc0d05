/*
 * Loads each registered scene with currentLevel 1 and runs 120 frames. It fails if the scene
 * changes or the log holds a line starting with Error or Exception.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SceneTests
{
	[Fact]
	public void EveryBuildSceneRunsWithoutErrors()
	{
		Scenes.Register();
		foreach (var (name, _) in Engine.Scenes.ToArray())
		{
			Play.Scene(name, 0);
			PlayerPrefs.SetInt("currentLevel", 1);
			Engine.Frames(120);
			Assert.Equal(name, UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
			Assert.DoesNotContain(Engine.Log, l => l != null && (l.StartsWith("Error") || l.StartsWith("Exception")));
		}
	}
}
