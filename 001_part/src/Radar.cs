/*
 * Places one marker prefab at each living zombie's position when the scene starts. The markers
 * stay where they were placed, so a refresh needs DestroypreviousRadarPrefabs before callFunction,
 * or old markers remain.
 */
using UnityEngine;
using System.Collections.Generic;

public class Radar : MonoBehaviour
{
	// marker shown on the minimap at each living zombie
	public GameObject radarPrefab;
	List<GameObject> markers = new List<GameObject>();

	void Start()
	{
		callFunction();
	}

	public void callFunction()
	{
		foreach (TPSA_AI_ZombieBehaviour zombie in FindObjectsOfType<TPSA_AI_ZombieBehaviour>())
		{
			if (!zombie.IsDead)
			{
				markers.Add((GameObject)Instantiate(radarPrefab, zombie.transform.position, Quaternion.identity));
			}
		}
	}

	public void DestroypreviousRadarPrefabs()
	{
		foreach (GameObject marker in markers)
		{
			Destroy(marker);
		}
		markers.Clear();
	}
}
