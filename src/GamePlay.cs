/*
 * Runs one gameplay scene. Awake uses the value of LevelSelection.l to place and turn on one of
 * five vehicle objects and the objects tied to that value. Update then polls public static flags
 * owned by other classes and, through the completeCheck latch, calls Level_Complition or
 * Level_fail once. Completion saves a PlayerPrefs key, clears the flag that triggered it and
 * starts timed coroutines that switch cameras and later show the complete panel with ad calls. The
 * remaining public methods are UI handlers for pause and resume, scene loads, camera cycling and
 * the plug flags.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GamePlay : MonoBehaviour

{
 
    private GameObject player;
    public GameObject enviroment;
  
    /// <summary>
    /// Start hides completePanel and failedPainel. They and pausePanel are shown only by pause,
    /// waitforpanel and Level_fail.
    /// </summary>
    public GameObject pausePanel, completePanel ,failedPainel;
  
    public GameObject  level1,  level2,level3, level4, level5, level6, level7, level8, level9,level10;
    /// <summary>
    /// For each value N from 1 to 10, Awake turns on tN and pN, and ok() later turns tN and pN off
    /// and lN on.
    /// </summary>
    public GameObject  p1,t1,l1, p2,t2,l2, p3, t3,l3, t4,l4,p4, t5, l5,p5 , t6 , l6 , p6 , t7,l7 , p7 , t8 , l8 , p8, t9,l9 , p9,t10,l10,p10;
  
  
    public Text power;
     /// <summary>
     /// Public static, so it is reached without an instance and keeps its value across scene loads.
     /// For values 1, 4, 5 and 8, Update treats exactly 100 as completion, and Awake resets it for
     /// those values.
     /// </summary>
     static public float powerCount;
    public GameObject rccButtons ,plantexTureChange,planplantertextureChange,hall,sandCam,sandCam1,workerCam,troly, citywheatCam,backLink1 ,backLink2,backLink3 ,Planter,sandbox,player1, player2, player3, player4 ,player5,upBtn,downBtn,sprayNozal;
    public GameObject camera1 , camera2 , camera3, storeWheatCam,wheatOn ,planterUp ,PlanterDown, SprayNozalUp, SprayNozalDown,hallUp ,HallDown;
    public GameObject finalWheat;
   public Sprite wheat;

 
    /// <summary>
    /// Static plug flags. Start resets both to false, and the button handlers further down set
    /// them.
    /// </summary>
    public static bool checkBackPlug ,  checkFrontPlug;

    int cam;
    /// <summary>
    /// Once-per-load latch for completion and failure. It is set before Level_Complition runs, so
    /// later frames in the 4 s before the panel appears do not start a second completion.
    /// </summary>
    bool completeCheck;
    /// <summary>
    /// Shared by waitforpanel and Level_fail, so only the first of them to arrive requests the
    /// complete or fail ad. Pause ads are not gated by it.
    /// </summary>
    bool ads = true;

    void Awake()
   {
        // The environment root is turned on before any per-value object is toggled.
        enviroment.SetActive(true);
        // Audio starts paused, and startwait unpauses it after 0.1 s of scaled time. Start sets
        // timeScale to 1 before the first frame, so that wait takes about 0.1 real seconds.
        AudioListener.pause = true;
        StartCoroutine(startwait());

        player = GameObject.FindGameObjectWithTag("Player");
        
        // Each value from 1 to 10 has its own independent if block. Any other value leaves every
        // per-value object as the scene left it.
        if ( LevelSelection.l == 1 )
        {
         
            player2.transform.position = new Vector3(63.15f, 37.02f, 38.00f);
            // The rotation copies this object's Euler angles and replaces only y, so the vehicle
            // keeps this object's x and z tilt with a fixed heading, here Quaternion.Euler(x, 90,
            // z).
            Vector3 parentRotation = transform.rotation.eulerAngles;
            parentRotation.y = 90.0f;
            player2.transform.rotation = Quaternion.Euler(parentRotation);
            // powerCount is static and survives reloads, so it must be cleared for the power-based
            // values.
            powerCount = 0 ; 
            t1.SetActive(true);
            p1.SetActive(true);
            level1.SetActive(true);
            hall.SetActive(true);
            upBtn.SetActive(true);
            downBtn.SetActive(true);
            // Exactly one of player1 to player5 ends up active. pause and resume rely on knowing
            // which one.
            player2.SetActive(true);
            player1.SetActive(false);
            player3.SetActive(false);
            player4.SetActive(false);
            player5.SetActive(false);
          
            HallDown.SetActive(true);
            hallUp.SetActive(true);

        }
       
    


        if ( LevelSelection.l == 2 )
        {
        
            player3.transform.position = new Vector3(71.98f, 37.00f, 101.09f);
            Vector3 parentRotation = transform.rotation.eulerAngles;
            parentRotation.y = 90.0f;
            player3.transform.rotation = Quaternion.Euler(parentRotation);
            t2.SetActive(true);
            p2.SetActive(true);
            level2.SetActive(true);
            troly.SetActive(true);
            sandbox.SetActive(true);
            player3.SetActive(true);
            player2.SetActive(false);
            player1.SetActive(false);
            player4.SetActive(false);
            player5.SetActive(false);
            backLink3.SetActive(true);
        }

        if ( LevelSelection.l == 3)
        {
            player1.transform.position = new Vector3(56.43f, 36.91f, 32.38f);
            Vector3 parentRotation = transform.rotation.eulerAngles;
            parentRotation.y = 90.0f;
            player1.transform.rotation = Quaternion.Euler(parentRotation);
            t3.SetActive(true);
            p3.SetActive(true);
            level3.SetActive(true);
            player3.SetActive(false);
            player2.SetActive(false);
            player1.SetActive(true);
            player5.SetActive(false);
            player4.SetActive(false);
        }
        if ( LevelSelection.l == 4 )
        {
           
            player2.transform.position = new Vector3(81.51f, 36.99f, 360.09f);
            Vector3 parentRotation = transform.rotation.eulerAngles;
            // A heading of 360 degrees faces the same way as 0.
            parentRotation.y = 360.0f;
            player2.transform.rotation = Quaternion.Euler(parentRotation);
            powerCount = 0;
            t4.SetActive(true);
            p4.SetActive(true);
            level4.SetActive(true);
            Planter.SetActive(true);
            player3.SetActive(false);
            player2.SetActive(true);
            player1.SetActive(false);
            player5.SetActive(false);
            player4.SetActive(false);
            PlanterDown.SetActive(true);
            planterUp.SetActive(true);
        }
        if ( LevelSelection.l == 5)
        {
           
            player1.transform.position = new Vector3(71.88f, 36.91f, 101.31f);
            Vector3 parentRotation = transform.rotation.eulerAngles;
            powerCount = 0;
            // A heading of -222 degrees is the same as 138 degrees (-222 + 360).
            parentRotation.y = -222.0f;
            player1.transform.rotation = Quaternion.Euler(parentRotation);
            t5.SetActive(true);
            p5.SetActive(true);
            level5.SetActive(true);
            player3.SetActive(false);
            player2.SetActive(false);
            player1.SetActive(true);
            player4.SetActive(false);
            player5.SetActive(false);
            backLink1.SetActive(true);
            sprayNozal.SetActive(true);
            SprayNozalDown.SetActive(true);
            SprayNozalUp.SetActive(true);
        }
        if ( LevelSelection.l == 6 )
        {
        
            player5.transform.position = new Vector3(51.10f, 36.94f, 21.78f);
            Vector3 parentRotation = transform.rotation.eulerAngles;
            parentRotation.y = 90.0f;
            player5.transform.rotation = Quaternion.Euler(parentRotation);
            t6.SetActive(true);
            p6.SetActive(true);
            level6.SetActive(true);
            troly.SetActive(true);
            player3.SetActive(false);
            player2.SetActive(false);
            player1.SetActive(false);
            player4.SetActive(false);
            // Value 6 turns backLink3 off, while values 2, 7, 9 and 10 turn it on.
            backLink3.SetActive(false);
            player5.SetActive(true);
        }

        if ( LevelSelection.l == 7)
        {
          
            player3.transform.position = new Vector3(200.81f, 36.89f, 435.45f);
            Vector3 parentRotation = transform.rotation.eulerAngles;
            parentRotation.y = 90.0f;
            player3.transform.rotation = Quaternion.Euler(parentRotation);
            t7.SetActive(true);
            p7.SetActive(true);
            level7.SetActive(true);
            level7.SetActive(true);
            troly.SetActive(true);
            player3.SetActive(true);
            player2.SetActive(false);
            player1.SetActive(false);
            player4.SetActive(false);
            player5.SetActive(false);
            backLink3.SetActive(true);
        }

        if ( LevelSelection.l == 8 )
        {    
           
            player4.transform.position = new Vector3(494.7f, 36.87f, 307.01f);
            var parentRotation = transform.rotation.eulerAngles;
            parentRotation.y = 360;
            player4.transform.rotation = Quaternion.Euler(parentRotation);
            powerCount = 0;
            t8.SetActive(true);
            p8.SetActive(true);
            level8.SetActive(true);
            player3.SetActive(false);
            player2.SetActive(false);
            player1.SetActive(false);
            player4.SetActive(true);
            player5.SetActive(false);
        }

        if ( LevelSelection.l == 9 )
        {    
            t9.SetActive(true);
            p9.SetActive(true);
            level9.SetActive(true);
           
            player3.transform.position = new Vector3(482.10f, 36.92f, 305.40f);
            Vector3 parentRotation = transform.rotation.eulerAngles;
            parentRotation.y = 270.0f;
            player3.transform.rotation = Quaternion.Euler(parentRotation);
            troly.SetActive(true);
            player3.SetActive(true);
            player2.SetActive(false);
            player1.SetActive(false);
            player4.SetActive(false);
            player5.SetActive(false);
            backLink3.SetActive(true);
            // Value 9 turns on both finalWheat and wheatOn, and value 10 turns on only finalWheat.
            finalWheat.SetActive(true);
            wheatOn.SetActive(true);
        }

        if ( LevelSelection.l == 10 )
        {    
            t10.SetActive(true);
            p10.SetActive(true);
            level10.SetActive(true);
           
            player3.transform.position = new Vector3(210.30f, 36.88f, 408.60f);
            Vector3 parentRotation = transform.rotation.eulerAngles;
            parentRotation.y = 130.0f;
            player3.transform.rotation = Quaternion.Euler(parentRotation);
            troly.SetActive(true);
            player3.SetActive(true);
            player2.SetActive(false);
            player1.SetActive(false);
            player4.SetActive(false);
            player5.SetActive(false);
            backLink3.SetActive(true);
            finalWheat.SetActive(true);
        }
    }
    void Start()
    {

       
     
        // Time.timeScale is global and persists across scene loads, and pause leaves it near zero,
        // so it is restored here.
        Time.timeScale = 1;        
        // The ad calls run only when an AdsManager instance exists, so the scene also works
        // without one.
        if (AdsManager.Instance)
        {
            AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
            AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
            AdsManager.Instance.HideAdmobSmallBannerAtTopRight();
        }

        completeCheck = false;
        // Driving buttons stay hidden until ok() shows them, and ok() is also where vehicle
        // control is handed over.
        rccButtons.SetActive(false);
        // The static plug flags would otherwise carry their last values over from a previous load.
        checkFrontPlug = false;
        checkBackPlug = false;
        // The saved "Controls" string selects steering: "Button" turns both wheel and tilt off,
        // "stering" turns the wheel on and "tilt" turns the accelerometer on. The matches are
        // exact, so a missing key or any other value leaves RCC_Settings unchanged.
        if (PlayerPrefs.GetString("Controls") == "Button")
        {

            RCC_Settings.instance.useSteeringWheelForSteering = false;
            RCC_Settings.instance.useAccelerometerForSteering = false;

        }
        if (PlayerPrefs.GetString("Controls") == "stering")
        {

            RCC_Settings.instance.useSteeringWheelForSteering = true;
            RCC_Settings.instance.useAccelerometerForSteering = false;

        }
        if (PlayerPrefs.GetString("Controls") == "tilt")
        {

            RCC_Settings.instance.useSteeringWheelForSteering = false;
            RCC_Settings.instance.useAccelerometerForSteering = true;

        }
        failedPainel.SetActive(false);
        completePanel.SetActive(false);
      

    }



    void Update()
    {

        // Completion rules: values 1, 4, 5 and 8 need powerCount == 100, 2 and 6 need
        // sandRemove.trolyRemoved, 3 needs carRemove.damgcarpark, 7 needs
        // pickAndDropHelpers1.workers, 9 needs wheatDrop.wheatDropped and 10 needs
        // dropCity.cityWheat.
        if ( LevelSelection.l == 1 )
        {
            if ( powerCount ==100 && !completeCheck)
            {
                completeCheck = true;
                Level_Complition();
            }
        }
        // The order of checks decides ties within a frame. For value 1, with power at 100 and
        // onwater.fail both true, completion runs first and the latch skips failure. For value 2,
        // with both flags set, failure wins.
        if (onwater.fail && !completeCheck)
        {
            completeCheck = true;
            Level_fail();
        }
        if (sandRemove.trolyRemoved && LevelSelection.l == 2 && !completeCheck)
        {
            completeCheck = true;

            Level_Complition();
        }
        
        if (carRemove.damgcarpark && LevelSelection.l == 3 && !completeCheck)
        {
            completeCheck = true;

            Level_Complition();
        }
        
        if (LevelSelection.l == 4)
        {
            if ( powerCount ==100 && !completeCheck)
            {
                completeCheck = true;
                Level_Complition();
            }
        }
            if (LevelSelection.l == 5)
        {
            if ( powerCount ==100 && !completeCheck)
            {
                completeCheck = true;
                Level_Complition();
            }
        }
        if ( sandRemove.trolyRemoved && LevelSelection.l == 6 && !completeCheck)
        {
            completeCheck = true;
            Level_Complition();
        }
        if ( pickAndDropHelpers1.workers && LevelSelection.l == 7 && !completeCheck)
        {
            completeCheck = true;
            Level_Complition();
        }
        if (LevelSelection.l == 8)
        {
            if ( powerCount ==100 && !completeCheck)
            {
                completeCheck = true;
                Level_Complition();
            }
        }
         if (LevelSelection.l == 9 && wheatDrop.wheatDropped && !completeCheck)
        {
            completeCheck = true;
            Level_Complition();
            
        }
        if ( LevelSelection.l == 10 && dropCity.cityWheat && !completeCheck)
        {
            completeCheck = true;
            Level_Complition();
        }
     
       
      
        // The power text is refreshed every frame, including after completion. After waitforpanel
        // resets powerCount it shows 0.
        power.text = powerCount.ToString();
    }








    public void replay()
    {

            // timeScale and audio pause are global, so both are restored before the current scene
            // is reloaded by index.
            Time.timeScale = 1;
            AudioListener.pause = false;
            Application.LoadLevel( Application.loadedLevel);
       
    }
    public void next()
    {
        Time.timeScale = 1;
        // Loads the LevelSelection scene by name after restoring normal time.
        Application.LoadLevel("LevelSelection");
    }
    public void home()
    {
        AudioListener.pause = false;
        // Loads the scene at build index 0 after unpausing audio.
        Application.LoadLevel(0);
    }


    public void pause()
    {
        // Hiding the driving buttons and disabling the active vehicle's RCC_CarControllerV3 stops
        // input while the pause panel is up.
        rccButtons.SetActive(false);

        pausePanel.SetActive(true);
        AudioListener.pause = true;
        // The vehicle chosen for each value must match Awake: 1 and 4 use player2, 2, 7, 9 and 10
        // use player3, 3 and 5 use player1, 6 uses player5 and 8 uses player4.
        if ( LevelSelection.l == 1 )
        {
            player2.GetComponent<RCC_CarControllerV3>().enabled = false;
        }
        if ( LevelSelection.l == 2 )
        {
            player3.GetComponent<RCC_CarControllerV3>().enabled = false;
        }
        if ( LevelSelection.l == 3 )
        {
            player1.GetComponent<RCC_CarControllerV3>().enabled = false;
        }
        if ( LevelSelection.l == 4 )
        {
            player2.GetComponent<RCC_CarControllerV3>().enabled = false;
        }
        if ( LevelSelection.l == 5 )
        {
            player1.GetComponent<RCC_CarControllerV3>().enabled = false;
        }
        if ( LevelSelection.l == 6 )
        {
            player5.GetComponent<RCC_CarControllerV3>().enabled = false;
        }
        if ( LevelSelection.l == 7 )
        {
            player3.GetComponent<RCC_CarControllerV3>().enabled = false;
        }
        if ( LevelSelection.l == 8 )
        {
            player4.GetComponent<RCC_CarControllerV3>().enabled = false;
        }
        if ( LevelSelection.l == 9 )
        {
            player3.GetComponent<RCC_CarControllerV3>().enabled = false;
        }
        if ( LevelSelection.l == 10 )
        {
            player3.GetComponent<RCC_CarControllerV3>().enabled = false;
        }
        // A near-zero timeScale is used rather than 0, so scaled timers such as the 4 s in
        // waitforpanel() still advance, just extremely slowly. resume() restores it to 1.
        Time.timeScale = 0.00001f;

        // Not gated by the ads flag, so every pause requests a pause ad.
        if (AdsManager.Instance)
        {
            AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
            AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
            AdsManager.Instance.ShowAdmobSmallBannerTopRight();
            AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.Pause);
        }
    }
    public void resume()
    {
        // Reverses pause: it restores the banners, buttons, audio and the same vehicle's
        // controller, with time restored last.
        if (AdsManager.Instance)
        {
            AdsManager.Instance.ShowAdmobSmallBannerTopLeft();
            AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
            AdsManager.Instance.HideAdmobSmallBannerAtTopRight();
        }
        rccButtons.SetActive(true);
        pausePanel.SetActive(false);
        AudioListener.pause = false;
        // This mapping has to stay in step with both Awake and pause, or the wrong controller is
        // re-enabled.
        if ( LevelSelection.l == 1 )
        {
            player2.GetComponent<RCC_CarControllerV3>().enabled = true;
        }
        if ( LevelSelection.l == 2 )
        {
            player3.GetComponent<RCC_CarControllerV3>().enabled = true;
        }
         if ( LevelSelection.l == 3 )
        {
            player1.GetComponent<RCC_CarControllerV3>().enabled = true;
        }
        if ( LevelSelection.l == 4 )
        {
            player2.GetComponent<RCC_CarControllerV3>().enabled = true;
        }
        if ( LevelSelection.l == 5 )
        {
            player1.GetComponent<RCC_CarControllerV3>().enabled = true;
        }
        if ( LevelSelection.l == 6 )
        {
            player5.GetComponent<RCC_CarControllerV3>().enabled = true;
        }
         if ( LevelSelection.l == 7 )
        {
            player3.GetComponent<RCC_CarControllerV3>().enabled = true;
        }
        if ( LevelSelection.l == 8 )
        {
            player4.GetComponent<RCC_CarControllerV3>().enabled = true;
        }
        if ( LevelSelection.l == 9 )
        {
            player3.GetComponent<RCC_CarControllerV3>().enabled = true;
        }
        if ( LevelSelection.l == 10 )
        {
            player3.GetComponent<RCC_CarControllerV3>().enabled = true;
        }
        Time.timeScale = 1f;
    }

    /// <summary>
    /// Started only by Level_Complition. Because the 4 s delay is scaled, pausing during it delays
    /// the panel.
    /// </summary>
    IEnumerator waitforpanel()
    {   
          yield return new WaitForSeconds(4f);
            completePanel.SetActive(true);
            rccButtons.SetActive(false); 
            // Clears the static power so it does not carry over into the next load, since Awake
            // resets it only for values 1, 4, 5 and 8.
            powerCount = 0 ;
            // All five cameras that waitforcam may turn on are switched off whatever the value,
            // ending the camera shot started 2 s earlier.
            sandCam.SetActive(false);
            sandCam1.SetActive(false);
            workerCam.SetActive(false);
            storeWheatCam.SetActive(false);
            citywheatCam.SetActive(false);
      
        // The ads flag is shared with Level_fail, so the first of the two to reach its ad block
        // makes the only request.
        if (ads && AdsManager.Instance)
        {
            AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
            AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
            AdsManager.Instance.ShowAdmobSmallBannerTopRight();
            AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.levelcomplete);
            ads = false;
        }
    }

    public void ok()
    {
       // Runs when the player confirms: it shows the driving buttons and, for value N, hides tN
       // and pN and shows lN.
       rccButtons.SetActive(true);
        if (LevelSelection.l == 1)
        {
            t1.SetActive(false);
            l1.SetActive(true);
            p1.SetActive(false);
   
                StartCoroutine(wait());
        }
        if (LevelSelection.l == 2)
        {
            t2.SetActive(false);
            l2.SetActive(true);
            p2.SetActive(false);

            StartCoroutine(wait());
               
        }
        if (LevelSelection.l == 3)
        {
            t3.SetActive(false);
            l3.SetActive(true);
            p3.SetActive(false);

            StartCoroutine(wait());
               
           }
         if (LevelSelection.l == 4)
        {
            t4.SetActive(false);
            l4.SetActive(true);
            p4.SetActive(false);

             StartCoroutine(wait());
               
        }
        if (LevelSelection.l == 5)
        {
            t5.SetActive(false);
            l5.SetActive(true);
            p5.SetActive(false);

             StartCoroutine(wait());
               
        }

        if (LevelSelection.l == 6)
        {
            t6.SetActive(false);
            l6.SetActive(true);
            p6.SetActive(false);

            StartCoroutine(wait());
               
        }
        
         if (LevelSelection.l == 7)
        {
            t7.SetActive(false);
            l7.SetActive(true);
            p7.SetActive(false);
                StartCoroutine(wait());
                  
        }

        if (LevelSelection.l == 8)
        {
            t8.SetActive(false);
            l8.SetActive(true);
            p8.SetActive(false);

             StartCoroutine(wait());
               
        }
        if (LevelSelection.l == 9)
        {
            t9.SetActive(false);
            l9.SetActive(true);
            p9.SetActive(false);

             StartCoroutine(wait());
               
         }
         if (LevelSelection.l == 10)
        {
            t10.SetActive(false);
            l10.SetActive(true);
            p10.SetActive(false);

             StartCoroutine(wait());
               
         }
        // Runs for every value, including values outside 1 to 10, and hands vehicle control over
        // through the RCC singleton.
        RCC_CarControllerV3.Instance.Get_VehicleControl();
        
    }
    IEnumerator wait()
    {
        yield return new WaitForSeconds(0f);

    }

    /// <summary>
    /// Pairs with Awake, which pauses audio. This coroutine unpauses it after the short scaled
    /// delay.
    /// </summary>
    IEnumerator startwait()
    {
        yield return new WaitForSeconds(0.1f);
        AudioListener.pause = false;
    }



    /// <summary>
    /// The front and back handlers only write the static plug flags, with Down setting false and Up
    /// setting true. They have no effect unless other code reads those flags.
    /// </summary>
    public void frontDown()
    {
        checkFrontPlug = false;
    }
    public void frontUp()
    {
        checkFrontPlug = true;
    }



    public void backDown()
    {
        checkBackPlug = false;
    }
    public void backUp()
    {
        checkBackPlug = true;
    }

    /// <summary>
    /// Acts only for value 1. It sets checkBackPlug and ChangeTextureBack.Instance.Plug_Chk to true
    /// before calling Call_MaponTarget.
    /// </summary>
    public void up()
    {
        if ( LevelSelection.l == 1)
                {
                    checkBackPlug = true ;
                    ChangeTextureBack.Instance.Plug_Chk = true;
                    ChangeTextureBack.Instance.Call_MaponTarget();


                }

    }
     /// <summary>
     /// Acts only for value 1 and clears the same two flags without calling anything else.
     /// </summary>
     public void down()
    {
        if ( LevelSelection.l == 1)
                {
                    checkBackPlug = false ;
                    ChangeTextureBack.Instance.Plug_Chk = false;

                }
        

    }
    public void level()
    {
         Application.LoadLevel("LevelSelection");
    }

   
    /// <summary>
    /// Started alongside waitforpanel for values 2, 6, 7, 9 and 10. It turns a value-specific
    /// camera on at 2 s, and waitforpanel turns it off at 4 s, so each shot lasts about 2 s of
    /// scaled time.
    /// </summary>
    IEnumerator waitforcam()
    {
        yield return new WaitForSeconds(2f);
          if ( LevelSelection.l == 2)
        {
            sandCam.SetActive(true);
        }
        if ( LevelSelection.l == 6)
        {
            sandCam1.SetActive(true);
        }
         if ( LevelSelection.l == 7)
        {
            workerCam.SetActive(true);
        }
         if ( LevelSelection.l == 9)
        {
            storeWheatCam.SetActive(true);
        }
         if ( LevelSelection.l == 10)
        {
            citywheatCam.SetActive(true);
        }



    }

    /// <summary>
    /// Cycles camera1 to camera2 to camera3 and back to camera1. activeInHierarchy also depends on
    /// the parents, so if none of the three counts as active, nothing changes.
    /// </summary>
    public void Camera()
    {
        if (camera1.activeInHierarchy)
        {
            camera1.SetActive(false);
            camera2.SetActive(true);
            camera3.SetActive(false);
               
        }
        else
        {
            if (camera2.activeInHierarchy)
            {
                camera1.SetActive(false);
                camera2.SetActive(false);
                camera3.SetActive(true);

            }
            else
            {
                if (camera3.activeInHierarchy)
                {
                    camera1.SetActive(true);
                    camera2.SetActive(false);
                    camera3.SetActive(false);

                }

            }
        }
        
    }

    //#################Level_Completion-########################

    public void Level_Complition()
    {
        // Each branch saves PlayerPrefs key "lvlN" with the value N and starts waitforpanel. Most
        // branches also pause audio and clear their static trigger flag so it is not already set
        // on the next load.
        if ( LevelSelection.l == 1)
        {
            // Value 1 turns on plantexTureChange, and value 4 turns on planplantertextureChange in
            // the same way.
            plantexTureChange.SetActive(true);
            AudioListener.pause = true;
            PlayerPrefs.SetInt("lvl1", 1);
            StartCoroutine(waitforpanel());
        }

        if ( LevelSelection.l == 2)
        {
                sandRemove.trolyRemoved = false ;   
            AudioListener.pause = true;
            // waitforcam() and waitforpanel() run in parallel, with the camera cut at 2 s and the
            // panel at 4 s.
            StartCoroutine(waitforcam());
            PlayerPrefs.SetInt("lvl2", 2);
            StartCoroutine(waitforpanel());
        }
        if ( LevelSelection.l == 3)
        {
                 // Value 3 clears its flag but leaves audio running.
                 carRemove.damgcarpark = false ;
            PlayerPrefs.SetInt("lvl3", 3);
            StartCoroutine(waitforpanel());
        }
        if ( LevelSelection.l == 4)
        {
            planplantertextureChange.SetActive(true);
            AudioListener.pause = true;
            PlayerPrefs.SetInt("lvl4", 4);
            StartCoroutine(waitforpanel());
        }
        if ( LevelSelection.l == 5)
        {
           
            AudioListener.pause = true;
                PlayerPrefs.SetInt("lvl5", 5);
            StartCoroutine(waitforpanel());

        }
         if (LevelSelection.l == 6)
        {
            sandRemove.trolyRemoved = false;
            AudioListener.pause = true;
            StartCoroutine(waitforcam());
            PlayerPrefs.SetInt("lvl6", 6);
            StartCoroutine(waitforpanel());

        }
        if (LevelSelection.l == 7)
        {
            pickAndDropHelpers1.workers = false ;
            AudioListener.pause = true;
            StartCoroutine(waitforcam());
            PlayerPrefs.SetInt("lvl7", 7);
            StartCoroutine(waitforpanel());

        }
        if (LevelSelection.l == 8)
        {
            AudioListener.pause = true;
            PlayerPrefs.SetInt("lvl8", 8);
            StartCoroutine(waitforpanel());

        }
        if (LevelSelection.l == 9)
        {
             wheatDrop.wheatDropped = false ;
            AudioListener.pause = true;
            StartCoroutine(waitforcam());
            PlayerPrefs.SetInt("lvl9", 9);
            StartCoroutine(waitforpanel());

          }
          if (LevelSelection.l == 10)
        {
             dropCity.cityWheat = false ;
            AudioListener.pause = true;
            StartCoroutine(waitforcam());
            PlayerPrefs.SetInt("lvl10", 10);
            StartCoroutine(waitforpanel());

          }

        }

    public void Level_fail()
    {
        // Unlike completion, the fail panel appears at once with no delay. onwater.fail is cleared
        // because it is static and would persist into the next load.
        failedPainel.SetActive(true);
        rccButtons.SetActive(false);
        onwater.fail = false;
        AudioListener.pause = true;

        if (ads && AdsManager.Instance)
        {
            AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
            AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
            AdsManager.Instance.ShowAdmobSmallBannerTopRight();
            AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.levelFailed);
            ads = false;
        }
    }

    public void rate()
    {
        // Opens a hard-coded store address with Application.OpenURL, and the scene keeps running.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.farmtractorgame");
        
    }

}
