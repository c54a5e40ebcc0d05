/*
 * Draws the in-level HUD and the pause, success and failure screens with immediate-mode GUI, laid
 * out on a fixed 1280x800 canvas and scaled to the real screen. The resume, pause, missionSuccess
 * and missionfailed flags choose which screen each OnGUI call draws, and several of them are
 * static so other scripts can read or set them. Update compares KilledAnimals with
 * GameController.enemiesShouldDie. Once the quota is met, a one-second coroutine switches to the
 * success screen. On success or failure, OnGUI freezes time, hides the joystick and shows an
 * interstitial, and the buttons then reload the scene or load Menu.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class GUI_Controller : MonoBehaviour
{
    Vector3 scale;

    bool pause = false;
    /// <summary>
    /// Static fields survive a scene reload, so Awake and Start reset them for each new level.
    /// </summary>
    public static bool resume, missionfailed;


    /// <summary>
    /// Design resolution that every Rect in OnGUI is written against; OnGUI scales it to the real
    /// screen.
    /// </summary>
    float originalWidth = 1280;
    float originalHeight = 800;

    public static bool gameover = true;
    public static bool gamestart = true;

    /// <summary>
    /// Guards the success and failure branches so the progress write, joystick hiding and
    /// interstitial happen once per level rather than on every OnGUI call.
    /// </summary>
    bool adstatus = true;
    public static int magzenebullets;
    public static int totalbullets;
    public bool missionSuccess;

    public Texture pausebgtext, gameoverbg, failedbgtext, completebgtext;



    public GUIStyle pausebtnstyle;
    public GUIStyle resumestyle, retrystyle, nextstyle, homestyle;
    public GUIStyle textstyle, lblstyle, bulletstyle, titlestyle;

    public static float health;
    /// <summary>
    /// Cleared as soon as the success coroutine starts, so Update starts it only once.
    /// </summary>
    bool calledOnce = true;

    public Texture BG, SuccessBG;
    public Texture counterbg, healthbg, ammobg;
    public static int KilledAnimals;
    public GameObject joystick;
    public GameObject playerRadarScript;

    public GameObject weaponObj;
    public PlayerWeapons PlayerWeaponsComponent;
    public static int weaponNumber = 2;


    public bool enableTestMode;
    public Texture BloodFade;
    /// <summary>
    /// While true, OnGUI draws BloodFade over the whole canvas.
    /// </summary>
    bool BloodFadeBool;
    public string zoneId = "rewardedVideoZone";
    void Awake()
    {
        adstatus = true;
        calledOnce = true;
        gamestart = true;
        gameover = false;
        Time.timeScale = 1;

        pause = false;
        resume = true;
        missionfailed = false;
        missionSuccess = false;



    }
    /// <summary>
    /// Switches OnGUI from the HUD to the failure screen.
    /// </summary>
    void FakeOver()
    {

        missionfailed = true;
        resume = false;
    }


    void Start()
    {

        // The kill count is static, so it must be zeroed here or it would carry over from the
        // previous level.
        KilledAnimals = 0;
        adstatus = true;
        gamestart = true;
        gameover = false;

        pause = false;
        resume = true;
        missionSuccess = false;
    }


    void bloodReset() {
        BloodFadeBool = false;
    }
    /// <summary>
    /// Shows the blood overlay for 1.2 seconds; Invoke counts scaled time, so the reset waits while
    /// Time.timeScale is 0.
    /// </summary>
    public void DamageEffect()
    {


        BloodFadeBool = true;
        Invoke("bloodReset", 1.2f);

    }

    // Update is called once per frame
    void Update()
    {

        if (calledOnce)
        {
            // Example: with enemiesShouldDie at 10, the tenth kill starts the coroutine; the quota
            // itself is set in GameController.Start.
            if (KilledAnimals >= GameController.enemiesShouldDie)
            {
                StartCoroutine(waitforSuccess());
                calledOnce = false;
            }
        }
    }
    /// <summary>
    /// Waits one second of scaled time, then hides the HUD and raises missionSuccess for OnGUI to
    /// draw.
    /// </summary>
    IEnumerator waitforSuccess()
    {
        
        yield return new WaitForSeconds(1);
        resume = false;
        missionSuccess = true;
        missionfailed = false;

    }



    void OnGUI()
    {
        // Example: on a 1920x1200 screen both factors are 1.5, so a button placed at x 20 draws at
        // 30 pixels.
        scale.x = Screen.width / originalWidth; // calculate hor scale
        scale.y = Screen.height / originalHeight; // calculate vert scale
        scale.z = 1;
        var svMat = GUI.matrix; // save current matrix
                                // substitute matrix - only scale is altered from standard
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);




        if(BloodFadeBool==true){

            GUI.DrawTexture(new Rect(0, 0, originalWidth, originalHeight), BloodFade);
        }

        if (resume == true)
        {

            joystick.SetActive(true);
            // Shows kills against the quota, for example 3 / 10.
            GUI.Label(new Rect(110, 210, 200, 82), "" + KilledAnimals.ToString() + " / " + GameController.enemiesShouldDie.ToString(), bulletstyle);

            GUI.DrawTexture(new Rect(20, originalHeight / 2.0f - 180, 70, 70), ammobg);

            // The pause button is drawn only while the mission has not failed.
            if (missionfailed == false)
            {

                if (GUI.Button(new Rect(20, 110, 80, 80), "", pausebtnstyle))
                {
                    joystick.SetActive(false);
                    gameover = true;
                    resume = false;
                    pause = true;
                    // Freezing time stops gameplay, but OnGUI keeps running, so the pause menu
                    // stays usable.
                    Time.timeScale = 0;
                    Debug.Log("xxxxx");
                    GameObject.Find("GameObjectAds").GetComponent<SimpleAds>().ShowUnity();
                }
            }

        }

        if (resume == false)
        {

            if (pause == true)
            {
                GUI.DrawTexture(new Rect(0, 0, originalWidth, originalHeight), pausebgtext);

                // Resume undoes the pause: it restores time and returns to the HUD branch.
                if (GUI.Button(new Rect(originalWidth / 2 + 290, originalHeight / 2.0f - 90, 230, 80), "", resumestyle))
                {
                    gameover = false;

                    resume = true;
                    Time.timeScale = 1;
                    pause = false;
                }

                if (GUI.Button(new Rect(originalWidth / 2 + 290, originalHeight / 2.0f, 230, 80), "", retrystyle))
                {
                    gamestart = true;
                    Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
                    Handheld.StartActivityIndicator();
                    // Reloading the active scene reruns Awake and Start, which reset the flags and
                    // counters for a fresh attempt.
                    SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
                }
                if (GUI.Button(new Rect(originalWidth / 2 + 290, originalHeight / 2.0f + 90, 230, 80), "", homestyle))
                {
                    gamestart = true;
                    Radar radar = playerRadarScript.GetComponent<Radar>();
                    radar.DestroypreviousRadarPrefabs();
                    Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
                    Handheld.StartActivityIndicator();
                    SceneManager.LoadScene("Menu");
                }
            }

            if (missionSuccess == true)
            {

                gameover = true;
                if (adstatus == true)
                {
                    joystick.SetActive(false);

                    // Each gameplay scene keeps its own progress key. Progress advances only when
                    // the level just won equals the stored completed count, so replaying an
                    // earlier level changes nothing; for example, currentLevel 4 with
                    // campaign1Completed 4 stores 5.
                    if (SceneManager.GetActiveScene().name == "GamePlay1")
                    {
                        Debug.Log("add status called  " + PlayerPrefs.GetInt("currentLevel") + " : " + PlayerPrefs.GetInt("campaign1Completed"));
                        if(PlayerPrefs.GetInt("currentLevel")==PlayerPrefs.GetInt("campaign1Completed")){
                            Debug.Log("add status called  " + PlayerPrefs.GetInt("currentLevel") + " : " + PlayerPrefs.GetInt("campaign1Completed"));
                            PlayerPrefs.SetInt("campaign1Completed", PlayerPrefs.GetInt("campaign1Completed") + 1);

                        }
                    }
                    if (SceneManager.GetActiveScene().name == "GamePlay2")
                    {
                        Debug.Log("add status called  " + PlayerPrefs.GetInt("currentLevel") + " : " + PlayerPrefs.GetInt("campaign2Completed"));
                        if (PlayerPrefs.GetInt("currentLevel") == PlayerPrefs.GetInt("campaign2Completed"))
                        {
                            Debug.Log("add status called  " + PlayerPrefs.GetInt("currentLevel") + " : " + PlayerPrefs.GetInt("campaign2Completed"));
                            PlayerPrefs.SetInt("campaign2Completed", PlayerPrefs.GetInt("campaign2Completed") + 1);

                        }
                    }
                    if (SceneManager.GetActiveScene().name == "GamePlay3")
                    {
                        Debug.Log("add status called  " + PlayerPrefs.GetInt("currentLevel") + " : " + PlayerPrefs.GetInt("campaign3Completed"));
                        if (PlayerPrefs.GetInt("currentLevel") == PlayerPrefs.GetInt("campaign3Completed"))
                        {
                            Debug.Log("add status called  " + PlayerPrefs.GetInt("currentLevel") + " : " + PlayerPrefs.GetInt("campaign3Completed"));
                            PlayerPrefs.SetInt("campaign3Completed", PlayerPrefs.GetInt("campaign3Completed") + 1);

                        }
                    }
                    GameObject.Find("GameObjectAds").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
                    adstatus = false;
                }
                // Set on every OnGUI call while the success screen shows, keeping the game frozen.
                Time.timeScale = 0;
                GUI.DrawTexture(new Rect(0, 0, originalWidth, originalHeight), completebgtext);

                // The Next button appears only up to level 19, so a success at level 20 offers
                // just retry and home.
                if (PlayerPrefs.GetInt("currentLevel") <= 19)
                {
                    if (GUI.Button(new Rect(originalWidth / 2 + 290, originalHeight / 2.0f - 90, 230, 80), "", nextstyle))
                    {
                        gamestart = true;

                        // The incremented level is read by GameController.Start after the same
                        // scene reloads.
                        PlayerPrefs.SetInt("currentLevel", PlayerPrefs.GetInt("currentLevel") + 1);



                        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
                        Handheld.StartActivityIndicator();
                        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);

                    }
                }
                if (GUI.Button(new Rect(originalWidth / 2 + 290, originalHeight / 2.0f, 230, 80), "", retrystyle))
                {
                    gamestart = true;
                    Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
                    Handheld.StartActivityIndicator();
                    SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
                }
                if (GUI.Button(new Rect(originalWidth / 2 + 290, originalHeight / 2.0f + 90, 230, 80), "", homestyle))
                {
                    gamestart = true;
                    Radar radar = playerRadarScript.GetComponent<Radar>();
                    radar.DestroypreviousRadarPrefabs();
                    Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
                    Handheld.StartActivityIndicator();
                    SceneManager.LoadScene("Menu");
                }

            }
            // Failure works like success but leaves progress untouched: it freezes time, shows one
            // interstitial, then offers retry or home.
            if (missionfailed == true)
            {

                Debug.Log("Done+Fire");

                gameover = true;
                Time.timeScale = 0;
                if (adstatus == true)
                {
                    joystick.SetActive(false);
                    adstatus = false;
                    GameObject.Find("GameObjectAds").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
                }
                GUI.DrawTexture(new Rect(0, 0, originalWidth, originalHeight), failedbgtext);

                if (GUI.Button(new Rect(originalWidth / 2 + 290, originalHeight / 2.0f - 90, 230, 80), "", retrystyle))
                {

                    gamestart = true;
                    Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
                    Handheld.StartActivityIndicator();
                    SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);

                }

                if (GUI.Button(new Rect(originalWidth / 2 + 290, originalHeight / 2.0f, 230, 80), "", homestyle))
                {
                    gamestart = true;
                    Radar radar = playerRadarScript.GetComponent<Radar>();
                    radar.DestroypreviousRadarPrefabs();
                    Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
                    Handheld.StartActivityIndicator();
                    SceneManager.LoadScene("Menu");
                }
            }

        }
        GUI.matrix = svMat; // restore matrix
    }

}
