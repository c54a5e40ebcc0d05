using System;
using UnityEngine;

/// <summary>The build's scenes, in build order, each built in code as its scene file would lay it out.</summary>
public static partial class Scenes
{
	public static void Register()
	{
		if (Engine.Scenes.Count > 0) return;
		Add("Menu", Menu);
		foreach (var name in new[] { "GamePlay1", "GamePlay2", "GamePlay3", "story", "Endless" }) Add(name, GamePlay);
		Add("mainmenu 1", MainMenu);
		Add("select scene", SelectScene);
		Add("select_scene", SelectSceneButton);
		Add("level1", () => Level(1));
		for (int i = 1; i <= 4; i++)
		{
			int scene = i;
			Add($"s{i}_level1", () => Level(scene));
		}
	}

	static void Add(string name, Action build) => Engine.Scenes.Add((name, build));

	/// <summary>Loads a scene by name now; false when the build has no such scene.</summary>
	public static bool Load(string name)
	{
		Register();
		int i = Engine.Scenes.FindIndex(s => s.name == name);
		if (i >= 0) Engine.Load(i);
		return i >= 0;
	}

	static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0, string tag = null)
	{
		var g = new GameObject(name);
		if (parent != null) g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3(x, y, z);
		if (tag != null) g.tag = tag;
		return g;
	}

	static GameObject Hidden(GameObject g) { g.SetActive(false); return g; }

	static Texture2D Tex(string name) => new Texture2D { name = name };

	static Texture2D[] Texs(string name, int count)
	{
		var all = new Texture2D[count];
		for (int i = 0; i < count; i++) all[i] = Tex(name + i);
		return all;
	}

	static AudioClip Clip(string name) => new AudioClip { name = name };
	static GUIStyle Style(string name) => new GUIStyle { name = name };

	/// <summary>A screen picture at pixel rect (x, y, w, h), bottom-left origin, drawn above lower z.</summary>
	static GUITexture Picture(GameObject g, string texture, float x, float y, float w, float h)
	{
		var t = g.AddComponent<GUITexture>();
		t.texture = Tex(texture);
		t.pixelInset = new Rect(x, y, w, h);
		return t;
	}

	/// <summary>A screen button: a picture at pixel rect (x, y, w, h) with its own AudioSource for its click sound.</summary>
	static GameObject Clickable(string name, string texture, float x, float y, float w, float h)
	{
		var g = Obj(name);
		Picture(g, texture, x, y, w, h);
		g.AddComponent<AudioSource>();
		return g;
	}

	static Collider Box(GameObject g, float sx = 1, float sy = 1, float sz = 1)
	{
		var c = g.AddComponent<Collider>();
		c.size = new Vector3(sx, sy, sz);
		return c;
	}

	static Renderer Look(GameObject g, string texture = null)
	{
		var r = g.AddComponent<Renderer>();
		if (texture != null) r.material.mainTexture = Tex(texture);
		return r;
	}

	/// <summary>The main camera, orthographic, looking along +z from (x, y, z) and seeing size world units above and below its centre.</summary>
	static Camera MainCamera(float x, float y, float z, float size)
	{
		var c = Obj("Main Camera", null, x, y, z, "MainCamera").AddComponent<Camera>();
		c.orthographicSize = size;
		return c;
	}
}
