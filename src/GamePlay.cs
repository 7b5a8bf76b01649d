/*
 * Runs one level of the shooter. Start reads Level.levelCounter to place and turn the player,
 * switch on that level's enemy group, environment, skybox and ground material, and set the enemy
 * total text; it then applies saved health bonuses from PlayerPrefs. Each frame Update recounts
 * objects tagged "Enemy" and ends the level once, as a win when none remain or as a fail when the
 * player's health hits zero while some remain. Cash and hearts live in PlayerPrefs under "Cash"
 * and "Heart" and are mirrored into UI texts that the code parses back as integers. Button
 * handlers pause, resume, load scenes and run a shop that trades cash for hearts and hearts for
 * health.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CoverShooter;
using UnityEngine.UI;
using System;


/// <summary>
/// Drives the whole level from Start and Update, with public methods for UI buttons; the end and
/// pause states hide the same group of objects and set Time.timeScale to a tiny value instead of 0.
/// </summary>
public class GamePlay : MonoBehaviour
{
    #region Enemies Variables
    /// <summary>
    /// Only Start uses l1 to l24: it activates the one whose number equals Level.levelCounter and
    /// leaves the others as they are in the scene.
    /// </summary>
    [HideInInspector]
    public
    GameObject
        l1;

    [HideInInspector]
    public
    GameObject
        l2;

    [HideInInspector]
    public
    GameObject
        l3;

    [HideInInspector]
    public
    GameObject
        l4;

    [HideInInspector]
    public
    GameObject
        l5;

    [HideInInspector]
    public
    GameObject
        l6;

    [HideInInspector]
    public
    GameObject
        l7;

    [HideInInspector]
    public
    GameObject
        l8;

    [HideInInspector]
    public
    GameObject
        l9;

    [HideInInspector]
    public
    GameObject
        l10;

    [HideInInspector]
    public
    GameObject
        l11;

    [HideInInspector]
    public
    GameObject
        l12;

    [HideInInspector]
    public
    GameObject
        l13;

    [HideInInspector]
    public
    GameObject
        l14;

    [HideInInspector]
    public
    GameObject
        l15;

    [HideInInspector]
    public
    GameObject
        l16;

    [HideInInspector]
    public
    GameObject
        l17;

    [HideInInspector]
    public
    GameObject
        l18;

    [HideInInspector]
    public
    GameObject
        l19;

    [HideInInspector]
    public
    GameObject
        l20;

    [HideInInspector]
    public
    GameObject
        l21;

    [HideInInspector]
    public
    GameObject
        l22;

    [HideInInspector]
    public
    GameObject
        l23;

    [HideInInspector]
    public
    GameObject
        l24;
    #endregion

    #region private Variables Enemy
    /// <summary>
    /// Refilled from the "Enemy" tag in Start and again every frame in Update, so its length always
    /// counts the enemies still present and active.
    /// </summary>
    GameObject[] enemy;
    /// <summary>
    /// Found once by the "Player" tag in Start; every later method uses this reference, including
    /// the ones that deactivate and reactivate the player.
    /// </summary>
    GameObject player;
    /// <summary>
    /// Taken from the player in Start and fetched again each frame; Update, the health bonuses and
    /// HealthRefill all read or change its Health.
    /// </summary>
    CharacterHealth characterHealth;
    #endregion

    #region Display Panels
    /// <summary>
    /// Guards the win branch in Update so that the 5000 cash and 2 hearts are given only once, even
    /// though the enemy count stays at zero on every later frame.
    /// </summary>
    bool completeCheck;
    /// <summary>
    /// Guards the fail branch in Update so that the fail panel setup runs only once per level.
    /// </summary>
    bool failCheck;
    /// <summary>
    /// Set together with completeCheck and never cleared, so after a win every later frame writes
    /// the level's completion key to PlayerPrefs again.
    /// </summary>
    bool completeGameCheck;
    public GameObject completePanel;
    public GameObject failPanel;
    public GameObject pausePanel;
    public GameObject remaininigEnemy;
    public GameObject controlFreakPrefab;
    public GameObject purchasePanel;
    public GameObject purchassedSuccessfulPanel;
    public GameObject healthPurchasePanel;
    public GameObject purchasedFailPanel;
    public Text remainingEnemyText;
    public Text totalEnemyText;
    public GameObject audioJungle;
    public Text cashText;
    /// <summary>
    /// Static, so its value is shared by every GamePlay instance and stays across scene loads; it
    /// is set only in the win branch of Update, from the parsed cash text.
    /// </summary>
    public static int cash;
    /// <summary>
    /// Scratch value for Buy10: the cash parsed from cashText before one is taken off.
    /// </summary>
    int tempCash;
    /// <summary>
    /// Heart count parsed from heartText; Update, Buy10 and HealthRefill each parse it again before
    /// use, so the text, not this field, is the source they read.
    /// </summary>
    int heartCounter;
    CharacterHealth enemyCharacterHealth;
    #endregion

    #region Environments
    //Environment
    //Environment Skyboxes 
    public Material skyAfterNoon;
    /// <summary>
    /// Skybox materials that Start assigns to RenderSettings.skybox according to the level number;
    /// several levels share the same one.
    /// </summary>
    public Material skyBrightMorning;
    public Material skyCloudy;
    public Material skyEarlyDusk;
    public Material skyHaloSky;
    public Material skyMidnight;
    public Material skyMorning;
    public Material skyNight;
    public Material skyNoon;
    public Material skySunset;

    //Environment Elements
    public GameObject environment1;
    /// <summary>
    /// One environment root per level; Start activates only the root whose number matches
    /// Level.levelCounter.
    /// </summary>
    public GameObject environment2;
    public GameObject environment3;
    public GameObject environment4;
    public GameObject environment5;
    public GameObject environment6;
    public GameObject environment7;
    public GameObject environment8;
    public GameObject environment9;
    public GameObject environment10;
    public GameObject environment11;
    public GameObject environment12;
    public GameObject environment13;
    public GameObject environment14;
    public GameObject environment15;
    public GameObject environment16;
    public GameObject environment17;
    public GameObject environment18;
    public GameObject environment19;
    public GameObject environment20;
    public GameObject environment21;
    public GameObject environment22;
    public GameObject environment23;
    public GameObject environment24;
    /// <summary>
    /// Ground object whose MeshRenderer material Start replaces with the material from the list
    /// below that matches the level number.
    /// </summary>
    public GameObject planeMat;
    /// <summary>
    /// Ground materials for levels 1 to 24, picked in Start by the same level number as the
    /// environments.
    /// </summary>
    public Material one;
    public Material two;
    public Material three;
    public Material four;
    public Material five;
    public Material six;
    public Material seven;
    public Material eight;
    public Material nine;
    public Material ten;
    public Material eleven;
    public Material twelve;
    public Material thirteen;
    public Material fourteen;
    public Material fifteen;
    public Material sixteen;
    public Material seventeen;
    public Material eighteen;
    public Material nineteen;
    public Material twenty;
    public Material twentyone;
    public Material twentytwo;
    public Material twentythree;
    public Material twentyfour;
    #endregion

    #region MainCamera
    /// <summary>
    /// Activated in Start; its ThirdPersonCamera component is turned off in every end, pause and
    /// shop state and on again by Resume and BackPurchaseHealth.
    /// </summary>
    public GameObject mainCamera;
    ThirdPersonCamera thirdPersonCamera;
    #endregion

    #region Cash
    public GameObject cashDisplay;
    #endregion

    #region Health Purchase
    public Text heartText;
    public GameObject purchase_Health_btn;
    /// <summary>
    /// Defaults to 1 and serves as the fallback when the "tempHealthAddition1" float is missing
    /// from PlayerPrefs.
    /// </summary>
    float tempHealth =1;
    #endregion

    /// <summary>
    /// Order matters: panels, tags and the camera component are set up before the level branch,
    /// which needs player; the health bonuses come after, once characterHealth is fetched. A
    /// levelCounter outside 1 to 24 matches no branch, so no enemy group or environment is
    /// activated and the total text keeps its scene value.
    /// </summary>
    void Start()
    {
        // Resets game time, because a previous scene's pause or end state may have left
        // Time.timeScale at the near-zero value.
        Time.timeScale = 1;

        completePanel.SetActive(false);
        failPanel.SetActive(false);
        pausePanel.SetActive(false);
        remaininigEnemy.SetActive(true);
        controlFreakPrefab.SetActive(true);
        audioJungle.SetActive(true);
        cashDisplay.SetActive(true);
        mainCamera.SetActive(true);

        completeCheck = false;
        failCheck = false;
        completeGameCheck = false;

        // Counts enemies before any level group is activated by the branches below; Update
        // recounts each frame, so this first array is replaced straight away.
        enemy = GameObject.FindGameObjectsWithTag("Enemy");
        player = GameObject.FindGameObjectWithTag("Player");

        // Assumes mainCamera carries a ThirdPersonCamera; if it does not, thirdPersonCamera is
        // null and the next line throws.
        thirdPersonCamera = mainCamera.GetComponent<ThirdPersonCamera>();
        thirdPersonCamera.enabled = true;

        // Each level branch has the same shape: a fixed spawn position, a yaw applied to this
        // object's rotation, the total enemy text, then that level's group, skybox, environment
        // and ground material.
        if (Level.levelCounter == 1)
        {
            player.transform.position = new Vector3(13.94f, -0.01f, 28.59f);

            // Starts from this GamePlay object's own rotation and replaces only the yaw, so its
            // pitch and roll pass through to the player; with an unrotated GamePlay object the
            // player ends up at (0, 0, 0).
            Vector3 tempRotation = transform.rotation.eulerAngles;
            tempRotation.y = 0;
            player.transform.rotation = Quaternion.Euler(tempRotation);

            // Only the "/3" suffix is set here; the remaining count in front of it comes from
            // remainingEnemyText in Update, so the two show as for example "2" and "/3".
            totalEnemyText.text = "/3";

            l1.SetActive(true);
            environment1.SetActive(true);
            RenderSettings.skybox = skyCloudy;
            planeMat.GetComponent<MeshRenderer>().material = one;
        }

        if (Level.levelCounter == 2)
        {
            player.transform.position = new Vector3(13.94f, -0.01f, 28.59f);

            Vector3 tempRotation = transform.rotation.eulerAngles;
            tempRotation.y = 0;
            player.transform.rotation = Quaternion.Euler(tempRotation);

            totalEnemyText.text = "/3";

            l2.SetActive(true);
            RenderSettings.skybox = skyMorning;
            environment2.SetActive(true);
            planeMat.GetComponent<MeshRenderer>().material = two;
               
        }

        if (Level.levelCounter == 3)
        {
            player.transform.position = new Vector3(9.65f, -0.01f, -2.86f);

            Vector3 tempRotation = transform.rotation.eulerAngles;
            tempRotation.y = 0;
            player.transform.rotation = Quaternion.Euler(tempRotation);

            totalEnemyText.text = "/4";

            l3.SetActive(true);
            RenderSettings.skybox = skyNoon;
            environment3.SetActive(true);
            planeMat.GetComponent<MeshRenderer>().material = three;
        }

        if (Level.levelCounter == 4)
        {
            // From this level the yaw is 58.072 degrees, so with an unrotated GamePlay object the
            // player faces rotation (0, 58.072, 0) at this spawn point.
            player.transform.position = new Vector3(-3.207f, -0.00999999f, 0.296f);

            Vector3 tempRotation = transform.rotation.eulerAngles;
            tempRotation.y = 58.072f;
            player.transform.rotation = Quaternion.Euler(tempRotation);

            totalEnemyText.text = "/4";

            l4.SetActive(true);
            RenderSettings.skybox = skySunset;
            environment4.SetActive(true);
            planeMat.GetComponent<MeshRenderer>().material = four;
        }

        if (Level.levelCounter == 5)
        {
            player.transform.position = new Vector3(2.05f, -0.00999999f, -4.4f);

            Vector3 tempRotation = transform.rotation.eulerAngles;
            tempRotation.y = 58.072f;
            player.transform.rotation = Quaternion.Euler(tempRotation);

            totalEnemyText.text = "/5";

            l5.SetActive(true);
            RenderSettings.skybox = skyNight;
            environment5.SetActive(true);
            planeMat.GetComponent<MeshRenderer>().material = five;
        }

        if (Level.levelCounter == 6)
        {
            player.transform.position = new Vector3(13.72f, -0.00999999f, -4.18f);

            Vector3 tempRotation = transform.rotation.eulerAngles;
            tempRotation.y = 58.072f;
            player.transform.rotation = Quaternion.Euler(tempRotation);

            totalEnemyText.text = "/7";

            l6.SetActive(true);
            RenderSettings.skybox = skyNight;
            environment6.SetActive(true);
            planeMat.GetComponent<MeshRenderer>().material = six;
        }

        if (Level.levelCounter == 7)
        {
            player.transform.position = new Vector3(13.72f, -0.00999999f, -4.18f);

            Vector3 tempRotation = transform.rotation.eulerAngles;
            tempRotation.y = 58.072f;
            player.transform.rotation = Quaternion.Euler(tempRotation);

            totalEnemyText.text = "/8";

            l7.SetActive(true);
            RenderSettings.skybox = skySunset;
            environment7.SetActive(true);
            planeMat.GetComponent<MeshRenderer>().material = seven;
        }

        if (Level.levelCounter == 8)
        {
            // Levels 8 to 12 and 20 to 24 use a yaw of -0.752 degrees instead of 0 or 58.072.
            player.transform.position = new Vector3(19.739f, -0.00999999f, -7.339f);

            Vector3 tempRotation = transform.rotation.eulerAngles;
            tempRotation.y = -0.752f;
            player.transform.rotation = Quaternion.Euler(tempRotation);

            totalEnemyText.text = "/9";
            l8.SetActive(true);
            RenderSettings.skybox = skyNight;
            environment8.SetActive(true);
            planeMat.GetComponent<MeshRenderer>().material = eight;
        }

        if (Level.levelCounter == 9)
        {
            player.transform.position = new Vector3(33.67f, -0.00999999f, 23.95f);

            Vector3 tempRotation = transform.rotation.eulerAngles;
            tempRotation.y = -0.752f;
            player.transform.rotation = Quaternion.Euler(tempRotation);

            totalEnemyText.text = "/9";
            l9.SetActive(true);
            RenderSettings.skybox = skyNight;
            environment9.SetActive(true);
            planeMat.GetComponent<MeshRenderer>().material = nine;
        }

        if (Level.levelCounter == 10)
        {
            player.transform.position = new Vector3(26.86f, -0.00999999f, 30.25f);

            Vector3 tempRotation = transform.rotation.eulerAngles;
            tempRotation.y = -0.752f;
            player.transform.rotation = Quaternion.Euler(tempRotation);

            totalEnemyText.text = "/8";
            l10.SetActive(true);
            RenderSettings.skybox = skyNight;
            environment10.SetActive(true);
            planeMat.GetComponent<MeshRenderer>().material = ten;
        }

        if (Level.levelCounter == 11)
        {
            player.transform.position = new Vector3(33.67f, -0.00999999f, 23.95f);

            Vector3 tempRotation = transform.rotation.eulerAngles;
            tempRotation.y = -0.752f;
            player.transform.rotation = Quaternion.Euler(tempRotation);

            totalEnemyText.text = "/8";
            l11.SetActive(true);
            RenderSettings.skybox = skyCloudy;
            environment11.SetActive(true);
            planeMat.GetComponent<MeshRenderer>().material = eleven;
        }

        if (Level.levelCounter == 12)
        {
            player.transform.position = new Vector3(26.86f, -0.00999999f, 30.25f);

            Vector3 tempRotation = transform.rotation.eulerAngles;
            tempRotation.y = -0.752f;
            player.transform.rotation = Quaternion.Euler(tempRotation);

            totalEnemyText.text = "/10";
            l12.SetActive(true);
            RenderSettings.skybox = skyCloudy;
            environment12.SetActive(true);
            planeMat.GetComponent<MeshRenderer>().material = twelve;
        }

        if (Level.levelCounter == 13)
        {
            player.transform.position = new Vector3(13.94f, -0.01f, 28.59f);

            Vector3 tempRotation = transform.rotation.eulerAngles;
            tempRotation.y = 0;
            player.transform.rotation = Quaternion.Euler(tempRotation);

            totalEnemyText.text = "/3";

            l13.SetActive(true);
            RenderSettings.skybox = skyCloudy;
            environment13.SetActive(true);
            planeMat.GetComponent<MeshRenderer>().material = thirteen;
        }

        if (Level.levelCounter == 14)
        {
            player.transform.position = new Vector3(13.94f, -0.01f, 28.59f);

            Vector3 tempRotation = transform.rotation.eulerAngles;
            tempRotation.y = 0;
            player.transform.rotation = Quaternion.Euler(tempRotation);

            totalEnemyText.text = "/4";

            l14.SetActive(true);
            RenderSettings.skybox = skyCloudy;
            environment14.SetActive(true);
            planeMat.GetComponent<MeshRenderer>().material = fourteen;
        }

        if (Level.levelCounter == 15)
        {
            player.transform.position = new Vector3(9.65f, -0.01f, -2.86f);

            Vector3 tempRotation = transform.rotation.eulerAngles;
            tempRotation.y = 0;
            player.transform.rotation = Quaternion.Euler(tempRotation);

            totalEnemyText.text = "/4";

            l15.SetActive(true);
            RenderSettings.skybox = skyHaloSky;
            environment15.SetActive(true);
            planeMat.GetComponent<MeshRenderer>().material = fifteen;
        }

        if (Level.levelCounter == 16)
        {
            player.transform.position = new Vector3(-3.207f, -0.00999999f, 0.296f);

            Vector3 tempRotation = transform.rotation.eulerAngles;
            tempRotation.y = 58.072f;
            player.transform.rotation = Quaternion.Euler(tempRotation);

            totalEnemyText.text = "/4";

            l16.SetActive(true);
            RenderSettings.skybox = skyEarlyDusk;
            environment16.SetActive(true);
            planeMat.GetComponent<MeshRenderer>().material = sixteen;
        }

        if (Level.levelCounter == 17)
        {
            player.transform.position = new Vector3(2.05f, -0.00999999f, -4.4f);

            Vector3 tempRotation = transform.rotation.eulerAngles;
            tempRotation.y = 58.072f;
            player.transform.rotation = Quaternion.Euler(tempRotation);

            totalEnemyText.text = "/5";

            l17.SetActive(true);
            RenderSettings.skybox = skyEarlyDusk;
            environment17.SetActive(true);
            planeMat.GetComponent<MeshRenderer>().material = seventeen;
        }

        if (Level.levelCounter == 18)
        {
            player.transform.position = new Vector3(13.72f, -0.00999999f, -4.18f);

            Vector3 tempRotation = transform.rotation.eulerAngles;
            tempRotation.y = 58.072f;
            player.transform.rotation = Quaternion.Euler(tempRotation);

            totalEnemyText.text = "/7";

            l18.SetActive(true);
            RenderSettings.skybox = skyEarlyDusk;
            environment18.SetActive(true);
            planeMat.GetComponent<MeshRenderer>().material = eighteen;
        }

        if (Level.levelCounter == 19)
        {
            player.transform.position = new Vector3(13.72f, -0.00999999f, -4.18f);

            Vector3 tempRotation = transform.rotation.eulerAngles;
            tempRotation.y = 58.072f;
            player.transform.rotation = Quaternion.Euler(tempRotation);

            totalEnemyText.text = "/8";

            l19.SetActive(true);
            RenderSettings.skybox = skyHaloSky;
            environment19.SetActive(true);
            planeMat.GetComponent<MeshRenderer>().material = nineteen;
        }

        if (Level.levelCounter == 20)
        {
            player.transform.position = new Vector3(19.739f, -0.00999999f, -7.339f);

            Vector3 tempRotation = transform.rotation.eulerAngles;
            tempRotation.y = -0.752f;
            player.transform.rotation = Quaternion.Euler(tempRotation);

            totalEnemyText.text = "/9";
            l20.SetActive(true);
            RenderSettings.skybox = skyCloudy;
            environment20.SetActive(true);
            planeMat.GetComponent<MeshRenderer>().material = twenty;
        }

        if (Level.levelCounter == 21)
        {
            player.transform.position = new Vector3(19.26f, -0.00999999f, 28.99f);

            Vector3 tempRotation = transform.rotation.eulerAngles;
            tempRotation.y = -0.752f;
            player.transform.rotation = Quaternion.Euler(tempRotation);

            totalEnemyText.text = "/9";
            l21.SetActive(true);
            RenderSettings.skybox = skyCloudy;
            environment21.SetActive(true);
            planeMat.GetComponent<MeshRenderer>().material = twentyone;
        }

        if (Level.levelCounter == 22)
        {
            player.transform.position = new Vector3(26.86f, -0.00999999f, 30.25f);

            Vector3 tempRotation = transform.rotation.eulerAngles;
            tempRotation.y = -0.752f;
            player.transform.rotation = Quaternion.Euler(tempRotation);

            totalEnemyText.text = "/10";
            l22.SetActive(true);
            RenderSettings.skybox = skyHaloSky;
            environment22.SetActive(true);
            planeMat.GetComponent<MeshRenderer>().material = twentytwo;
        }

        if (Level.levelCounter == 23)
        {
            player.transform.position = new Vector3(33.67f, -0.00999999f, 23.95f);

            Vector3 tempRotation = transform.rotation.eulerAngles;
            tempRotation.y = -0.752f;
            player.transform.rotation = Quaternion.Euler(tempRotation);

            totalEnemyText.text = "/10";
            l23.SetActive(true);
            RenderSettings.skybox = skyHaloSky;
            environment23.SetActive(true);
            planeMat.GetComponent<MeshRenderer>().material = twentythree;
        }

        if (Level.levelCounter == 24)
        {
            player.transform.position = new Vector3(26.86f, -0.00999999f, 30.25f);

            Vector3 tempRotation = transform.rotation.eulerAngles;
            tempRotation.y = -0.752f;
            player.transform.rotation = Quaternion.Euler(tempRotation);

            totalEnemyText.text = "/12";
            l24.SetActive(true);
            RenderSettings.skybox = skyCloudy;
            environment24.SetActive(true);
            planeMat.GetComponent<MeshRenderer>().material = twentyfour;
        }
        // PlayerPrefs.GetInt returns 0 for a missing key, so on a first run both texts show "0",
        // which keeps the int.Parse calls in Update and the shop valid.
        cashText.text = "" + PlayerPrefs.GetInt("Cash");
        heartText.text = "" + PlayerPrefs.GetInt("Heart");


        // The four checks below stack: each saved flag that equals 1 raises both Health and
        // MaxHealth, so with "c1" and "c2" both set the player starts with 200 more of each.
        characterHealth = player.GetComponent<CharacterHealth>();
        // Adds the saved "tempHealthAddition1" float, or 1 if that key is absent, to both current
        // and maximum health.
        if (PlayerPrefs.GetInt("Health") == 1)
        {
            tempHealth = PlayerPrefs.GetFloat("tempHealthAddition1", tempHealth);
            print(tempHealth);
            characterHealth.Health = characterHealth.Health + tempHealth;
            characterHealth.MaxHealth = characterHealth.MaxHealth + tempHealth;
        }

        // The c1, c2 and c3 branches add fixed amounts of 50, 150 and 500; the tempHealth value
        // they read and print is not used in the sum.
        if (PlayerPrefs.GetInt("c1") == 1)
        {
            tempHealth = PlayerPrefs.GetFloat("tempHealthAddition1", tempHealth);
            print(tempHealth);
            characterHealth.Health = characterHealth.Health + 50;
            characterHealth.MaxHealth = characterHealth.MaxHealth + 50;
        }

        if (PlayerPrefs.GetInt("c2") == 1)
        {
            tempHealth = PlayerPrefs.GetFloat("tempHealthAddition1", tempHealth);
            print(tempHealth);
            characterHealth.Health = characterHealth.Health + 150;
            characterHealth.MaxHealth = characterHealth.MaxHealth + 150;
        }

        if (PlayerPrefs.GetInt("c3") == 1)
        {
            tempHealth = PlayerPrefs.GetFloat("tempHealthAddition1", tempHealth);
            print(tempHealth);
            characterHealth.Health = characterHealth.Health + 500;
            characterHealth.MaxHealth = characterHealth.MaxHealth + 500;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Recounts the tagged enemies each frame, so the win check below fires on the first frame
        // after the last one is destroyed or untagged.
        enemy = GameObject.FindGameObjectsWithTag("Enemy");
        // Fetched again each frame from the same player object that Start used.
        characterHealth = player.GetComponent<CharacterHealth>();

        remainingEnemyText.text = enemy.Length.ToString();

        // heartText must hold a plain integer, as Start and the end of this method make sure; the
        // two checks that follow cover every integer, so the buy-health button is shown only when
        // no hearts are left.
        heartCounter = int.Parse(heartText.text);
        if (heartCounter <= 0)
        {
            purchase_Health_btn.SetActive(true);
        }
        if (heartCounter >= 1)
        {
            purchase_Health_btn.SetActive(false);
        }

        // A win needs only an empty enemy array; completeCheck keeps it to one run, after which
        // the panels, camera and time scale stay as this branch leaves them.
        if (enemy.Length <= 0 && !completeCheck)
        {
            completeCheck = true;
            completePanel.SetActive(true);
            completeGameCheck = true;
            remaininigEnemy.SetActive(false);
            controlFreakPrefab.SetActive(false);
            audioJungle.SetActive(false);
            thirdPersonCamera.enabled = false;

            //Cash
            cash = int.Parse(cashText.text);
            // Adds the fixed reward to the cash shown on screen and saves it, so 1200 becomes 6200
            // under "Cash"; the text is then refreshed from PlayerPrefs.
            cash += 5000;
            PlayerPrefs.SetInt("Cash", cash);
            cashText.text = "" + PlayerPrefs.GetInt("Cash");

            // Gives two hearts for the win: 3 shown becomes 5 and is saved under "Heart".
            heartCounter = int.Parse(heartText.text);
            heartCounter = heartCounter + 2;

            PlayerPrefs.SetInt("Heart", heartCounter);
            heartText.text = "" + PlayerPrefs.GetInt("Heart");

            thirdPersonCamera.enabled = false;
            cashDisplay.SetActive(false);
            // Nearly freezes game time rather than setting it to 0; Next, Replay and Home load
            // another scene, and Start sets the scale back to 1.
            Time.timeScale = 0.0000001f;
        }

        // Counts as a fail only while enemies remain, so dropping to zero health on the frame the
        // last enemy goes is not a loss; both this and the win branch can still run if their
        // conditions hold on different frames.
        if (characterHealth.Health <= 0 && enemy.Length > 0 && !failCheck)
        {
            failCheck = true;
            failPanel.SetActive(true);
            remaininigEnemy.SetActive(false);
            controlFreakPrefab.SetActive(false);
            audioJungle.SetActive(false);
            thirdPersonCamera.enabled = false;
            cashDisplay.SetActive(false);

            thirdPersonCamera.enabled = false;
            Time.timeScale = 0.0000001f;
        }

        // Saves the key "l" plus the level number (for example "l7") as 1 for the level just won;
        // this runs on every frame after the win.
        if (completeGameCheck)
        {
            if (Level.levelCounter == 1)
            {
                PlayerPrefs.SetInt("l1", 1);
            }
            if (Level.levelCounter == 2)
            {
                PlayerPrefs.SetInt("l2", 1);
            }
            if (Level.levelCounter == 3)
            {
                PlayerPrefs.SetInt("l3", 1);
            }
            if (Level.levelCounter == 4)
            {
                PlayerPrefs.SetInt("l4", 1);
            }
            if (Level.levelCounter == 5)
            {
                PlayerPrefs.SetInt("l5", 1);
            }
            if (Level.levelCounter == 6)
            {
                PlayerPrefs.SetInt("l6", 1);
            }
            if (Level.levelCounter == 7)
            {
                PlayerPrefs.SetInt("l7", 1);
            }
            if (Level.levelCounter == 8)
            {
                PlayerPrefs.SetInt("l8", 1);
            }
            if (Level.levelCounter == 9)
            {
                PlayerPrefs.SetInt("l9", 1);
            }
            if (Level.levelCounter == 10)
            {
                PlayerPrefs.SetInt("l10", 1);
            }
            if (Level.levelCounter == 11)
            {
                PlayerPrefs.SetInt("l11", 1);
            }
            if (Level.levelCounter == 12)
            {
                PlayerPrefs.SetInt("l12", 1);
            }
            if (Level.levelCounter == 13)
            {
                PlayerPrefs.SetInt("l13", 1);
            }
            if (Level.levelCounter == 14)
            {
                PlayerPrefs.SetInt("l14", 1);
            }
            if (Level.levelCounter == 15)
            {
                PlayerPrefs.SetInt("l15", 1);
            }
            if (Level.levelCounter == 16)
            {
                PlayerPrefs.SetInt("l16", 1);
            }
            if (Level.levelCounter == 17)
            {
                PlayerPrefs.SetInt("l17", 1);
            }
            if (Level.levelCounter == 18)
            {
                PlayerPrefs.SetInt("l18", 1);
            }
            if (Level.levelCounter == 19)
            {
                PlayerPrefs.SetInt("l19", 1);
            }
            if (Level.levelCounter == 20)
            {
                PlayerPrefs.SetInt("l20", 1);
            }
            if (Level.levelCounter == 21)
            {
                PlayerPrefs.SetInt("l21", 1);
            }
            if (Level.levelCounter == 22)
            {
                PlayerPrefs.SetInt("l22", 1);
            }

            if (Level.levelCounter == 23)
            {
                PlayerPrefs.SetInt("l23", 1);
            }
            if (Level.levelCounter == 24)
            {
                PlayerPrefs.SetInt("l24", 1);
            }
        }


        // Refreshes both texts from PlayerPrefs every frame, so any saved change shows within one
        // frame.
        cashText.text = "" + PlayerPrefs.GetInt("Cash");
        heartText.text = "" + PlayerPrefs.GetInt("Heart");
    }

    /// <summary>
    /// Waits two seconds and then ends, doing nothing else.
    /// </summary>
    IEnumerator BonusCash()
    {
        yield return new WaitForSeconds(2);
    }

    #region OnClick
    /// <summary>
    /// Hides the player, the HUD objects and the audio, shows the pause panel, disables the camera
    /// script and nearly stops time; Resume undoes each of these steps.
    /// </summary>
    public void Pause()
    {
        player.SetActive(false);
        pausePanel.SetActive(true);
        remaininigEnemy.SetActive(false);
        controlFreakPrefab.SetActive(false);
        audioJungle.SetActive(false);
        cashDisplay.SetActive(false);
        thirdPersonCamera.enabled = false;
        Time.timeScale = 0.0000001f;
    }
    /// <summary>
    /// Restores the time scale first and then re-enables everything that Pause turned off.
    /// </summary>
    public void Resume()
    {
        Time.timeScale = 1;
        player.SetActive(true);
        pausePanel.SetActive(false);
        remaininigEnemy.SetActive(true);
        controlFreakPrefab.SetActive(true);
        thirdPersonCamera.enabled = true;
        audioJungle.SetActive(true);
        cashDisplay.SetActive(true);
    }
    /// <summary>
    /// Opens the store page for the game in the browser or store app.
    /// </summary>
    public void Rateus()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.sampledev.specialmilitarycovermission");
    }
    /// <summary>
    /// Asks AdsManager to show a level-complete ad before loading scene index 0.
    /// </summary>
    public void Home()
    {
        AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.levelcomplete);
        Application.LoadLevel(0);
    }
    /// <summary>
    /// Loads the scene named "Scenes"; Start sets the time scale back to 1 once a GamePlay object
    /// there starts.
    /// </summary>
    public void Next()
    {
        Application.LoadLevel("Scenes");
    }
    /// <summary>
    /// Reloads the current scene by index, so Start runs again from scratch and applies the same
    /// Level.levelCounter.
    /// </summary>
    public void Replay()
    {
        Application.LoadLevel(Application.loadedLevel);
    }
    /// <summary>
    /// Opens the developer's page in the store.
    /// </summary>
    public void More()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Developer");
    }
    #endregion

    #region Health Purchase
    /// <summary>
    /// Opens the heart shop on its first page with the success and failure pages hidden, pausing
    /// the same way Pause does except that cashDisplay stays visible and the pause panel is not
    /// shown.
    /// </summary>
    public void PurchaseHealth()
    {
        Time.timeScale = 0.0000001f;    
        purchasePanel.SetActive(true);
        healthPurchasePanel.SetActive(true);
        purchassedSuccessfulPanel.SetActive(false);
        purchasedFailPanel.SetActive(false);
        player.SetActive(false);
        remaininigEnemy.SetActive(false);
        controlFreakPrefab.SetActive(false);
        audioJungle.SetActive(false);
        thirdPersonCamera.enabled = false;
    }
    /// <summary>
    /// Closes the shop and returns to normal play; it also hides pausePanel, and it leaves the
    /// success, failure and health subpanels as they were because PurchaseHealth resets them on the
    /// next opening.
    /// </summary>
    public void BackPurchaseHealth()
    {
        purchasePanel.SetActive(false);
        player.SetActive(true);
        pausePanel.SetActive(false);
        remaininigEnemy.SetActive(true);
        controlFreakPrefab.SetActive(true);
        thirdPersonCamera.enabled = true;
        audioJungle.SetActive(true);
        Time.timeScale = 1;
    }
    /// <summary>
    /// Despite the name, it costs 1 cash and gives 1 heart: with cash 3 and hearts 0 the result is
    /// cash 2 and hearts 1, and both values are saved.
    /// </summary>
    public void Buy10()
    {

        tempCash = int.Parse(cashText.text);
        // Any cash of 1 or more is enough; with 0 the failure page is shown and nothing is saved.
        if (tempCash >= 1)
        {
            tempCash = tempCash - 1;
            PlayerPrefs.SetInt("Cash", tempCash);
            PlayerPrefs.Save();
            cashText.text = "" + PlayerPrefs.GetInt("Cash");
            

            heartCounter = int.Parse(heartText.text);
            heartCounter = heartCounter + 1;
            PlayerPrefs.SetInt("Heart", heartCounter);
            heartText.text = "" + PlayerPrefs.GetInt("Heart");

            purchassedSuccessfulPanel.SetActive(true);
            healthPurchasePanel.SetActive(false);
        }
        else
        {
            healthPurchasePanel.SetActive(false);
            purchasedFailPanel.SetActive(true);
        }
    }
    /// <summary>
    /// Uses one heart for 50 health: hearts 2 become 1 and Health rises by 50; with no hearts it
    /// does nothing.
    /// </summary>
    public void HealthRefill()
    {
        heartCounter = int.Parse(heartText.text);
        if (heartCounter >= 1)
        {
            heartCounter = heartCounter - 1;
            PlayerPrefs.SetInt("Heart", heartCounter);
            heartText.text = "" + PlayerPrefs.GetInt("Heart");
            // Adds to Health only; MaxHealth is left unchanged here.
            characterHealth.Health = characterHealth.Health + 50;
        }

    }
    #endregion
}
