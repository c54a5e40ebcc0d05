using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>What a player does, turned into the engine's input: pointer, touches, keys, UI sends, contacts.</summary>
public static class Player
{
	/// <summary>The scene object of that name, active or not; NAME#N is the Nth of that name, from 1, as clones share one.</summary>
	public static GameObject Find(string name)
	{
		var parts = name.Split('#');
		if (parts.Length == 2) return Engine.Objects.Where(g => g.name == parts[0]).ElementAtOrDefault(int.Parse(parts[1]) - 1);
		return GameObject.Find(name) ?? Engine.Objects.FirstOrDefault(g => g.name == name);
	}

	/// <summary>Where the object shows on the screen: its GUITexture's middle, or its collider as the camera sees it.</summary>
	public static Vector3 ScreenPoint(GameObject g)
	{
		var picture = g.GetComponent<GUITexture>();
		if (picture != null) return picture.screenRect.center;
		return Camera.main.WorldToScreenPoint(g.transform.position);
	}

	public static void Click(string name) => Click(ScreenPoint(Find(name)));

	/// <summary>Points at a screen point (bottom-left origin), presses Fire1 for a frame and releases it the next.</summary>
	public static void Click(Vector3 point)
	{
		Input.mousePosition = point;
		Input.Press("Fire1");
		Engine.Frame();
		Input.Release("Fire1");
		Engine.Frame();
	}

	/// <summary>Presses Fire1 at one screen point, moves the pointer to another while it is held, and releases it there.</summary>
	public static void Drag(Vector3 from, Vector3 to)
	{
		Input.mousePosition = from;
		Input.Press("Fire1");
		Engine.Frame();
		Input.mousePosition = to;
		Engine.Frames(2);
		Input.Release("Fire1");
		Engine.Frame();
	}

	public static void Touch(string name)
	{
		var p = ScreenPoint(Find(name));
		foreach (var phase in new[] { TouchPhase.Began, TouchPhase.Ended })
		{
			Input.touches = new[] { new Touch { phase = phase, position = p } };
			Engine.Frame();
		}
	}

	public static void Key(string key)
	{
		Input.Press(key);
		Engine.Frame();
		Input.Release(key);
		Engine.Frame();
	}

	/// <summary>What a UI button's On Click or an animation event does: the argument is the object of that name where one exists.</summary>
	public static void Send(string name, string method, string arg = null)
	{
		object value = arg == null ? null : (object)Find(arg) ?? arg;
		Find(name).SendMessage(method, value);
	}

	/// <summary>enter, stay, exit or collide: each side gets the message about the other.</summary>
	public static void Contact(string kind, string a, string b)
	{
		GameObject first = Find(a), second = Find(b);
		foreach (var (self, other) in new[] { (first, second), (second, first) })
		{
			var collider = other.GetComponent<Collider>() ?? throw new ArgumentException(other.name + " has no collider");
			if (kind == "collide") self.SendMessage("OnCollisionEnter", new Collision { collider = collider }, SendMessageOptions.DontRequireReceiver);
			else self.SendMessage("OnTrigger" + char.ToUpper(kind[0]) + kind.Substring(1), collider, SendMessageOptions.DontRequireReceiver);
		}
	}

	/// <summary>What a bullet does: the object receives a hit of that damage.</summary>
	public static void Hit(string name, float damage) =>
		Find(name).SendMessage("ReceiveDamage", new TPSA_Damage { Damage = damage });

	/// <summary>Puts the object at a world point, as the player's walking would.</summary>
	public static void Move(string name, Vector3 to) => Find(name).transform.position = to;

	public static void State(string name, int layer, string tag, float time) =>
		Find(name).GetComponent<Animator>().SetState(layer, tag, time);

	/// <summary>The active scene, each active object with what it shows, and what OnGUI drew in the last frame.</summary>
	public static IEnumerable<string> Show()
	{
		yield return "scene " + Engine.Scenes[Engine.sceneIndex].name;
		foreach (var g in Engine.Objects.Where(g => g.activeInHierarchy))
		{
			var parts = new List<string>();
			var picture = g.GetComponent<GUITexture>();
			if (picture != null) parts.Add($"picture {picture.texture} at {picture.screenRect}");
			var renderer = g.GetComponent<Renderer>();
			if (renderer != null) parts.Add(renderer.enabled ? $"texture {renderer.material.mainTexture}" : "hidden");
			if (g.GetComponent<GUIText>() is GUIText gt) parts.Add($"text \"{gt.text}\"");
			if (g.GetComponent<UnityEngine.UI.Text>() is UnityEngine.UI.Text t) parts.Add($"text \"{t.text}\"");
			if (g.GetComponent<UnityEngine.UI.Slider>() is UnityEngine.UI.Slider s) parts.Add($"slider {s.value}");
			if (g.GetComponent<Light>() is Light l) parts.Add($"light {l.intensity} shadows {l.shadows}");
			var turn = g.transform.eulerAngles;
			if (turn.magnitude > 0.01f) parts.Add($"turned {turn}");
			if (g.GetComponent<Rigidbody>() is Rigidbody body && body.velocity.magnitude > 0) parts.Add($"velocity {body.velocity}");
			yield return $"  {g.name} {g.transform.position}{(parts.Count > 0 ? ": " + string.Join(", ", parts) : "")}";
		}
		foreach (var d in GUI.drawn) yield return $"  GUI {d.kind} {d.content} at {d.rect}";
	}
}
