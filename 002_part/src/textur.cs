/*
 * Replaces this object's GUITexture with the hover texture when the pointer enters.
 */
using System;
using UnityEngine;

[Serializable]
public class textur : MonoBehaviour
{
	public Texture2D hover;

	public virtual void OnMouseEnter()
	{
		Debug.Log("adfasdfad");
		GetComponent<GUITexture>().texture = hover;
	}
}
