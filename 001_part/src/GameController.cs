/*
 * Configures and runs a level from values stored in PlayerPrefs. Awake applies the music, minimap
 * and lighting settings. Start derives the kill quota from currentLevel, picks one of two enemy
 * packs by level parity, spawns the first wave, and moves the player, pistol and weapon to that
 * level's spawn point. Update spawns another wave whenever waveIndexCounter reaches 13, and the
 * static counters are shared with GUI_Controller.
 */
using UnityEngine;
using System;

public class GameController : MonoBehaviour
{

	public static int enemyDeathCounter;
	public static int waveIndexCounter ;
	public static int enemiesShouldDie;

	public static float playerHealthBarWidth;


	GameObject[] enemiesPackToLoad;

	int enemiesGenerated;

	int generatedInThisWave;
    
	public GameObject player, playerRadarScript;
	public GameObject[] playerPosition;
	public GameObject[] enemyPackToInstantiate01, enemyPackToInstantiate02;
	GameObject[] spawnThisEnemyPack;
	public GameObject minimap;
	public GameObject Pistol;
	public GameObject waepon;
	public UnityEngine.Light mainlight;
	public GameObject bgmusic;
	public GameObject bgmusic2;
	void Awake()
	{
		// Music plays only when the stored value is 1, so an unset setting leaves it off; the
		// minimap below stays shown unless its value is 2.
		if (PlayerPrefs.GetInt ("music") == 1) {
			bgmusic.SetActive (true);
			bgmusic2.SetActive (true);

		} else {
			bgmusic.SetActive (false);
			bgmusic2.SetActive (false);

		}
		if (PlayerPrefs.GetInt ("minimap") == 2) {
			minimap.SetActive (false);
		} else {
			minimap.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Quality") == 1) {
			mainlight.intensity = 0.6f;
			mainlight.shadows = LightShadows.Soft;
		} else {
			mainlight.intensity = 0.1f;
			mainlight.shadows = LightShadows.None;
		}



        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

    void Start()
	{
		// an unset level (fresh install) plays as level 1
		if (PlayerPrefs.GetInt ("currentLevel") == 0) {
			PlayerPrefs.SetInt ("currentLevel", 1);
		}

		enemyDeathCounter = 0;
		waveIndexCounter = 0;

		enemiesGenerated = 0;
		generatedInThisWave = 0;
        if (PlayerPrefs.GetInt("currentLevel") <= 10)
        {
            // Examples: level 1 needs 6 kills, level 2 needs 7, level 5 needs 6 + 2 + 2 = 10, and
            // level 10 needs 15.
            enemiesShouldDie = PlayerPrefs.GetInt("currentLevel") == 1 ? 6 : 6 + 1 * (PlayerPrefs.GetInt("currentLevel") - 3) + 2;
        }
        else
        {
            // Example: level 12 needs 15 + 11 + 2 = 28.
            enemiesShouldDie = 15 + ((PlayerPrefs.GetInt("currentLevel")-1)+2);
        }
        playerHealthBarWidth = 250f;
		
		// Even levels use the second pack and odd levels the first.
		if (PlayerPrefs.GetInt ("currentLevel") % 2 == 0) {
			spawnThisEnemyPack = enemyPackToInstantiate02;
		} else {
			spawnThisEnemyPack = enemyPackToInstantiate01;
		}

		spawnEnemies (spawnThisEnemyPack);
        // Levels up to 11 use spawn point level - 1; from level 12 the index restarts at level -
        // 11, so level 12 uses index 1.
        if ((PlayerPrefs.GetInt("currentLevel")-1) > 10)
        {

			player.transform.position = playerPosition [PlayerPrefs.GetInt ("currentLevel") - 11].transform.position;
			Pistol.transform.position = playerPosition [PlayerPrefs.GetInt ("currentLevel") - 11].transform.position;
			waepon.transform.position = playerPosition [PlayerPrefs.GetInt ("currentLevel") - 11].transform.position;
        }
        else
		   
        {
			player.transform.position = playerPosition [PlayerPrefs.GetInt ("currentLevel") - 1].transform.position;
			Pistol.transform.position = playerPosition [PlayerPrefs.GetInt ("currentLevel") - 1].transform.position;
			waepon.transform.position = playerPosition [PlayerPrefs.GetInt ("currentLevel") - 1].transform.position;
        }


   



        // Spawn points are destroyed five seconds later, after Start has already copied their
        // positions.
        Invoke ("destroyPositionsAfterAllocation", 5);
    }
    void destroyPositionsAfterAllocation(){
		foreach (GameObject item in playerPosition) {
			Destroy (item);
		}
	}
    // Update is called once per frame
    void Update()
    {

        if (Time.frameCount % 30 == 0) { System.GC.Collect(); }

        // When the counter reaches 13 it is reset, the next wave spawns, and the radar's
        // DestroypreviousRadarPrefabs and callFunction run.
        if (waveIndexCounter == 13)
        {
            waveIndexCounter = 0;

			spawnEnemies(spawnThisEnemyPack);

			Radar radar = playerRadarScript.GetComponent<Radar> ();
			radar.DestroypreviousRadarPrefabs ();
			radar.callFunction ();
        }
    }

    /// <summary>
    /// Spawns pack members in array order while the remaining quota (enemiesShouldDie minus
    /// enemiesGenerated) allows, then adds the wave's count at the last index. Example: with a
    /// quota of 10 and a pack of 6, the first wave spawns 6 and the next spawns only the first 4.
    /// </summary>
    void spawnEnemies(GameObject[] enemies)
    {

        for (int i = 0; i < enemies.Length; i++)
        {
            if (i + 1 <= (enemiesShouldDie - enemiesGenerated))
            {
                Instantiate(enemies[i]);
                generatedInThisWave++;

            }

            if (i == enemies.Length - 1)
            {
                enemiesGenerated = enemiesGenerated + generatedInThisWave;
                generatedInThisWave = 0;
            }


        }
    }
}
