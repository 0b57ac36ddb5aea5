/*
 * Runs a two-floor room-escape game from one MonoBehaviour. Each mouse release in Update goes
 * either to the information window handler or to CheckAction. CheckAction tests the pointer
 * against fixed rectangles in a 500 × 853 reference space, then changes puzzle flags and item
 * statuses. SetScene then redraws a base sprite and nine overlays from Resources paths chosen by
 * those flags. Coroutines play timed animations and hold disabledUI high to block input while they
 * run. SaveData writes almost every change to PlayerPrefs, LoadData restores it at start, and
 * interstitial ads are requested on Awake and shown from the information button and the ending.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;

public class GameController : MonoBehaviour {
  
  /// <summary>
  /// Reference screen size in which every TouchPoint rectangle is written. CheckTouchPos multiplies
  /// raw pixel positions by refWidth / Screen.width and refHeight / Screen.height, so the same
  /// rectangles fit any resolution.
  /// </summary>
  const float refWidth = 500;
  const float refHeight = 853;
  /// <summary>
  /// Values of informationStatus. They pick which page the information window shows and which
  /// rectangles CheckInformation tests for a tap.
  /// </summary>
  const int COVER = 0;
  const int HOWTO = 1;
  const int LANGUAGE = 2;
  /// <summary>
  /// Interstitial ad and its request. RequestInterstitial destroys and replaces both on Awake and
  /// again whenever the information window is closed.
  /// </summary>
  InterstitialAd interstitial;
  AdRequest request;
  /// <summary>
  /// Set true by HandleAdClosed when the ad is dismissed, and back to false by each new request.
  /// </summary>
  bool is_close_interstitial = false;

  Vector3 touchPos;
  /// <summary>
  /// One of eight names made of First or Second joined with N, E, S or W. The floor part picks
  /// which room images and hit tests apply, and the letter picks the wall faced. It is restored
  /// from PlayerPrefs when a save exists.
  /// </summary>
  public string directionName;
  /// <summary>
  /// "Blank" means the player looks at a whole wall. Any other value names a close-up that SetScene
  /// draws and CheckAction handles.
  /// </summary>
  public string sceneName;
  /// <summary>
  /// hotItemName is the inventory entry selected for use on the scene, "Blank" when none.
  /// currentItemName is the item shown full screen while itemMode is true.
  /// </summary>
  public string hotItemName;
  public string currentItemName;
  /// <summary>
  /// While true, Update passes no touch to CheckAction, and the arrow, return and item-box handlers
  /// return at once. The animation coroutines raise it for as long as they run.
  /// </summary>
  public bool disabledUI;
  public bool itemMode;
  /// <summary>
  /// Set by a touch that already played its own sound. The generic search sound at the end of
  /// CheckAction is then skipped once and the flag cleared.
  /// </summary>
  public bool noClkSnd;
  /// <summary>
  /// Raised by GotItemProcedure. The next SetScene plays the get sound, or the water sound when
  /// waterFlag is set, and lowers the flag so the sound plays only once.
  /// </summary>
  public bool gotItem;
  /// <summary>
  /// japanMode selects the _J variants of title and help images. endFlag marks that the escape door
  /// was used and stops ChangeDirectionButton from showing the arrow and return buttons again.
  /// </summary>
  public bool japanMode;
  public bool endFlag;
  /// <summary>
  /// A saved 0 means no saved game, which LoadData turns into 1. Fitting the large fuse raises it
  /// by one, and several walls and close-ups switch to their TWO images when it is 2. The escape
  /// sets it back to 0.
  /// </summary>
  public int chapterNum;
  public Button goRightButton;
  public Button goLeftButton;
  public Button returnButton;
  public Button informationButton;
  public SceneLayers currentScene;
  float adjustWidth;
  float adjustHeight;
  /// <summary>
  /// Objects whose SpriteRenderers draw the full-screen fade mask, the thank-you picture and the
  /// information window.
  /// </summary>
  public Scene fadingMask;
  public Scene thankYou;
  public Scene informationWindow;
  /// <summary>
  /// Current alpha of the fade mask and of overlay 9 during a crossfade; the fade loops write them
  /// every frame.
  /// </summary>
  public float fadingAlpha;
  public float overWrapAlpha;
  public float fadeTime;
  public float counter;
  /// <summary>
  /// Renderers of layer 0 (baseSprite) and overlays 1 to 9, addressed by index through
  /// SetSceneImage and ClearSceneImage. Overlay 8 holds MomentAnime flashes and overlay 9 holds the
  /// outgoing image of a crossfade.
  /// </summary>
  SpriteRenderer baseSprite;
  SpriteRenderer ol1Sprite;
  SpriteRenderer ol2Sprite;
  SpriteRenderer ol3Sprite;
  SpriteRenderer ol4Sprite;
  SpriteRenderer ol5Sprite;
  SpriteRenderer ol6Sprite;
  SpriteRenderer ol7Sprite;
  SpriteRenderer ol8Sprite;
  SpriteRenderer ol9Sprite;
  SpriteRenderer fadingSprite;
  SpriteRenderer thankYouSprite;
  SpriteRenderer informationSprite;
  GameObject endScene;
  /// <summary>
  /// Running time and total duration used by every fade loop. The loops share these two fields
  /// instead of keeping their own locals.
  /// </summary>
  float time;
  public float fadetime;
  /// <summary>
  /// Every collectable item, each with an integer itemStatus. 0 means not yet taken and 1 means
  /// held; ListUpOwnItems shows only status 1. Higher values mark items placed or used up, and the
  /// scenes test for those values, mostly 2.
  /// </summary>
  public Item[] item;
  /// <summary>
  /// The seven inventory buttons and their images. Box 1 and box 7 double as page arrows when more
  /// than seven items are held.
  /// </summary>
  public ItemBox itemBox1;
  public ItemBox itemBox2;
  public ItemBox itemBox3;
  public ItemBox itemBox4;
  public ItemBox itemBox5;
  public ItemBox itemBox6;
  public ItemBox itemBox7;
  public Image itemBoxImage1;
  public Image itemBoxImage2;
  public Image itemBoxImage3;
  public Image itemBoxImage4;
  public Image itemBoxImage5;
  public Image itemBoxImage6;
  public Image itemBoxImage7;
  Image itemImage1;
  Image itemImage2;
  Image itemImage3;
  Image itemImage4;
  Image itemImage5;
  Image itemImage6;
  Image itemImage7;
  /// <summary>
  /// blankItem fills empty boxes. leftArrow and rightArrow supply the names and icons of the page
  /// buttons that OnItemBox1Clicked and OnItemBox7Clicked look for.
  /// </summary>
  public Item blankItem;
  public Item leftArrow;
  public Item rightArrow;
  /// <summary>
  /// Held items packed in item-array order by ListUpOwnItems. DisplayItems reads indices 0 to 11,
  /// so the array needs at least twelve entries.
  /// </summary>
  public Item[] ownItem;
  /// <summary>
  /// true shows the first inventory page, false the second.
  /// </summary>
  bool itemBoxPage;
  bool informationMode;
  /// <summary>
  /// COVER, HOWTO or LANGUAGE while the information window is open; howtoPage runs from 0 to 2 on
  /// the help pages.
  /// </summary>
  int informationStatus;
  int howtoPage;
  public bool bulbOpen;
  public bool lidStat;
  /// <summary>
  /// Water in the uncapped bottle (0 to 50) and in the cap (0 to 15), changed in steps of 5 by
  /// filling, emptying and pouring. SetBottleWater and SetCapWater map these amounts onto item
  /// variants.
  /// </summary>
  public int bottleWater;
  public int capWater;
  /// <summary>
  /// Shared step counter for the sequence puzzles: calculator keys, coloured switches and both mond
  /// walls. Each correct step raises it by one, and most wrong steps send it to 0 or 1. Entering
  /// some close-ups primes it, so only one sequence can be in progress at a time.
  /// </summary>
  public int gadgetTrigger;
  public bool escapeDoor;
  public bool roomLight;
  public bool roomLight2;
  public bool photo1Light;
  public bool photo2Light;
  public bool photo3Light;
  public bool lidOpen;
  public bool redSwitch;
  public bool switchGadget;
  public bool photo1Gadget;
  public bool photo2Gadget;
  public bool photo3Gadget;
  public bool colorSwitchGadget;
  public bool switchOpen;
  public bool chimneyGadget;
  public bool leverGadget;
  public bool ladderOpen;
  /// <summary>
  /// Positions of the three dials on each photo lock, each cycling from 0 to 14.
  /// OnReturnButtonClicked and the lock handler compare them with fixed combinations.
  /// </summary>
  public int photo1Num1;
  public int photo1Num2;
  public int photo1Num3;
  public int photo2Num1;
  public int photo2Num2;
  public int photo2Num3;
  public int photo3Num1;
  public int photo3Num2;
  public int photo3Num3;
  /// <summary>
  /// Nine on/off tiles on the upper-floor wall. Turning the upper light off sets all of them true,
  /// and the door opens only for one pattern.
  /// </summary>
  public bool numberWall1;
  public bool numberWall2;
  public bool numberWall3;
  public bool numberWall4;
  public bool numberWall5;
  public bool numberWall6;
  public bool numberWall7;
  public bool numberWall8;
  public bool numberWall9;
  public bool woodBoxStat;
  public bool caseStat;
  public bool paperStat;
  public bool rMondStat;
  public bool bottleStat;
  /// <summary>
  /// True while the two screws of the upper fuse box are still in place. Removing both with Allen
  /// turns roomLight2 off.
  /// </summary>
  public bool screw5;
  public bool screw6;
  /// <summary>
  /// Tells SetScene to play the water sound instead of the get sound for an item made by filling or
  /// pouring.
  /// </summary>
  public bool waterFlag;
  /// <summary>
  /// Filled by SetSound from this object's AudioSource components, in component order.
  /// </summary>
  AudioSource calc1Sound;
  AudioSource calc2Sound;
  AudioSource calc3Sound;
  AudioSource clickSound;
  AudioSource click2Sound;
  AudioSource closeDoorSound;
  AudioSource doorLockSound;
  AudioSource gadgetSound;
  AudioSource getSound;
  AudioSource dropSound;
  AudioSource ladderSound;
  AudioSource paperSound;
  AudioSource searchSound;
  AudioSource shortSound;
  AudioSource spaceSound;
  AudioSource unlockSound;
  AudioSource waterSound;
  AudioSource futureSound;
  AudioSource shelfOpenSound;
  /// <summary>
  /// Tap rectangles in reference units, built once by SetPos. Names starting with r belong to the
  /// upper floor.
  /// </summary>
  TouchPoint allPos;
  TouchPoint wallTitlePos;
  TouchPoint ladderPos;
  TouchPoint huseBoxPos;
  TouchPoint photo1Pos;
  TouchPoint photo2Pos;
  TouchPoint photo3Pos;
  TouchPoint huseSmallPos;
  TouchPoint woodBoxPos;
  TouchPoint screw1Pos;
  TouchPoint screw2Pos;
  TouchPoint screw3Pos;
  TouchPoint screw4Pos;
  TouchPoint huseBoxLidPos;
  TouchPoint setHuseSmallPos;
  TouchPoint setHuseBigPos;
  TouchPoint switchPos;
  TouchPoint buttonPos;
  TouchPoint numberPos;
  TouchPoint floorLidPos;
  TouchPoint fountainPos;
  TouchPoint lumpPos;
  TouchPoint chairPos;
  TouchPoint bottlePos;
  TouchPoint alphabetButtonPos;
  TouchPoint alphabet1Pos;
  TouchPoint alphabet2Pos;
  TouchPoint alphabet3Pos;
  TouchPoint chairBackPos;
  TouchPoint calculatorPos;
  TouchPoint cal9Pos;
  TouchPoint cal8Pos;
  TouchPoint cal7Pos;
  TouchPoint cal6Pos;
  TouchPoint cal5Pos;
  TouchPoint cal4Pos;
  TouchPoint cal3Pos;
  TouchPoint cal2Pos;
  TouchPoint cal0Pos;
  TouchPoint cal1Pos;
  TouchPoint calCPos;
  TouchPoint calEPos;
  TouchPoint gSwitchPos;
  TouchPoint bSwitchPos;
  TouchPoint ySwitchPos;
  TouchPoint bottleCapPos;
  TouchPoint colorSwitchPos;
  TouchPoint bulbPos;
  TouchPoint getWaterPos;
  TouchPoint putWaterPos;
  TouchPoint chimneyPos;
  TouchPoint ladderLeverPos;
  TouchPoint leverOnPos;
  TouchPoint chimneyWaterPos;
  TouchPoint getCasePos;
  TouchPoint lumpMarkPos;
  TouchPoint mondPos;
  TouchPoint mond1Pos;
  TouchPoint mond2Pos;
  TouchPoint mond3Pos;
  TouchPoint mond4Pos;
  TouchPoint rLadderPos;
  TouchPoint rLadderLeverPos;
  TouchPoint rChimneyPos;
  TouchPoint rMondPos;
  TouchPoint rChairPos;
  TouchPoint rCalculatorPos;
  TouchPoint rSwitchPos;
  TouchPoint rLumpPos;
  TouchPoint rPhoto1Pos;
  TouchPoint rPhoto2Pos;
  TouchPoint rPhoto3Pos;
  TouchPoint rFountainPos;
  TouchPoint rNumberPos;
  TouchPoint rHuseBoxPos;
  TouchPoint rDoorPos;
  TouchPoint rWallTitlePos;
  TouchPoint rNumber1Pos;
  TouchPoint rNumber2Pos;
  TouchPoint rNumber3Pos;
  TouchPoint rNumber4Pos;
  TouchPoint rNumber5Pos;
  TouchPoint rNumber6Pos;
  TouchPoint rNumber7Pos;
  TouchPoint rNumber8Pos;
  TouchPoint rNumber9Pos;
  TouchPoint huseScrew1Pos;
  TouchPoint huseScrew2Pos;
  TouchPoint rLeverOnPos;
  TouchPoint rBulbPos;
  TouchPoint rKnobPos;
  TouchPoint windowClosePos;
  TouchPoint titlePos;
  TouchPoint howtoPos;
  TouchPoint languagePos;
  TouchPoint windowAllPos;
  TouchPoint japanesePos;
  TouchPoint englishPos;
  
  void Start () {
    baseSprite = currentScene.baseLayer.GetComponent<SpriteRenderer>();
    ol1Sprite = currentScene.overLay1.GetComponent<SpriteRenderer>();
    ol2Sprite = currentScene.overLay2.GetComponent<SpriteRenderer>();
    ol3Sprite = currentScene.overLay3.GetComponent<SpriteRenderer>();
    ol4Sprite = currentScene.overLay4.GetComponent<SpriteRenderer>();
    ol5Sprite = currentScene.overLay5.GetComponent<SpriteRenderer>();
    ol6Sprite = currentScene.overLay6.GetComponent<SpriteRenderer>();
    ol7Sprite = currentScene.overLay7.GetComponent<SpriteRenderer>();
    ol8Sprite = currentScene.overLay8.GetComponent<SpriteRenderer>();
    ol9Sprite = currentScene.overLay9.GetComponent<SpriteRenderer>();
    fadingSprite = fadingMask.GetComponent<SpriteRenderer>();
    thankYouSprite = thankYou.GetComponent<SpriteRenderer>();
    informationSprite = informationWindow.GetComponent<SpriteRenderer>();
    
    // The thank-you image starts fully transparent and the information window hidden. EndAnimeNext
    // and OnInformationButtonVlicked bring them in later.
    fadingAlpha = 0.0f;
    thankYouSprite.material.color = new Color(1.0f,1.0f,1.0f,0.0f);
    informationWindow.gameObject.SetActive(false);
    disabledUI = informationMode = false;
    endScene = GameObject.Find("EndScene");   
    // Caches the Image of each box so DisplayItems can swap their sprites.
    itemImage1 = itemBoxImage1.GetComponent<Image>();
    itemImage2 = itemBoxImage2.GetComponent<Image>();
    itemImage3 = itemBoxImage3.GetComponent<Image>();
    itemImage4 = itemBoxImage4.GetComponent<Image>();
    itemImage5 = itemBoxImage5.GetComponent<Image>();
    itemImage6 = itemBoxImage6.GetComponent<Image>();
    itemImage7 = itemBoxImage7.GetComponent<Image>();
    ClearSelectedItemBox();
    itemBoxPage = true;
    informationMode = false;//information
    howtoPage = 0;
    // Sounds, scale factors and rectangles are set up before the saved state is loaded and before
    // EntryProcedure draws the first frame.
    SetSound();
    AdjustTouchPoint();
    SetPos();
    LoadData();
    // The scene just loaded is discarded. Play always resumes on the whole-wall view of the saved
    // direction, outside item mode and with nothing selected. On a fresh game directionName keeps
    // its inspector value.
    sceneName = "Blank";
    itemMode = false;
    noClkSnd = waterFlag = false;
    currentItemName = hotItemName = "Blank";
    gotItem = false;
    // gadgetTrigger is not saved, so any half-entered sequence restarts from 0.
    gadgetTrigger = 0;
    StartCoroutine(EntryProcedure());
   }

  /// <summary>
  /// Draws the room underneath the WELCOME mask and waits a second. It then fades the mask out over
  /// one second through FadeIn, which also blocks input meanwhile.
  /// </summary>
  IEnumerator EntryProcedure(){
    fadingSprite.sprite = Resources.Load<Sprite>("ETC/WELCOME");
    SetScene();
    yield return new WaitForSeconds(1.0f);
    spaceSound.Play();
    StartCoroutine(FadeIn(1.0f));
  }

  /// <summary>
  /// Only a release of the primary button is handled, so a touch acts when the finger lifts. While
  /// the information window is open, its own handler takes every touch even though disabledUI is
  /// then true. Otherwise touches are ignored whenever disabledUI is set.
  /// </summary>
  void Update(){
    
    if(Input.GetMouseButtonUp(0)){
      touchPos = Input.mousePosition;
      Debug.Log("X= " + touchPos.x + " Y= " + touchPos.y);      
      if(informationMode == true){
        CheckInformation();
      }else if(!disabledUI){
        CheckAction();
      }
    }
  }

  /// <summary>
  /// Awake runs before Start, so the first ad is requested before the game state is loaded.
  /// </summary>
  void Awake(){
    RequestInterstitial();
  }

  /// <summary>
  /// Saves once more on quit; most actions already save as they happen.
  /// </summary>
  void OnApplicationQuit() {
    SaveData();
  }

  // ※広告のリクエスト
  public void RequestInterstitial() {
    string adUnitId = "YOUR_AD_UNIT_ID";
  
    // The previous ad is destroyed before a replacement is made. Only the newest ad is kept, and
    // only it has HandleAdClosed attached.
    if(interstitial != null) {
      interstitial.Destroy();
    }
  
    // ※インタースティシャル広告の読み込み
    interstitial = new InterstitialAd(adUnitId);
    request = new AdRequest.Builder().Build();
    interstitial.LoadAd(request);
  
    // ※広告が閉じられた時が呼び出すイベントの登録
    interstitial.OnAdClosed += HandleAdClosed;
  
    is_close_interstitial = false;
  }
  
  // ※広告が閉じられた時の処理
  private void HandleAdClosed(object sender, System.EventArgs e) {
    is_close_interstitial = true;
  }

  /// <summary>
  /// Turns the view one wall clockwise on the current floor (N, E, S, W and back to N), then
  /// redraws. An unknown directionName is left unchanged and simply redrawn.
  /// </summary>
  public void OnGoRightButtonClicked(){
    if(disabledUI == true){return;}
    searchSound.Play();
    if(directionName == "FirstN"){
      directionName = "FirstE";
    }else if(directionName == "FirstE"){
      directionName = "FirstS";
    }else if(directionName == "FirstS"){
      directionName = "FirstW";
    }else if(directionName == "FirstW"){
      directionName = "FirstN";
    }else if(directionName == "SecondN"){
      directionName = "SecondE";
    }else if(directionName == "SecondE"){
      directionName = "SecondS";
    }else if(directionName == "SecondS"){
      directionName = "SecondW";
    }else if(directionName == "SecondW"){
      directionName = "SecondN";
    }
    SetScene();
  }

  /// <summary>
  /// Mirror of OnGoRightButtonClicked, turning N, W, S, E on the same floor.
  /// </summary>
  public void OnGoLeftButtonClicked(){
    if(disabledUI == true){return;}
    searchSound.Play();
    if(directionName == "FirstN"){
      directionName = "FirstW";
    }else if(directionName == "FirstW"){
      directionName = "FirstS";
    }else if(directionName == "FirstS"){
      directionName = "FirstE";
    }else if(directionName == "FirstE"){
      directionName = "FirstN";
    }else if(directionName == "SecondN"){
      directionName = "SecondW";
    }else if(directionName == "SecondW"){
      directionName = "SecondS";
    }else if(directionName == "SecondS"){
      directionName = "SecondE";
    }else if(directionName == "SecondE"){
      directionName = "SecondN";
    }
    SetScene();
  }

  /// <summary>
  /// Backs out one level. In item mode it closes the item view and resets the open flags of the
  /// inspectable items, so each shows closed next time. Otherwise it leaves a close-up: a photo
  /// lock returns to its photo, ChairBack to Chair, LumpMark to Lump, and anything else to the wall
  /// view.
  /// </summary>
  public void OnReturnButtonClicked(){
    if(disabledUI == true){return;}
    if(itemMode == true){
      
      woodBoxStat = caseStat = paperStat = rMondStat = bottleStat = false;
      
      itemMode = false;
      hotItemName = currentItemName = "Blank";
      ClearSelectedItemBox();
    }
    else{
      if(sceneName == "PhotoLock1"){
        sceneName = "Photo1";
      }else if(sceneName == "PhotoLock2"){
        sceneName = "Photo2";
      }else if(sceneName == "PhotoLock3"){
        sceneName = "Photo3";
      }else if(sceneName == "ChairBack"){
        sceneName = "Chair";
      }else if(sceneName == "LumpMark"){
        sceneName = "Lump";
      }else{
        sceneName = "Blank";
      }
      // Each photo light is recomputed from its dials on every return from a close-up. Photo 1
      // lights only at 5, 11, 0, photo 2 at 12, 10, 0 and photo 3 at 3, 9, 0; any other setting
      // turns that light off.
      if(photo1Num1 == 5 && photo1Num2 == 11 && photo1Num3 == 0){
        photo1Light = true;
      }else{
        photo1Light = false;
      }
      if(photo2Num1 == 12 && photo2Num2 == 10 && photo2Num3 == 0){
        photo2Light = true;
      }else{
        photo2Light = false;
      }
      if(photo3Num1 == 3 && photo3Num2 == 9 && photo3Num3 == 0){
        photo3Light = true;
      }else{
        photo3Light = false;
      }
      // Leaving any close-up shows the floor lid face-up again.
      lidStat = false;
      
      
    }
    searchSound.Play();
    SetScene();
    // Clears any pending suppression, for example from a dial tap, so the next touch is not
    // silenced.
    noClkSnd = false;
  }

  /// <summary>
  /// Rebuilds the whole picture from state. Every layer is cleared, then item mode, the wall view
  /// or the close-up named by sceneName picks images for layer 0 and the overlays. Afterwards it
  /// plays a pending get sound, updates the arrow and return buttons, refreshes the inventory and
  /// unloads sprites no longer used.
  /// </summary>
  public void SetScene(){
    for(int i = 0;i <= 9;i++){
      ClearSceneImage(i);
    }
    if(itemMode == true){
      // The default image for any item is Item/ plus its name. The cases below replace it on layer
      // 0 for items whose picture depends on state.
      SetSceneImage("Item/" + currentItemName,0);
      if(currentItemName == "WoodBox"){
        if(!woodBoxStat){
          SetSceneImage("Item/WOODBOX",0);
        }else if(woodBoxStat){
          SetSceneImage("Item/WOODBOX_OPEN",0);
        }
      }else if(currentItemName == "Screw1"){
        SetSceneImage("Item/SCREW",0);
      }else if(currentItemName == "Screw2"){
        SetSceneImage("Item/SCREW",0);
      }else if(currentItemName == "Screw3"){
        SetSceneImage("Item/SCREW",0);
      }else if(currentItemName == "Screw4"){
        SetSceneImage("Item/SCREW",0);
      }
      // The bottle shows closed, open with the paper still inside (Paper status 0), or open and
      // empty.
      if(currentItemName == "Bottle"){
        if(!bottleStat){
          SetSceneImage("Item/BOTTLE",0);
        }else if(bottleStat){
          if(GetItemStatus("Paper") == 0){
            SetSceneImage("Item/BOTTLE_OPEN_PAPER",0);
          }else{
            SetSceneImage("Item/BOTTLE_OPEN",0);
          }
        }
      }
      if(currentItemName == "Bottle_Nocap_W50"){
        SetSceneImage("Item/BOTTLE_NOCAP_W50",0);
      }
      if(currentItemName == "Bottle_Nocap_W35"){
        SetSceneImage("Item/BOTTLE_NOCAP_W35",0);
      }
      if(currentItemName == "Bottle_Nocap_W20"){
        SetSceneImage("Item/BOTTLE_NOCAP_W20",0);
      }
      if(currentItemName == "Bottle_Nocap_W5"){
        SetSceneImage("Item/BOTTLE_NOCAP_W5",0);
      }
      if(currentItemName == "Bottle_Nocap"){
        SetSceneImage("Item/BOTTLE_NOCAP",0);
      }
      if(currentItemName == "BottleCap"){
        SetSceneImage("Item/BOTTLECAP",0);
      }
      if(currentItemName == "BottleCap_W15"){
        SetSceneImage("Item/BOTTLECAP_W15",0);
      }
      if(currentItemName == "BottleCap_W10"){
        SetSceneImage("Item/BOTTLECAP_W10",0);
      }
      if(currentItemName == "BottleCap_W5"){
        SetSceneImage("Item/BOTTLECAP_W5",0);
      }
      if(currentItemName == "Case"){
        if(!caseStat){
          SetSceneImage("Item/CASE",0);
        }else{
          SetSceneImage("Item/CASE2",0);
        }
      }
      if(currentItemName == "Paper"){
        if(!paperStat){
          SetSceneImage("Item/PAPER",0);
        }else{
          SetSceneImage("Item/PAPER_OPEN",0);
        }
      }
      if(currentItemName == "RMond"){
        if(!rMondStat){
          SetSceneImage("Item/MOND",0);
        }else{
          SetSceneImage("Item/MOND_ALLEN",0);
        }
      }
    }
    
    else if(sceneName == "Blank"){
      //FirstFloor
      if(directionName == "FirstN"){
        // On the first-floor north wall, a lit room shows the bottle on the chair until it is
        // taken. It also shows the opened switch compartment on overlay 1, with or without the
        // bulb. A dark room differs only by whether the red switch is active.
        if(roomLight == true){
          if(GetItemStatus("Bottle") == 0){
            SetSceneImage("Room/1N_L_BOTTLE",0);
          }else{
            SetSceneImage("Room/1N_L",0);
          }
          if(switchOpen == true){
            if(GetItemStatus("Bulb") == 0){
              SetSceneImage("Room/1N_L_SWITCHOPEN_BULB",1);
            }else{
              SetSceneImage("Room/1N_L_SWITCHOPEN",1);
            }
          }
        }else if(redSwitch == true){
          SetSceneImage("Room/1N_D_SWITCH",0);
        }
        else{
          SetSceneImage("Room/1N_D",0);
        }
      }
      if(directionName == "FirstE"){
        // In chapter 2 the east wall has a single image and none of the numeral overlays.
        if(chapterNum == 2){
          SetSceneImage("Room/1E_L_TWO",0);
        }else if(roomLight == true){
          if(colorSwitchGadget == true){
            SetSceneImage("Room/1E_L_SWITCH",0);
          }else if(GetItemStatus("Bulb") == 2){
            if(bulbOpen == true){
              SetSceneImage("Room/1E_L_BULB_WATER",0);
            }else{
              SetSceneImage("Room/1E_L_BULB",0);
            }
          }else{
            SetSceneImage("Room/1E_L",0);
          }
          // Numeral overlays 1 to 5 appear as each clue is solved: the three photos, the open
          // bulb, and the large fuse once placed (HuseBig status 2).
          if(photo1Light == true){SetSceneImage("Room/1E_L_NUM3",1);}
          if(photo2Light == true){SetSceneImage("Room/1E_L_NUM9",2);}
          if(photo3Light == true){SetSceneImage("Room/1E_L_NUM7",3);}
          if(bulbOpen == true){SetSceneImage("Room/1E_L_NUM5",4);}
          if(GetItemStatus("HuseBig") == 2){SetSceneImage("Room/1E_L_NUM4",5);}
          // Overlay 7 shows the fuse box contents. When leverGadget is set, the HUSE image below
          // replaces the mond image on the same layer.
          if(GetItemStatus("Mond") == 2){
            if(GetItemStatus("Paper") == 2){
              SetSceneImage("Room/1E_L_MOND_PAPER",7);
            }else{
              SetSceneImage("Room/1E_L_MOND",7);
            }
          }
          if(leverGadget == true){
              SetSceneImage("Room/1E_L_HUSE",7);
          }
        }else if(lidOpen == true){
          if(colorSwitchGadget == true){
            SetSceneImage("Room/1E_D_OPEN_HUSE_SWITCH",0);
          }else if(redSwitch == true){
            SetSceneImage("Room/1E_D_OPEN_HUSE",0);
          }else{
            SetSceneImage("Room/1E_D_OPEN",0);
          }
          if(photo1Light == true){SetSceneImage("Room/1E_D_NUM3",1);}
          if(photo2Light == true){SetSceneImage("Room/1E_D_NUM9",2);}
          if(photo3Light == true){SetSceneImage("Room/1E_D_NUM7",3);}
          if(bulbOpen == true){SetSceneImage("Room/1E_D_NUM5",4);}
          if(GetItemStatus("HuseBig") == 2){SetSceneImage("Room/1E_D_NUM4",5);}
          if(GetItemStatus("Mond") == 2){
            if(GetItemStatus("Paper") == 2){
              SetSceneImage("Room/1E_D_MOND_PAPER",7);
            }else{
              SetSceneImage("Room/1E_D_MOND",7);
            }
          }
        }
        else{
          SetSceneImage("Room/1E_D",0);
        }
      }
      if(directionName == "FirstW"){
        if(roomLight == true){
          if(ladderOpen == true){
            if(roomLight2 == true){
              SetSceneImage("Room/1W_L_OPEN",0);
            }else{
              SetSceneImage("Room/1W_L_OPEN_LOFF",0);
            }
          }
          else{
            if(colorSwitchGadget == true){
              SetSceneImage("Room/1W_L_SWITCH",0);
            }else{
              SetSceneImage("Room/1W_L",0);
            }
            if(GetItemStatus("Mond") == 0){
              SetSceneImage("Room/1W_L_Mond",1);
            }
            
            
          }
        }else if(colorSwitchGadget == true){
          SetSceneImage("Room/1W_D_Switch",0);
        }else{
          SetSceneImage("Room/1W_D",0);
        }
      }
      // The south wall image name is built from the lit photos. For example, a lit room with
      // photos 1 and 3 lit gives Room/1S_L13, and with none lit Room/1S_L.
      if(directionName == "FirstS"){
        if(chapterNum == 2){
          SetSceneImage("Room/1S_L123",0);
        }else if(roomLight == true){
          string t = "Room/1S_L";
          if(photo1Light == true){
            t += "1";
          }
          if(photo2Light == true){
            t += "2";
          }
          if(photo3Light == true){
            t += "3";
          }
          SetSceneImage(t,0);
        }else{
          string t = "Room/1S_D";
          if(photo1Light == true){
            t += "1";
          }
          if(photo2Light == true){
            t += "2";
          }
          if(photo3Light == true){
            t += "3";
          }
          SetSceneImage(t,0);
        }
      }
      //SecondFloor
      if(directionName == "SecondN"){
        if(roomLight2 == true){
          SetSceneImage("Room/2N_L",0);
        }else{
          SetSceneImage("Room/2N_D",0);
        }
      }
      if(directionName == "SecondS"){
        if(roomLight2 == true){
          SetSceneImage("Room/2S_L",0);
        }else{
          SetSceneImage("Room/2S_D",0);
        }
      }
      if(directionName == "SecondW"){
        if(roomLight2 == true){
          if(GetItemStatus("RMond") == 0){
            SetSceneImage("Room/2W_L_MOND",0);
          }else{
            SetSceneImage("Room/2W_L",0);
          }
        }else{
          SetSceneImage("Room/2W_D",0);
        }
      }
      // In a lit room the upper east wall shows the lid state, and in the dark with the door open
      // it shows the open door. Otherwise it shows the dark wall with one overlay per tile that is
      // on, tile n on layer n.
      if(directionName == "SecondE"){
        if(roomLight2 == true){
          if(lidOpen == true){
            SetSceneImage("Room/2E_L",0);
          }else{
            SetSceneImage("Room/2E_L_LID",0);
          }
        }else if(escapeDoor == true){
          SetSceneImage("Room/2E_D_OPEN",0);
        }else{
          SetSceneImage("Room/2E_D",0);
          if(numberWall1 == true){SetSceneImage("Room/2E_D_NUM1",1);}
          if(numberWall2 == true){SetSceneImage("Room/2E_D_NUM2",2);}
          if(numberWall3 == true){SetSceneImage("Room/2E_D_NUM3",3);}
          if(numberWall4 == true){SetSceneImage("Room/2E_D_NUM4",4);}
          if(numberWall5 == true){SetSceneImage("Room/2E_D_NUM5",5);}
          if(numberWall6 == true){SetSceneImage("Room/2E_D_NUM6",6);}
          if(numberWall7 == true){SetSceneImage("Room/2E_D_NUM7",7);}
          if(numberWall8 == true){SetSceneImage("Room/2E_D_NUM8",8);}
          if(numberWall9 == true){SetSceneImage("Room/2E_D_NUM9",9);}
        }
      }
    }
    
    else{
      //SecondFloor
      
      if(sceneName == "R_Number" && roomLight2 == true){
        // Upper tile close-up: the lit version is a single image, and the dark version draws each
        // tile that is on, on its own layer.
        SetSceneImage("CloseUp/R_NUMBER_L",0);
      }else if(sceneName == "R_Number"){
        SetSceneImage("CloseUp/R_NUMBER_D",0);
        if(roomLight2 == false){
          if(numberWall1 == true){SetSceneImage("CloseUp/R_NUMBER_D_NUM1",1);}
          if(numberWall2 == true){SetSceneImage("CloseUp/R_NUMBER_D_NUM2",2);}
          if(numberWall3 == true){SetSceneImage("CloseUp/R_NUMBER_D_NUM3",3);}
          if(numberWall4 == true){SetSceneImage("CloseUp/R_NUMBER_D_NUM4",4);}
          if(numberWall5 == true){SetSceneImage("CloseUp/R_NUMBER_D_NUM5",5);}
          if(numberWall6 == true){SetSceneImage("CloseUp/R_NUMBER_D_NUM6",6);}
          if(numberWall7 == true){SetSceneImage("CloseUp/R_NUMBER_D_NUM7",7);}
          if(numberWall8 == true){SetSceneImage("CloseUp/R_NUMBER_D_NUM8",8);}
          if(numberWall9 == true){SetSceneImage("CloseUp/R_NUMBER_D_NUM9",9);}
        }
      }
      if(sceneName == "R_MondWall"){
        if(GetItemStatus("RMond") == 0){
          SetSceneImage("CloseUp/R_MONDWALL_L_MOND",0);
        }else{
          SetSceneImage("CloseUp/R_MONDWALL_L",0);
        }
      }
      // Upper fuse box. With the lid off, the lit view shows screw5 and screw6 while they are in
      // place. With the lid on, each of Screw1 to Screw4 is drawn while its status is 0, meaning
      // not yet removed.
      if(sceneName == "R_HuseBox"){
        if(lidOpen == true){
          if(roomLight2 == true){
            SetSceneImage("CloseUp/R_HUSEBOX_L",0);
            if(screw5 == true){
              SetSceneImage("CloseUp/R_HUSEBIG_SCREW1",1);
            }
            if(screw6 == true){
              SetSceneImage("CloseUp/R_HUSEBIG_SCREW2",2);
            }
          }else{
            SetSceneImage("CloseUp/R_HUSEBOX_D",0);
          }
        }else{
          SetSceneImage("CloseUp/R_HUSEBOX_L_LID",0);
          if(GetItemStatus("Screw1") == 0){
            SetSceneImage("CloseUp/R_HUSEBOX_L_SCREW1",1);
          }
          if(GetItemStatus("Screw2") == 0){
            SetSceneImage("CloseUp/R_HUSEBOX_L_SCREW2",2);
          }
          if(GetItemStatus("Screw3") == 0){
            SetSceneImage("CloseUp/R_HUSEBOX_L_SCREW3",3);
          }
          if(GetItemStatus("Screw4") == 0){
            SetSceneImage("CloseUp/R_HUSEBOX_L_SCREW4",4);
          }
        }
      } 
      // The _J title overlay is drawn over the wall title only in japanMode.
      if(sceneName == "R_WallTitle"){
        if(roomLight2 == true){
          SetSceneImage("CloseUp/R_WALLTITLE_L",0);
          if(japanMode == true){
            SetSceneImage("CloseUp/REVERSALROOM_J_B",1);
          }
        }else{
          SetSceneImage("CloseUp/R_WALLTITLE_D",0);
          if(japanMode == true){
            SetSceneImage("CloseUp/REVERSALROOM_J",1);
          }
        }
      }
      if(sceneName == "R_FloorLid"){
        SetSceneImage("CloseUp/R_HUSEBOXLID_L",0);
        if(lidStat == true){
          SetSceneImage("CloseUp/R_HUSEBOXLID_L_BACK",1);
        }
      }
      if(sceneName == "R_Calculator"){
        SetSceneImage("CloseUp/R_CALCULATOR_L",0);
      }
      if(sceneName == "R_Lump"){
        SetSceneImage("CloseUp/R_LUMP_L",0);
      }
      if(sceneName == "R_Chair"){
        SetSceneImage("CloseUp/R_CHAIR_L",0);
      }
      if(sceneName == "R_Switch"){
        SetSceneImage("CloseUp/R_SWITCH_L",0);
      }
      if(sceneName == "R_Fountain"){
        SetSceneImage("CloseUp/R_FOUNTAIN_L",0);
      }
      if(sceneName == "R_Door"){
        SetSceneImage("CloseUp/R_DOOR_L",0);
      }
      if(sceneName == "R_Photo1"){
        if(roomLight2 == true){
          SetSceneImage("CloseUp/R_PHOTO1_L",0);
        }else{
          SetSceneImage("CloseUp/R_PHOTO1_D",0);
        }
      }
      if(sceneName == "R_Photo2"){
        if(roomLight2 == true){
          SetSceneImage("CloseUp/R_PHOTO2_L",0);
        }else{
          SetSceneImage("CloseUp/R_PHOTO2_D",0);
        }
      }
      if(sceneName == "R_Photo3"){
        if(roomLight2 == true){
          SetSceneImage("CloseUp/R_PHOTO3_L",0);
        }else{
          SetSceneImage("CloseUp/R_PHOTO3_D",0);
        }
      }
      if(sceneName == "R_Chimney"){
        SetSceneImage("CloseUp/R_CHIMNEY_L",0);
      }
      if(sceneName == "R_LadderLever"){
        SetSceneImage("CloseUp/R_LADDERLEVER_L",0);
      }
      //FirstFloor
      if(sceneName == "WallTitle"){
        // In the dark, the first-floor title close-up also shows the small fuse until that item
        // has been taken.
        if(roomLight == true){
          SetSceneImage("CloseUp/WALLTITLE_L",0);
        }else if(GetItemStatus("HuseSmall") != 0){
          SetSceneImage("CloseUp/WALLTITLE_D",0);
        }else{
          SetSceneImage("CloseUp/WALLTITLE_D_HUSE",0);
        }
        if(japanMode == true){
          SetSceneImage("CloseUp/DARKROOM_J",1);
        }
      }
      if(sceneName == "Switch"){
        if(roomLight == true){
          if(switchOpen == true){
            if(GetItemStatus("Bulb") == 0){
              SetSceneImage("CloseUp/SWITCH_L_OPEN_BULB",0);
            }else{
              SetSceneImage("CloseUp/SWITCH_L_OPEN",0);
            }
          }else{
            SetSceneImage("CloseUp/SWITCH_L",0);
          }
        }else{
          SetSceneImage("CloseUp/SWITCH_D",0);
        }
      }
      // The numeral close-up mirrors the east wall overlays, except that the dark version has no
      // layer for the placed large fuse.
      if(sceneName == "Number"){
        if(chapterNum == 2){
          SetSceneImage("CloseUp/NUMBER_L_TWO",0);
        }else if(roomLight == true){
          SetSceneImage("CloseUp/NUMBER_L",0);
          if(photo1Light == true){SetSceneImage("CloseUp/NUMBER_L_NUM3",1);}
          if(photo2Light == true){SetSceneImage("CloseUp/NUMBER_L_NUM9",2);}
          if(photo3Light == true){SetSceneImage("CloseUp/NUMBER_L_NUM7",3);}
          if(bulbOpen == true){SetSceneImage("CloseUp/NUMBER_L_NUM5",4);}
          if(GetItemStatus("HuseBig") == 2){SetSceneImage("CloseUp/NUMBER_L_NUM4",5);}
        }else{
          SetSceneImage("CloseUp/NUMBER_D",0);
          if(photo1Light == true){SetSceneImage("CloseUp/NUMBER_D_NUM3",1);}
          if(photo2Light == true){SetSceneImage("CloseUp/NUMBER_D_NUM9",2);}
          if(photo3Light == true){SetSceneImage("CloseUp/NUMBER_D_NUM7",3);}
          if(bulbOpen == true){SetSceneImage("CloseUp/NUMBER_D_NUM5",4);}
        }
      }
      if(sceneName == "Calculator"){
        SetSceneImage("CloseUp/CALCULATOR_L",0);
      }
      if(sceneName == "Chimney"){
        // The case appears in the chimney once ChimneyAnime has set chimneyGadget, and stays until
        // it is taken.
        if(chimneyGadget == true && GetItemStatus("Case") == 0){
          SetSceneImage("CloseUp/CHIMNEY_L_CASE",0);
        }else{
          SetSceneImage("CloseUp/CHIMNEY_L",0);
        }
      }
      if(sceneName == "LadderLever"){
        SetSceneImage("CloseUp/LADDERLEVER_L",0);
      }
      if(sceneName == "Chair"){
        SetSceneImage("CloseUp/CHAIR_L",0);
        if(GetItemStatus("Bottle") == 0){
          SetSceneImage("CloseUp/CHAIR_L_BOTTLE",1);
        }
      }
      if(sceneName == "Lump"){
        SetSceneImage("CloseUp/LUMP_L",0);
      }
      if(sceneName == "LumpMark"){
        SetSceneImage("CloseUp/LUMPMARK_L",0);
      }
      if(sceneName == "ChairBack"){
        SetSceneImage("CloseUp/CHAIRBACK_L",0);
      }
      if(sceneName == "FloorLid"){
        SetSceneImage("CloseUp/HUSEBOXLID_L",0);
        if(lidStat == true){
          SetSceneImage("CloseUp/HUSEBOXLID_L_BACK",1);
        }
      }
      if(sceneName == "Fountain"){
        if(GetItemStatus("Bulb") == 2){
          if(bulbOpen == true){
            SetSceneImage("CloseUp/FOUNTAIN_L_BULB_WATER",0);
          }else{
            SetSceneImage("CloseUp/FOUNTAIN_L_BULB",0);
          }
        }else{
          SetSceneImage("CloseUp/FOUNTAIN_L",0);
        }
      }
      // The three coloured-switch close-ups show their colour once colorSwitchGadget is set and
      // grey before that, in light or dark.
      if(sceneName == "BSwitch"){
        if(colorSwitchGadget == true){
          if(roomLight == true){
            SetSceneImage("CloseUp/SWITCHBLUE_L",0);
          }else{
            SetSceneImage("CloseUp/SWITCHBLUE_D",0);
          }
        }else if(roomLight == true){
          SetSceneImage("CloseUp/SWITCHGREY_L",0);
        }else{
          SetSceneImage("CloseUp/SWITCHGREY_D",0);
        }
      }
      if(sceneName == "GSwitch"){
        if(colorSwitchGadget == true){
          if(roomLight == true){
            SetSceneImage("CloseUp/SWITCHGREEN_L",0);
          }else{
            SetSceneImage("CloseUp/SWITCHGREEN_D",0);
          }
        }else if(roomLight == true){
          SetSceneImage("CloseUp/SWITCHGREY_L",0);
        }else{
          SetSceneImage("CloseUp/SWITCHGREY_D",0);
        }
      }
      if(sceneName == "YSwitch"){
        if(colorSwitchGadget == true){
          if(roomLight == true){
            SetSceneImage("CloseUp/SWITCHYELLOW_L",0);
          }else{
            SetSceneImage("CloseUp/SWITCHYELLOW_D",0);
          }
        }else if(roomLight == true){
          SetSceneImage("CloseUp/SWITCHGREY_L",0);
        }else{
          SetSceneImage("CloseUp/SWITCHGREY_D",0);
        }
      }
      // In the dark the ladder shows the wood box until it is taken; the lit image never shows the
      // box.
      if(sceneName == "Ladder"){
        if(roomLight == true){
          SetSceneImage("CloseUp/LADDER_L",0);
        }else if(GetItemStatus("WoodBox") != 0){
          SetSceneImage("CloseUp/LADDER_D",0);
        }else{
          SetSceneImage("CloseUp/LADDER_D_BOX",0);
        }
      }
      // In chapter 2 the photo close-ups always show the lit image. Otherwise room light and photo
      // light pick one of four images.
      if(sceneName == "Photo1"){
        if(chapterNum == 2){
          SetSceneImage("CloseUp/PHOTO1_L_LGT",0);
        }else if(roomLight == true){
          if(photo1Light == true){
            SetSceneImage("CloseUp/PHOTO1_L_LGT",0);
          }else{
            SetSceneImage("CloseUp/PHOTO1_L",0);
          }
        }else if(photo1Light == true){
          SetSceneImage("CloseUp/PHOTO1_D_LGT",0);
        }else{
          SetSceneImage("CloseUp/PHOTO1_D",0);
        }
      }
      if(sceneName == "Photo2"){
        if(chapterNum == 2){
          SetSceneImage("CloseUp/PHOTO2_L_LGT",0);
        }else if(roomLight == true){
          if(photo2Light == true){
            SetSceneImage("CloseUp/PHOTO2_L_LGT",0);
          }else{
            SetSceneImage("CloseUp/PHOTO2_L",0);
          }
        }else if(photo2Light == true){
          SetSceneImage("CloseUp/PHOTO2_D_LGT",0);
        }else{
          SetSceneImage("CloseUp/PHOTO2_D",0);
        }
      }
      if(sceneName == "Photo3"){
        if(chapterNum == 2){
          SetSceneImage("CloseUp/PHOTO3_L_LGT",0);
        }else if(roomLight == true){
          if(photo3Light == true){
            SetSceneImage("CloseUp/PHOTO3_L_LGT",0);
          }else{
            SetSceneImage("CloseUp/PHOTO3_L",0);
          }
        }else if(photo3Light == true){
          SetSceneImage("CloseUp/PHOTO3_D_LGT",0);
        }else{
          SetSceneImage("CloseUp/PHOTO3_D",0);
        }
      }
      // Each dial value from 0 to 14 selects its own image; for example, dial 2 at 11 loads
      // CloseUp/ALPHABET2_11.
      if(sceneName == "PhotoLock1"){
        SetSceneImage("CloseUp/PHOTOLOCK1_L",0);
        SetSceneImage("CloseUp/ALPHABET1_" + photo1Num1.ToString(),1);
        SetSceneImage("CloseUp/ALPHABET2_" + photo1Num2.ToString(),2);
        SetSceneImage("CloseUp/ALPHABET3_" + photo1Num3.ToString(),3);	
      }
      if(sceneName == "PhotoLock2"){
        SetSceneImage("CloseUp/PHOTOLOCK2_L",0);
        SetSceneImage("CloseUp/ALPHABET1_" + photo2Num1.ToString(),1);
        SetSceneImage("CloseUp/ALPHABET2_" + photo2Num2.ToString(),2);
        SetSceneImage("CloseUp/ALPHABET3_" + photo2Num3.ToString(),3);	
      }
      if(sceneName == "PhotoLock3"){
      SetSceneImage("CloseUp/PHOTOLOCK3_L",0);
        SetSceneImage("CloseUp/ALPHABET1_" + photo3Num1.ToString(),1);
        SetSceneImage("CloseUp/ALPHABET2_" + photo3Num2.ToString(),2);
        SetSceneImage("CloseUp/ALPHABET3_" + photo3Num3.ToString(),3);	
      }
      //FirstFloor
      if(sceneName == "MondWall"){
        if(GetItemStatus("Mond") == 0){
          SetSceneImage("CloseUp/MONDWALL_L_MOND",0);
        }else{
          SetSceneImage("CloseUp/MONDWALL_L",0);
        }
      }
      // Lit first-floor fuse box: after the lever gadget, only the large-fuse image shows. Before
      // that, whether mond and paper are placed picks the base, and each unremoved screw gets an
      // overlay. In the dark it shows the closed lid or the small-fuse and mond states, then the
      // same screw overlays.
      if(sceneName == "HuseBox"){
        if(roomLight == true){
          if(leverGadget == true){
            SetSceneImage("CloseUp/HUSEBOX_L_HUSEBIG",0);
          }else{
            if(GetItemStatus("Mond") == 2){
              if(GetItemStatus("Paper") == 2){
                SetSceneImage("CloseUp/HUSEBOX_L_MOND_PAPER",0);
              }else{
                SetSceneImage("CloseUp/HUSEBOX_L_MOND",0);
              }
            }else{
              SetSceneImage("CloseUp/HUSEBOX_L",0);
            }
            if(GetItemStatus("Screw1") == 0){
              SetSceneImage("CloseUp/HUSEBOX_L_SCREW1",1);
            }
            if(GetItemStatus("Screw2") == 0){
              SetSceneImage("CloseUp/HUSEBOX_L_SCREW2",2);
            }
            if(GetItemStatus("Screw3") == 0){
              SetSceneImage("CloseUp/HUSEBOX_L_SCREW3",3);
            }
            if(GetItemStatus("Screw4") == 0){
              SetSceneImage("CloseUp/HUSEBOX_L_SCREW4",4);
            }
          }
        }else{
          if(lidOpen == false){
            SetSceneImage("CloseUp/HUSEBOX_D_LID",0);
          }else if(GetItemStatus("HuseSmall") == 2){
            if(GetItemStatus("Mond") == 2){
              if(GetItemStatus("Paper") == 2){
                SetSceneImage("CloseUp/HUSEBOX_D_MOND_PAPER",0);
              }else{
                SetSceneImage("CloseUp/HUSEBOX_D_MOND",0);
              }
            }else{
              SetSceneImage("CloseUp/HUSEBOX_D_HUSESMALL",0);
            }
          }else{
            SetSceneImage("CloseUp/HUSEBOX_D",0);
          }
          if(GetItemStatus("Screw1") == 0){
            SetSceneImage("CloseUp/HUSEBOX_D_SCREW1",1);
          }
          if(GetItemStatus("Screw2") == 0){
            SetSceneImage("CloseUp/HUSEBOX_D_SCREW2",2);
          }
          if(GetItemStatus("Screw3") == 0){
            SetSceneImage("CloseUp/HUSEBOX_D_SCREW3",3);
          }
          if(GetItemStatus("Screw4") == 0){
            SetSceneImage("CloseUp/HUSEBOX_D_SCREW4",4);
          }
        }
      }
    }
    // Plays the pending pick-up sound once; waterFlag marks items produced by filling or pouring.
    if(gotItem == true){
      if(waterFlag == true){
        waterSound.Play();
      }else{
        getSound.Play();
      }
      gotItem = false;
    }
    Debug.Log("Gadget: " + gadgetTrigger);
    ChangeDirectionButton();
    DisplayItems();
    // Each call loads fresh sprites through Resources.Load; unloading here frees the ones just
    // replaced.
    Resources.UnloadUnusedAssets();
  }
  
  
  /// <summary>
  /// Handles one touch. In item mode it acts on the displayed item and the selected one; on a wall
  /// view it opens a close-up; in a close-up it runs that puzzle. Branches that start an animation
  /// or end the game return early. All others fall through to the shared click sound and a final
  /// SetScene.
  /// </summary>
  public void CheckAction(){
    if(itemMode == true){
      // Inspectable containers take two taps. The first sets the open flag. The second adds 1 to
      // the container, moving it from held to used, and 1 to the content, moving it from 0 to
      // held, then shows the content; for example WoodBox yields Driver. The content's status
      // check stops a second take.
      if(currentItemName == "RMond" && CheckTouchPos(allPos)){
        if(rMondStat == true){
          if(GetItemStatus("Allen") == 0){
            AddItemStatus("RMond",1,true);
            AddItemStatus("Allen",1,true);
            GotItemProcedure("Allen");
          }
        }else{
          rMondStat = true;
        }
      }
      if(currentItemName == "WoodBox" && CheckTouchPos(allPos)){
        if(woodBoxStat == true){
          if(GetItemStatus("Driver") == 0){
            AddItemStatus("Driver",1,true);
            AddItemStatus("WoodBox",1,true);
            GotItemProcedure("Driver");
          }
        }else{
          woodBoxStat = true;
        }
      }
      if(currentItemName == "Case" && CheckTouchPos(allPos)){
        if(caseStat == true){
          if(GetItemStatus("HuseBig") == 0){
            AddItemStatus("HuseBig",1,true);
            AddItemStatus("Case",1,true);
            GotItemProcedure("HuseBig");
          }
        }else{
          caseStat = true;
        }
      }
      // Each tap flips the paper between folded and open, with its own sound instead of the
      // generic one.
      if(currentItemName == "Paper" && CheckTouchPos(allPos)){
        if(paperStat == true){
          noClkSnd = true;
          paperSound.Play();
          paperStat = false;
        }else{
          noClkSnd = true;
          paperSound.Play();
          paperStat = true;
        }
      }
      // Tapping the cap of an opened bottle that still holds the paper splits it up. Bottle
      // becomes used; Bottle_Nocap, BottleCap and Paper all become held, and the paper is shown.
      if(currentItemName == "Bottle" && CheckTouchPos(bottleCapPos)){
        if(bottleStat == false){
          bottleStat = true;
        }else if(bottleStat == true && GetItemStatus("Paper") == 0){
          AddItemStatus("Bottle",1,true);
          AddItemStatus("Bottle_Nocap",1,true);
          AddItemStatus("BottleCap",1,true);
          AddItemStatus("Paper",1,true);
          GotItemProcedure("Paper");
        }
      }
      // Pours cap into bottle: the displayed item is a bottle and the selected one a filled cap,
      // and t is the room left in the bottle. With bottle 20 and cap 15, t is 30, so all 15 go in:
      // bottle 35, cap 0. With bottle 40 and cap 15, t is 10, so bottle 50 and cap 5.
      if(currentItemName == "Bottle_Nocap" || currentItemName == "Bottle_Nocap_W5" || currentItemName == "Bottle_Nocap_W20" || currentItemName == "Bottle_Nocap_W35"){
        if(CheckTouchPos(allPos)){
          if(hotItemName == "BottleCap_W5" || hotItemName == "BottleCap_W10" || hotItemName == "BottleCap_W15"){
            int t = 50 - bottleWater;
            if(t >= capWater){
              bottleWater += capWater;
              capWater = 0;
            }else{
              bottleWater = 50;
              capWater -= t;
            }
            // SetCapWater and SetBottleWater swap the held variants to match the new amounts. The
            // bottle's new variant is then shown with the water sound.
            SetCapWater();
            GotItemProcedure(SetBottleWater());
          }
        }
      }
      // Pours bottle into cap, the other way round: t is the cap's free room. Cap 0 with bottle 50
      // gives t 15, which is less than 50, so bottle 35 and cap 15. Cap 5 with bottle 5 gives t
      // 10, so cap 10 and bottle 0. Here the cap's variant is the one shown.
      if(currentItemName == "BottleCap" || currentItemName == "BottleCap_W5" || currentItemName == "BottleCap_W10"){
        if(CheckTouchPos(allPos)){
          if(hotItemName == "Bottle_Nocap_W5" || hotItemName == "Bottle_Nocap_W20" || hotItemName == "Bottle_Nocap_W35" || hotItemName == "Bottle_Nocap_W50"){
            int t = 15 - capWater;
            if(t >= bottleWater){
              capWater += bottleWater;
              bottleWater = 0;
            }else{
              bottleWater -= t;
              capWater += t;
            }
            SetBottleWater();
            GotItemProcedure(SetCapWater());
          }
        }
      }
    }
    else if(sceneName == "Blank"){
      // Wall views: each matching rectangle sets sceneName. The tests are not exclusive, so a
      // later match overrides an earlier one, and several targets respond only in light or after a
      // flag is set.
      if(directionName == "FirstN"){
        if(CheckTouchPos(wallTitlePos)){
		  sceneName = "WallTitle";
        }
        if(CheckTouchPos(switchPos) && redSwitch == true){
		  sceneName = "Switch";
        }
        if(CheckTouchPos(lumpPos) && roomLight == true){
		  sceneName = "Lump";
        }
     
        // Opening the calculator primes gadgetTrigger at 1, the value its first correct key
        // expects.
        if(CheckTouchPos(calculatorPos) && roomLight == true){
          gadgetTrigger = 1;
		  sceneName = "Calculator";
        }
     
        if(CheckTouchPos(chairPos) && roomLight == true){
		  sceneName = "Chair";
        }
      }
      if(directionName == "FirstE"){
        if(CheckTouchPos(huseBoxPos)){
		  sceneName = "HuseBox";
        }
       
        if(roomLight == true){
          if(CheckTouchPos(bSwitchPos)){
			sceneName = "BSwitch";
          }
          if(CheckTouchPos(floorLidPos)){
			sceneName = "FloorLid";
          }
          if(CheckTouchPos(fountainPos)){
			sceneName = "Fountain";
          }
          if(CheckTouchPos(numberPos)){
			sceneName = "Number";
          }
        }else{
          if(CheckTouchPos(bSwitchPos) && colorSwitchGadget == true){
			sceneName = "BSwitch";
          }
          // In the dark, the numeral close-up opens only once at least one numeral or the lever
          // gadget is showing.
          if(CheckTouchPos(numberPos)){
            if(photo1Light == true || photo2Light == true || photo3Light == true || bulbOpen == true || leverGadget == true){
			  sceneName = "Number";
            }
          }
        }
      }
      if(directionName == "FirstS"){
        if(CheckTouchPos(photo1Pos)){
          sceneName = "Photo1";
		}else if(CheckTouchPos(photo2Pos)){
          sceneName = "Photo2";
        }else if(CheckTouchPos(photo3Pos)){
          sceneName = "Photo3";
        }
      }
      if(directionName == "FirstW"){
        // Once the ladder is open, tapping it climbs to the upper floor instead of opening a
        // close-up. Returning here skips the final click sound and redraw; RoomChangeAnime redraws
        // itself.
        if(CheckTouchPos(ladderPos)){
          if(ladderOpen == true){
            StartCoroutine(RoomChangeAnime(true));
            return;
          }else{
			sceneName = "Ladder";
          }
        }
        
        if(roomLight == true){
          if(CheckTouchPos(mondPos)){
            // Opening the mond wall resets gadgetTrigger so its sequence starts fresh.
            gadgetTrigger = 0;
			sceneName = "MondWall";
          }
          if(CheckTouchPos(gSwitchPos)){
			sceneName = "GSwitch";
          }
          if(CheckTouchPos(ySwitchPos)){
			sceneName = "YSwitch";
		  }				
          if(CheckTouchPos(ladderLeverPos)){
			sceneName = "LadderLever";
		  }
          if(CheckTouchPos(chimneyPos)){
			sceneName = "Chimney";
		  }
        }else{
          if(CheckTouchPos(gSwitchPos) && colorSwitchGadget == true){
			sceneName = "GSwitch";
          }
          if(CheckTouchPos(ySwitchPos) && colorSwitchGadget == true){
			sceneName = "YSwitch";
          }
        }
      }
      if(directionName == "SecondN"){
        if(roomLight2 == true){
          if(CheckTouchPos(rCalculatorPos)){
			sceneName = "R_Calculator";
          }
          if(CheckTouchPos(rLumpPos)){
			sceneName = "R_Lump";
          }
          if(CheckTouchPos(rChairPos)){
			sceneName = "R_Chair";
          }
          if(CheckTouchPos(rSwitchPos)){
			sceneName = "R_Switch";
          }
        }
        if(CheckTouchPos(rWallTitlePos)){
          sceneName = "R_WallTitle";
        }
      }
      if(directionName == "SecondE"){
        if(roomLight2 == true){
          if(CheckTouchPos(floorLidPos) && lidOpen == true){
            sceneName = "R_FloorLid";
          }
          if(CheckTouchPos(rFountainPos)){
			sceneName = "R_Fountain";
          }
          if(CheckTouchPos(rDoorPos)){
			sceneName = "R_Door";
          }
        }else{
          // Using the open door in the dark ends the game. The ending starts, chapterNum 0 makes
          // the next launch begin a new game, and endFlag keeps the buttons from coming back.
          if(CheckTouchPos(rDoorPos) && escapeDoor == true){
            EndAnime();
            chapterNum = 0;
            endFlag = true;
            SaveData();
            return;
          }
        }
        if(CheckTouchPos(rHuseBoxPos)){
          sceneName = "R_HuseBox";
        }
        if(CheckTouchPos(rNumberPos)){
          sceneName = "R_Number";
        }
      }
      if(directionName == "SecondS"){
        if(CheckTouchPos(rPhoto1Pos)){
          sceneName = "R_Photo1";
        }
		if(CheckTouchPos(rPhoto2Pos)){
          sceneName = "R_Photo2";
        }
		if(CheckTouchPos(rPhoto3Pos)){
          sceneName = "R_Photo3";
        }
      }
      if(directionName == "SecondW"){
        if(roomLight2 == true){
          if(CheckTouchPos(rChimneyPos)){
			sceneName = "R_Chimney";
          }
          if(CheckTouchPos(rLadderLeverPos)){
			sceneName = "R_LadderLever";
          }
          if(CheckTouchPos(rMondPos)){
			sceneName = "R_MondWall";
          }
        }
        // The upper ladder always leads down, lit or not.
        if(CheckTouchPos(rLadderPos)){
          StartCoroutine(RoomChangeAnime(false));
          return;
        }
      }
    }
    else{
      
      
      
      // Close-ups. Flash actions show a picture on overlay 8 through MomentAnime and return,
      // leaving the redraw to MomentAnime.
      if(sceneName == "R_Door" && CheckTouchPos(rKnobPos)){
        doorLockSound.Play();
        StartCoroutine(MomentAnime("CloseUp/R_DOOR_L_LOCKED",0.3f));
        return;
      }
      if(sceneName == "R_LadderLever" && CheckTouchPos(rLeverOnPos)){
        clickSound.Play();
        StartCoroutine(MomentAnime("CloseUp/R_LADDERLEVER_L_ON",0.3f));
        return;
      }
      if(sceneName == "R_Fountain" && CheckTouchPos(rBulbPos)){
        StartCoroutine(MomentAnime("CloseUp/R_FOUNTAIN_L_ON",0.5f));
        return;
      }
      // Tiles toggle only while the upper floor is dark and the door is still shut. Each tap flips
      // one tile, redraws and saves.
      if(sceneName == "R_Number" && roomLight2 == false && escapeDoor == false){
        if(CheckTouchPos(rNumber1Pos)){
          click2Sound.Play();
          if(numberWall1 == true){
            numberWall1 = false;
          }else{
            numberWall1 = true;
          }
          SetScene();
          SaveData();
        }else if(CheckTouchPos(rNumber2Pos)){
          click2Sound.Play();
          if(numberWall2 == true){
            numberWall2 = false;
          }else{
            numberWall2 = true;
          }
          SetScene();
          SaveData();
        }else if(CheckTouchPos(rNumber3Pos)){
          click2Sound.Play();
          if(numberWall3 == true){
            numberWall3 = false;
          }else{
            numberWall3 = true;
          }
          SetScene();
          SaveData();
        }else if(CheckTouchPos(rNumber4Pos)){
          click2Sound.Play();
          if(numberWall4 == true){
            numberWall4 = false;
          }else{
            numberWall4 = true;
          }
          SetScene();
          SaveData();
        }else if(CheckTouchPos(rNumber5Pos)){
          click2Sound.Play();
          if(numberWall5 == true){
            numberWall5 = false;
          }else{
            numberWall5 = true;
          }
          SetScene();
          SaveData();
        }else if(CheckTouchPos(rNumber6Pos)){
          click2Sound.Play();
          if(numberWall6 == true){
            numberWall6 = false;
          }else{
            numberWall6 = true;
          }
          SetScene();
          SaveData();
        }else if(CheckTouchPos(rNumber7Pos)){
          click2Sound.Play();
          if(numberWall7 == true){
            numberWall7 = false;
          }else{
            numberWall7 = true;
          }
          SetScene();
          SaveData();
        }else if(CheckTouchPos(rNumber8Pos)){
          click2Sound.Play();
          if(numberWall8 == true){
            numberWall8 = false;
          }else{
            numberWall8 = true;
          }
          SetScene();
          SaveData();
        }else if(CheckTouchPos(rNumber9Pos)){
          click2Sound.Play();
          if(numberWall9 == true){
            numberWall9 = false;
          }else{
            numberWall9 = true;
          }
          SetScene();
          SaveData();
        }
        // Checked on every touch in this view: tiles 2, 5, 6 and 8 on and the rest off opens the
        // door through DoorAnime.
        if(
          numberWall1 == false &&
          numberWall2 == true &&
          numberWall3 == false &&
          numberWall4 == false &&
          numberWall5 == true &&
          numberWall6 == true &&
          numberWall7 == false &&
          numberWall8 == true &&
          numberWall9 == false
        ){
          StartCoroutine(DoorAnime());
          return;
        }
      }
      // Any tap flips the upper floor lid picture between front and back.
      if(sceneName == "R_FloorLid" && CheckTouchPos(allPos)){
        if(lidStat == true){
          lidStat = false;
        }else{
          lidStat = true;
        }
      }
      
      
      
      
      // The upper mond wall buttons advance gadgetTrigger only in the order mond3, mond2, mond1,
      // mond4, mond1, mond2, mond3. Traced: mond3 from 0 gives 1, then mond2 gives 2, mond1 3,
      // mond4 4, mond1 5, mond2 6 and mond3 7. Most wrong presses drop to 0, but a wrong mond3
      // press gives 1 and restarts the sequence.
      if(sceneName == "R_MondWall"){
        if(GetItemStatus("RMond") == 0){
          if(CheckTouchPos(mond1Pos)){
            futureSound.Play();
            StartCoroutine(MomentAnime("CloseUp/R_MONDLGT_3",0.3f));
            if(gadgetTrigger == 2){
              gadgetTrigger = 3;
            }else if(gadgetTrigger == 4){
              gadgetTrigger = 5;
            }else{
              gadgetTrigger = 0;
            }
          }else if(CheckTouchPos(mond2Pos)){
            futureSound.Play();
            StartCoroutine(MomentAnime("CloseUp/R_MONDLGT_4",0.3f));
            if(gadgetTrigger == 1){
              gadgetTrigger = 2;
            }else if(gadgetTrigger == 5){
              gadgetTrigger = 6;
            }else{
              gadgetTrigger = 0;
            }
          }else if(CheckTouchPos(mond3Pos)){
            futureSound.Play();
            StartCoroutine(MomentAnime("CloseUp/R_MONDLGT_1",0.3f));
            if(gadgetTrigger == 0 || gadgetTrigger == 1){
              gadgetTrigger = 1;
            }else if(gadgetTrigger == 6){
              gadgetTrigger = 7;
            }else{
              gadgetTrigger = 1;
            }
          }else if(CheckTouchPos(mond4Pos)){
            futureSound.Play();
            StartCoroutine(MomentAnime("CloseUp/R_MONDLGT_2",0.3f));
            if(gadgetTrigger == 3){
              gadgetTrigger = 4;
            }else{
              gadgetTrigger = 0;
            }
          }  
        }
        // At 7 the item is handed out after a short delay. gadgetTrigger stays at 7, but RMond is
        // no longer 0 afterwards, so this runs only once.
        if(gadgetTrigger == 7 && GetItemStatus("RMond") == 0){
          StartCoroutine(RMondAnime());
        }
      // Returns without the click sound or redraw; MomentAnime redraws after its flash.
      return;
      }
      // Upper fuse box with the lid off: with Allen selected, each screw still in place can be
      // removed. The second removal plays the short sound, turns the upper light off, sets every
      // tile on and uses up Allen.
      if(sceneName == "R_HuseBox"){
        if(lidOpen == true){
          if(hotItemName == "Allen"){
            if(CheckTouchPos(huseScrew1Pos) && screw5 == true){
              screw5 = false;
              if(screw6 == false){
                shortSound.Play();
                roomLight2 = false;
                numberWall1 = numberWall2 = numberWall3 = numberWall4 = numberWall5 = numberWall6 = numberWall7 = numberWall8 = numberWall9 = true;
                AddItemStatus("Allen",1,true);
              }
              SetScene();
              SaveData();
            }
            if(CheckTouchPos(huseScrew2Pos) && screw6 == true){
              screw6 = false;
              if(screw5 == false){
                shortSound.Play();
                roomLight2 = false;
                numberWall1 = numberWall2 = numberWall3 = numberWall4 = numberWall5 = numberWall6 = numberWall7 = numberWall8 = numberWall9 = true;
                AddItemStatus("Allen",1,true);
              }
              SetScene();
              SaveData();
            }
          }
        }else{
          // With the lid on and Driver selected, each screw tapped goes from 0 to held without
          // dropping the selection. When all four are out the lid opens, and Driver and the four
          // screws each gain 1, leaving the inventory.
          if(hotItemName == "Driver"){
            if(CheckTouchPos(screw1Pos) && GetItemStatus("Screw1") == 0){
              AddItemStatus("Screw1",1,false);
              if(
                GetItemStatus("Screw1") != 0 &&
                GetItemStatus("Screw2") != 0 &&
                GetItemStatus("Screw3") != 0 &&
                GetItemStatus("Screw4") != 0
              ){
                lidOpen = true;
                AddItemStatus("Driver",1,true);
                AddItemStatus("Screw1",1,true);
                AddItemStatus("Screw2",1,true);
                AddItemStatus("Screw3",1,true);
                AddItemStatus("Screw4",1,true);
              }
              SetScene();
              SaveData();
            }
            if(CheckTouchPos(screw2Pos) && GetItemStatus("Screw2") == 0){
              AddItemStatus("Screw2",1,false);
              if(
                GetItemStatus("Screw1") != 0 &&
                GetItemStatus("Screw2") != 0 &&
                GetItemStatus("Screw3") != 0 &&
                GetItemStatus("Screw4") != 0
              ){
                lidOpen = true;
                AddItemStatus("Driver",1,true);
                AddItemStatus("Screw1",1,true);
                AddItemStatus("Screw2",1,true);
                AddItemStatus("Screw3",1,true);
                AddItemStatus("Screw4",1,true);
              }
              SetScene();
              SaveData();
            }
            if(CheckTouchPos(screw3Pos) && GetItemStatus("Screw3") == 0){
              AddItemStatus("Screw3",1,false);
              if(
                GetItemStatus("Screw1") != 0 &&
                GetItemStatus("Screw2") != 0 &&
                GetItemStatus("Screw3") != 0 &&
                GetItemStatus("Screw4") != 0
              ){
                lidOpen = true;
                AddItemStatus("Driver",1,true);
                AddItemStatus("Screw1",1,true);
                AddItemStatus("Screw2",1,true);
                AddItemStatus("Screw3",1,true);
                AddItemStatus("Screw4",1,true);
              }
              SetScene();
              SaveData();
            }
            if(CheckTouchPos(screw4Pos) && GetItemStatus("Screw4") == 0){
              AddItemStatus("Screw4",1,false);
              if(
                GetItemStatus("Screw1") != 0 &&
                GetItemStatus("Screw2") != 0 &&
                GetItemStatus("Screw3") != 0 &&
                GetItemStatus("Screw4") != 0
              ){
                lidOpen = true;
                AddItemStatus("Driver",1,true);
                AddItemStatus("Screw1",1,true);
                AddItemStatus("Screw2",1,true);
                AddItemStatus("Screw3",1,true);
                AddItemStatus("Screw4",1,true);
              }
              SetScene();
              SaveData();
            }
          }
        }
      }
      // Fountain: a selected Bulb is placed (status 2). Tapping a placed bulb then toggles
      // bulbOpen, except in chapter 2, where it only flashes a picture.
      if(sceneName == "Fountain"){
        if(CheckTouchPos(bulbPos)){
          if(hotItemName == "Bulb"){
            AddItemStatus("Bulb",1,true);
          }else if(GetItemStatus("Bulb") == 2){
            if(chapterNum == 2){
              StartCoroutine(MomentAnime("CloseUp/FOUNTAIN_L_BULB2",0.5f));
              return;
            }
            if(bulbOpen == true){
              waterSound.Play();
              bulbOpen = false;
            }else{
              waterSound.Play();
              bulbOpen = true;
            }
          }
        }
        // With the water running, any uncapped bottle is filled to 50 and any cap to 15, replacing
        // the held variant.
        if(CheckTouchPos(getWaterPos) && bulbOpen == true){
          if( hotItemName == "Bottle_Nocap" ||
              hotItemName == "Bottle_Nocap_W5" ||
              hotItemName == "Bottle_Nocap_W20" ||
              hotItemName == "Bottle_Nocap_W35" ||
              hotItemName == "Bottle_Nocap_W50"){
            waterSound.Play();
            StartCoroutine(MomentAnime("CloseUp/FOUNTAIN_L_BOTTLE_IN",1.0f));
            bottleWater = 50;
            SetBottleWater();
            waterFlag = false;
            SaveData();
            return;
          }else if(hotItemName == "BottleCap" ||
                   hotItemName == "BottleCap_W5" ||
                   hotItemName == "BottleCap_W10" ||
                   hotItemName == "BottleCap_W15"){
            waterSound.Play();
            StartCoroutine(MomentAnime("CloseUp/FOUNTAIN_L_CAP_IN",1.0f));
            capWater = 15;
            SetCapWater();
            waterFlag = false;
            SaveData();
            return;
          }
        }
        // Emptying works whether or not water runs; only the flash picture differs. Empty variants
        // are not accepted.
        if(CheckTouchPos(putWaterPos)){
          if( hotItemName == "Bottle_Nocap_W5" ||
              hotItemName == "Bottle_Nocap_W20" ||
              hotItemName == "Bottle_Nocap_W35" ||
              hotItemName == "Bottle_Nocap_W50"){
            waterSound.Play();
            if(bulbOpen == true){
              StartCoroutine(MomentAnime("CloseUp/FOUNTAIN_L_BOTTLE_OUT",1.0f));
            }else{
              StartCoroutine(MomentAnime("CloseUp/FOUNTAIN_L_BOTTLE_OUT_NOWATER",1.0f));
            }
            bottleWater = 0;
            SetBottleWater();
            waterFlag = false;
            SaveData();
            return;
          }else if(hotItemName == "BottleCap_W5" ||
                   hotItemName == "BottleCap_W10" ||
                   hotItemName == "BottleCap_W15"){
            waterSound.Play();
            if(bulbOpen == true){
              StartCoroutine(MomentAnime("CloseUp/FOUNTAIN_L_CAP_OUT",1.0f));
            }else{
              StartCoroutine(MomentAnime("CloseUp/FOUNTAIN_L_CAP_OUT_NOWATER",1.0f));
            }
            capWater = 0;
            SetCapWater();
            waterFlag = false;
            SaveData();
            return;
          }
        }
      }
      // Chimney: only exactly 25 in the bottle works. The bottle is emptied and 2 is added to the
      // plain bottle and every cap variant, so the held ones (status 1) leave the inventory and
      // the rest never read as held. ChimneyAnime then sets chimneyGadget. Any other amount, or
      // any filled cap, is poured away with the error sound a second later.
      if(sceneName == "Chimney"){
        if(CheckTouchPos(chimneyWaterPos)){
          if( hotItemName == "Bottle_Nocap_W5" ||
              hotItemName == "Bottle_Nocap_W20" ||
              hotItemName == "Bottle_Nocap_W35" ||
              hotItemName == "Bottle_Nocap_W50"){
            waterSound.Play();
            if(bottleWater == 25){
              bottleWater = 0;
              SetBottleWater();
              waterFlag = false;
              AddItemStatus("Bottle_Nocap",2,true);
              AddItemStatus("BottleCap",2,true);
              AddItemStatus("BottleCap_W5",2,true);
              AddItemStatus("BottleCap_W10",2,true);
              AddItemStatus("BottleCap_W15",2,true);
              StartCoroutine(ChimneyAnime());
              SaveData();
            }else{
              bottleWater = 0;
              StartCoroutine(ErrorSound());
              SetBottleWater();
              waterFlag = false;
              SaveData();
            }
          }
          if(hotItemName == "BottleCap_W5" ||
             hotItemName == "BottleCap_W10" ||
             hotItemName == "BottleCap_W15"){
            waterSound.Play();
            capWater = 0;
            StartCoroutine(ErrorSound());
            SetCapWater();
            waterFlag = false;
            SaveData();
          }
        }
        // The case can be taken once ChimneyAnime has set chimneyGadget.
        if(CheckTouchPos(getCasePos)){
          if(GetItemStatus("Case") == 0 && chimneyGadget == true){
            AddItemStatus("Case",1,true);
            GotItemProcedure("Case");
          }
        }
      }
      // Takes the small fuse from the title close-up if it is still there.
      if(sceneName == "WallTitle"){
        if(CheckTouchPos(huseSmallPos)){
          if(GetItemStatus("HuseSmall") == 0){
            AddItemStatus("HuseSmall",1,true);
            GotItemProcedure("HuseSmall");
          }
        }
      }
      // Calculator keys work until the switch compartment opens. From the primed value 1, keys 1,
      // 8 and 9 raise gadgetTrigger to 2, 3 and 4, and E at 4 starts ColorLightOnAnime. Any other
      // digit drops it to 0, from which 1 no longer advances, so C, which resets it to 1, is
      // needed to try again.
      if(sceneName == "Calculator"){
        if(switchOpen == false){
          if(CheckTouchPos(cal0Pos)){
            calc1Sound.Play();
            gadgetTrigger = 0;
            StartCoroutine(MomentAnime("CloseUp/CALNUM_0",0.3f));
            return;
          }else if(CheckTouchPos(cal1Pos)){
            calc1Sound.Play();
            if(gadgetTrigger == 1){
              gadgetTrigger = 2;
            }else{
              gadgetTrigger = 0;
            }
            StartCoroutine(MomentAnime("CloseUp/CALNUM_1",0.3f));
            return;
          }else if(CheckTouchPos(cal2Pos)){
            calc1Sound.Play();
            gadgetTrigger = 0;
            StartCoroutine(MomentAnime("CloseUp/CALNUM_2",0.3f));
            return;
          }else if(CheckTouchPos(cal3Pos)){
            calc1Sound.Play();
            gadgetTrigger = 0;
            StartCoroutine(MomentAnime("CloseUp/CALNUM_3",0.3f));
            return;
          }else if(CheckTouchPos(cal4Pos)){
            calc1Sound.Play();
            gadgetTrigger = 0;
            StartCoroutine(MomentAnime("CloseUp/CALNUM_4",0.3f));
            return;
          }else if(CheckTouchPos(cal5Pos)){
            calc1Sound.Play();
            gadgetTrigger = 0;
            StartCoroutine(MomentAnime("CloseUp/CALNUM_5",0.3f));
            return;
          }else if(CheckTouchPos(cal6Pos)){
            calc1Sound.Play();
            gadgetTrigger = 0;
            StartCoroutine(MomentAnime("CloseUp/CALNUM_6",0.3f));
            return;
          }else if(CheckTouchPos(cal7Pos)){
            calc1Sound.Play();
            gadgetTrigger = 0;
            StartCoroutine(MomentAnime("CloseUp/CALNUM_7",0.3f));
            return;
          }else if(CheckTouchPos(cal8Pos)){
            calc1Sound.Play();
            if(gadgetTrigger == 2){
              gadgetTrigger = 3;
            }else{
              gadgetTrigger = 0;
            }
            StartCoroutine(MomentAnime("CloseUp/CALNUM_8",0.3f));
            return;
          }else if(CheckTouchPos(cal9Pos)){
            calc1Sound.Play();
            if(gadgetTrigger == 3){
              gadgetTrigger = 4;
            }else{
              gadgetTrigger = 0;
            }
            StartCoroutine(MomentAnime("CloseUp/CALNUM_9",0.3f));
            return;
          }else if(CheckTouchPos(calCPos)){
            calc1Sound.Play();
            gadgetTrigger = 1;
            StartCoroutine(MomentAnime("CloseUp/CALNUM_C",0.3f));
            return;
          }else if(CheckTouchPos(calEPos)){
            if(gadgetTrigger == 4 && colorSwitchGadget == false && switchOpen == false){
              calc2Sound.Play();
              gadgetTrigger = 0;
              StartCoroutine(ColorLightOnAnime());
            }else{
              calc3Sound.Play();
              gadgetTrigger = 1;
            }
            StartCoroutine(MomentAnime("CloseUp/CALNUM_E",0.3f));
            return;
          }
        }
      }
      // With the compartment open, the button gives the bulb. Otherwise it toggles the light; the
      // very first press, before switchGadget is set, runs FirstLightOnAnime instead.
      if(sceneName == "Switch"){
        if(CheckTouchPos(buttonPos)){
          if(switchOpen == true){
            if(GetItemStatus("Bulb") == 0){
              AddItemStatus("Bulb",1,true);
              GotItemProcedure("Bulb");
            }
          }else{
            if(roomLight == true){
              roomLight = false;
              clickSound.Play();
              SaveData();
            }else if(switchGadget == true){
              roomLight = true;
              clickSound.Play();
              SaveData();
            }else{
              clickSound.Play();
              StartCoroutine(FirstLightOnAnime());
            }
            // Once the colour switches are active, this button also joins the sequence. A press at
            // 0 or 1 starts it at 1; green, blue and yellow then raise it to 2, 3 and 4; a press
            // at 4 opens the compartment through SwitchOpenAnime. The light toggle above also
            // happens on that press.
            if(colorSwitchGadget == true){
              if(gadgetTrigger == 0 || gadgetTrigger == 1){
                gadgetTrigger = 1;
              }else if(gadgetTrigger == 4){
                colorSwitchGadget = false;
                gadgetTrigger = 0;
                StartCoroutine(SwitchOpenAnime());
              }
            }
          }
        }
      }
      if(sceneName == "Ladder"){
        if(CheckTouchPos(woodBoxPos)){
          if(GetItemStatus("WoodBox") == 0){
            AddItemStatus("WoodBox",1,true);
            GotItemProcedure("WoodBox");
          }
        }
      }
      if(sceneName == "LadderLever"){
        if(CheckTouchPos(leverOnPos)){
          clickSound.Play();
          StartCoroutine(MomentAnime("CloseUp/LADDERLEVER_L_ON",0.3f));
          // The lever lowers the ladder only once leverGadget is set and the ladder is still shut.
          if(leverGadget == true){
            if(ladderOpen == false){
              StartCoroutine(LadderAnime());
            }
          }
          return;
        }
      }
      if(sceneName == "Lump"){
        if(CheckTouchPos(lumpMarkPos)){
		  sceneName = "LumpMark";
        }
      }
      if(sceneName == "FloorLid" && CheckTouchPos(allPos)){
        if(lidStat == true){
          lidStat = false;
        }else{
          lidStat = true;
        }
      }
      if(sceneName == "Chair"){
        if(CheckTouchPos(bottlePos)){
          if(GetItemStatus("Bottle") == 0){
            AddItemStatus("Bottle",1,true);
            GotItemProcedure("Bottle");
          }
        }
        if(CheckTouchPos(chairBackPos)){
		  sceneName = "ChairBack";
        }
      }
      // Coloured switch presses: blue advances 2 to 3, green 1 to 2 and yellow 3 to 4, and any
      // other state drops to 0. Each press flashes the grey picture for 0.3 s.
      if(sceneName == "BSwitch"){
        if(CheckTouchPos(colorSwitchPos)){
          click2Sound.Play();
          if(roomLight == true){
            StartCoroutine(MomentAnime("CloseUp/SWITCHGREY_L",0.3f));
          }else{
            StartCoroutine(MomentAnime("CloseUp/SWITCHGREY_D",0.3f));
          }
          if(gadgetTrigger == 2){
            gadgetTrigger = 3;
          }else{
            gadgetTrigger = 0;
          }
          return;
        }
      }
      if(sceneName == "GSwitch"){
        if(CheckTouchPos(colorSwitchPos)){
          click2Sound.Play();
          if(roomLight == true){
            StartCoroutine(MomentAnime("CloseUp/SWITCHGREY_L",0.3f));
          }else{
            StartCoroutine(MomentAnime("CloseUp/SWITCHGREY_D",0.3f));
          }
          if(gadgetTrigger == 1){
            gadgetTrigger = 2;
          }else{
            gadgetTrigger = 0;
          }
          return;
        }
      }
      if(sceneName == "YSwitch"){
        if(CheckTouchPos(colorSwitchPos)){
          click2Sound.Play();
          if(roomLight == true){
            StartCoroutine(MomentAnime("CloseUp/SWITCHGREY_L",0.3f));
          }else{
            StartCoroutine(MomentAnime("CloseUp/SWITCHGREY_D",0.3f));
          }
          if(gadgetTrigger == 3){
            gadgetTrigger = 4;
          }else{
            gadgetTrigger = 0;
          }
          return;
        }
      }
      // A photo opens its dial lock only in a lit room in chapter 1.
      if(sceneName == "Photo1"){
        if(CheckTouchPos(alphabetButtonPos) && roomLight == true && chapterNum == 1){
          sceneName = "PhotoLock1";
        }
      }
      if(sceneName == "Photo2"){
        if(CheckTouchPos(alphabetButtonPos) && roomLight == true && chapterNum == 1){
          sceneName = "PhotoLock2";
        }
      }
      if(sceneName == "Photo3"){
        if(CheckTouchPos(alphabetButtonPos) && roomLight == true && chapterNum == 1){
          sceneName = "PhotoLock3";
        }
      }
      // Each dial steps from 0 to 14 and wraps back to 0. After every tap the combination is
      // checked. The first match ever plays FirstPhotoLightOnAnime, later matches just set the
      // light, and any mismatch turns it off; the state is saved either way.
      if(sceneName == "PhotoLock1"){
        if(CheckTouchPos(alphabet1Pos)){
          photo1Num1 += 1;
          if(photo1Num1 >= 15){
            photo1Num1 = 0;
          }
          noClkSnd = true;
          clickSound.Play();
        }
        if(CheckTouchPos(alphabet2Pos)){
          photo1Num2 += 1;
          if(photo1Num2 >= 15){
            photo1Num2 = 0;
          }
          noClkSnd = true;
          clickSound.Play();
        }
        if(CheckTouchPos(alphabet3Pos)){
          photo1Num3 += 1;
          if(photo1Num3 >= 15){
            photo1Num3 = 0;
          }
          noClkSnd = true;
          clickSound.Play();
        }
        if(photo1Num1 == 5 && photo1Num2 == 11 && photo1Num3 == 0){
          if(photo1Gadget == false){
            photo1Gadget = true;
            StartCoroutine(FirstPhotoLightOnAnime(1));
          }else{
            photo1Light = true;
          }
          SaveData();
        }else{
          photo1Light = false;
          SaveData();
        }
      }
      if(sceneName == "PhotoLock2"){
        if(CheckTouchPos(alphabet1Pos)){
          photo2Num1 += 1;
          if(photo2Num1 >= 15){
            photo2Num1 = 0;
          }
          noClkSnd = true;
          clickSound.Play();
        }
        if(CheckTouchPos(alphabet2Pos)){
          photo2Num2 += 1;
          if(photo2Num2 >= 15){
            photo2Num2 = 0;
          }
          noClkSnd = true;
          clickSound.Play();
        }
        if(CheckTouchPos(alphabet3Pos)){
          photo2Num3 += 1;
          if(photo2Num3 >= 15){
            photo2Num3 = 0;
          }
          noClkSnd = true;
          clickSound.Play();
        }
        if(photo2Num1 == 12 && photo2Num2 == 10 && photo2Num3 == 0){
          if(photo2Gadget == false){
            photo2Gadget = true;
            StartCoroutine(FirstPhotoLightOnAnime(2));
          }else{
            photo2Light = true;
          }
          SaveData();
        }else{
          photo2Light = false;
          SaveData();
        }
      }
      if(sceneName == "PhotoLock3"){
        if(CheckTouchPos(alphabet1Pos)){
          photo3Num1 += 1;
          if(photo3Num1 >= 15){
          photo3Num1 = 0;
          }
          noClkSnd = true;
          clickSound.Play();
        }
        if(CheckTouchPos(alphabet2Pos)){
          photo3Num2 += 1;
          if(photo3Num2 >= 15){
            photo3Num2 = 0;
          }
          noClkSnd = true;
          clickSound.Play();
        }
        if(CheckTouchPos(alphabet3Pos)){
          photo3Num3 += 1;
          if(photo3Num3 >= 15){
            photo3Num3 = 0;
          }
          noClkSnd = true;
          clickSound.Play();
        }
        if(photo3Num1 == 3 && photo3Num2 == 9 && photo3Num3 == 0){
          if(photo3Gadget == false){
            photo3Gadget = true;
            StartCoroutine(FirstPhotoLightOnAnime(3));
          }else{
            photo3Light = true;
          }
          SaveData();
        }else{
          photo3Light = false;
          SaveData();
        }
      }
      // First-floor mond wall, only before the compartment opens. The order is mond1, mond2,
      // mond3, mond4, mond3, mond2, mond1, raising gadgetTrigger from 0 to 7. A wrong mond1 press
      // restarts at 1 and other wrong presses drop to 0. At 7 it resets and MondAnime hands out
      // the item.
      if(sceneName == "MondWall" && GetItemStatus("Mond") == 0 && switchOpen == false){
        if(CheckTouchPos(mond1Pos)){
          if(gadgetTrigger == 0 || gadgetTrigger == 1){
            gadgetTrigger = 1;
          }else if(gadgetTrigger == 6){
            gadgetTrigger = 7;
          }else{
            gadgetTrigger = 1;
          }
          futureSound.Play();
          StartCoroutine(MomentAnime("CloseUp/MONDLGT_1",0.3f));
        }else if(CheckTouchPos(mond2Pos)){
          if(gadgetTrigger == 1){
            gadgetTrigger = 2;
          }else if(gadgetTrigger == 5){
            gadgetTrigger = 6;
          }else{
            gadgetTrigger = 0;
          }
          futureSound.Play();
          StartCoroutine(MomentAnime("CloseUp/MONDLGT_2",0.3f));
        }else if(CheckTouchPos(mond3Pos)){
          if(gadgetTrigger == 2){
            gadgetTrigger = 3;
          }else if(gadgetTrigger == 4){
            gadgetTrigger = 5;
          }else{
            gadgetTrigger = 0;
          }
          futureSound.Play();
          StartCoroutine(MomentAnime("CloseUp/MONDLGT_3",0.3f));
        }else if(CheckTouchPos(mond4Pos)){
          if(gadgetTrigger == 3){
            gadgetTrigger = 4;
          }else{
            gadgetTrigger = 0;
          }
          futureSound.Play();
          StartCoroutine(MomentAnime("CloseUp/MONDLGT_4",0.3f));
        }
        if(gadgetTrigger == 7){
          gadgetTrigger = 0;
          StartCoroutine(MondAnime());
        }
      return;
      }
      // First-floor fuse box: with Driver selected, each screw is removed to held, keeping the
      // selection, and once all four are out the lid opens. Unlike the upper box, Driver and the
      // screws stay in the inventory here.
      if(sceneName == "HuseBox"){
        
        if(hotItemName == "Driver"){
          if(CheckTouchPos(screw1Pos) && GetItemStatus("Screw1") == 0){
            AddItemStatus("Screw1",1,false);
            SetScene();
            SaveData();
          }
          if(CheckTouchPos(screw2Pos) && GetItemStatus("Screw2") == 0){
            AddItemStatus("Screw2",1,false);
            SetScene();
            SaveData();
          }
          if(CheckTouchPos(screw3Pos) && GetItemStatus("Screw3") == 0){
            AddItemStatus("Screw3",1,false);
            SetScene();
            SaveData();
          }
          if(CheckTouchPos(screw4Pos) && GetItemStatus("Screw4") == 0){
            AddItemStatus("Screw4",1,false);
            SetScene();
            SaveData();
          }
          if(lidOpen == false &&
            GetItemStatus("Screw1") != 0 &&
            GetItemStatus("Screw2") != 0 &&
            GetItemStatus("Screw3") != 0 &&
            GetItemStatus("Screw4") != 0
          ){
            lidOpen = true;
            SetScene();
            SaveData();
          }
      
        }
        // Fitting the small fuse needs the lid open. Screws 2 and 3 and the small fuse are used
        // up, and the red switch becomes active.
        if(CheckTouchPos(setHuseSmallPos) && hotItemName == "HuseSmall" && lidOpen == true){
          AddItemStatus("Screw2",1,true);
          AddItemStatus("Screw3",1,true);
          AddItemStatus("HuseSmall",1,true);
          redSwitch = true;
          noClkSnd = true;
          shortSound.Play();
          SaveData();
          SetScene();
        }
        // Fitting the large fuse uses up screws 1 and 4 and the fuse, and adds 5 to Mond and
        // Paper, taking them out of the 0 to 2 range the scenes test. All photo lights come on,
        // the bulb closes and the chapter advances. Subtracting 2 from every screw sends a used-up
        // screw at 2 back to 0, so the same screw items can be removed again upstairs, and the lid
        // shuts.
        if(CheckTouchPos(setHuseBigPos) && hotItemName == "HuseBig"){
          AddItemStatus("Screw1",1,true);
          AddItemStatus("Screw4",1,true);
          AddItemStatus("Mond",5,true);
          AddItemStatus("Paper",5,true);
          AddItemStatus("HuseBig",1,true);
          leverGadget = true;
          photo1Light = photo2Light = photo3Light = true;
          bulbOpen = false;
          chapterNum += 1;
          AddItemStatus("Screw1",-2,true);
          AddItemStatus("Screw2",-2,true);
          AddItemStatus("Screw3",-2,true);
          AddItemStatus("Screw4",-2,true);
          lidOpen = false;
          noClkSnd = true;
          shortSound.Play();
          SaveData();
          SetScene();
        }
        // If mond is placed and screws 1 and 4 are both held again, mond goes back to the
        // inventory and takes a placed paper with it.
        if(GetItemStatus("Mond") == 2 && GetItemStatus("Screw1") == 1 && GetItemStatus("Screw4") == 1){
          AddItemStatus("Mond",-1,true);
          if(GetItemStatus("Paper") == 2){
            AddItemStatus("Paper",-1,true);
          }
          SaveData();
          SetScene();
        }
        // Tapping the fuse box takes back a placed paper. A selected Mond is placed, and screws 1
        // and 4 each drop by 1, so a held screw returns to 0 and is drawn in place again. A
        // selected Paper goes onto a placed mond.
        if(CheckTouchPos(huseBoxLidPos)){
          if(GetItemStatus("Paper") == 2){
            AddItemStatus("Paper",-1,false);
            SaveData();
            SetScene();
          }
          if(hotItemName == "Mond"){
            AddItemStatus("Mond",1,true);
            AddItemStatus("Screw1",-1,true);
            AddItemStatus("Screw4",-1,true);
            SaveData();
            SetScene();
          }
          if(hotItemName == "Paper" && GetItemStatus("Mond") == 2){
            AddItemStatus("Paper",1,true);
            SaveData();
            SetScene();
          }
        }
      }
	}
    // Any tap in the picture area (y from 410 upward in reference units, counted from the bottom)
    // plays the search sound, unless a handler asked for silence.
    if(CheckTouchPos(allPos)){
      if(noClkSnd == true){
        noClkSnd = false;
      }else{
        searchSound.Play();
      }
    }
    // Redraws after every touch that reaches this point.
    SetScene();
  }

  /// <summary>
  /// Removes whichever uncapped bottle variant is held (status 1 to 0), picks the variant for
  /// bottleWater and makes it held. 50 gives W50, 35 to 45 W35, 20 to 30 W20, 5 to 15 W5 and 0 the
  /// plain bottle; for example, 40 gives W35. Returns the name so callers can show it.
  /// </summary>
  private string SetBottleWater(){
    string retStr = string.Empty;
    if(GetItemStatus("Bottle_Nocap") == 1){AddItemStatus("Bottle_Nocap",-1,true);}
    if(GetItemStatus("Bottle_Nocap_W5") == 1){AddItemStatus("Bottle_Nocap_W5",-1,true);}
    if(GetItemStatus("Bottle_Nocap_W20") == 1){AddItemStatus("Bottle_Nocap_W20",-1,true);}
    if(GetItemStatus("Bottle_Nocap_W35") == 1){AddItemStatus("Bottle_Nocap_W35",-1,true);}
    if(GetItemStatus("Bottle_Nocap_W50") == 1){AddItemStatus("Bottle_Nocap_W50",-1,true);}
    if(bottleWater == 50){retStr = "Bottle_Nocap_W50";}
    else if(bottleWater <= 45 && bottleWater >= 35){retStr = "Bottle_Nocap_W35";}
    else if(bottleWater <= 30 && bottleWater >= 20){retStr = "Bottle_Nocap_W20";}
    else if(bottleWater <= 15 && bottleWater >= 5){retStr = "Bottle_Nocap_W5";}
    else if(bottleWater == 0){retStr = "Bottle_Nocap";}
    // Marks the change as water, so the next pick-up sound is the water sound.
    waterFlag = true;
    AddItemStatus(retStr,1,true);
    return retStr;
  }
  
  /// <summary>
  /// Same for the cap: 15, 10 and 5 have their own variants, and every other amount, 0 included,
  /// gives the plain cap.
  /// </summary>
  private string SetCapWater(){
    string retStr = string.Empty;
    if(GetItemStatus("BottleCap") == 1){AddItemStatus("BottleCap",-1,true);}
    if(GetItemStatus("BottleCap_W5") == 1){AddItemStatus("BottleCap_W5",-1,true);}
    if(GetItemStatus("BottleCap_W10") == 1){AddItemStatus("BottleCap_W10",-1,true);}
    if(GetItemStatus("BottleCap_W15") == 1){AddItemStatus("BottleCap_W15",-1,true);}
    if(capWater == 15){retStr = "BottleCap_W15";}
    else if(capWater == 10){retStr = "BottleCap_W10";}
    else if(capWater == 5){retStr = "BottleCap_W5";}
    else{retStr = "BottleCap";}
    waterFlag = true;
    AddItemStatus(retStr,1,true);
    return retStr;
  }

  /// <summary>
  /// Plays the gadget sound half a second after a puzzle is solved.
  /// </summary>
  IEnumerator KarakuriSound(){
    yield return new WaitForSeconds(0.5f);
    gadgetSound.Play();
  }

  /// <summary>
  /// Error beep one second after a wrong pour, following the water sound.
  /// </summary>
  IEnumerator ErrorSound(){
    yield return new WaitForSeconds(1.0f);
    calc3Sound.Play();  
  }

  /// <summary>
  /// Locks input for two seconds while the gadget sound plays, then opens the door, returns to the
  /// wall view and saves.
  /// </summary>
  IEnumerator DoorAnime(){
    disabledUI = true;
    StartCoroutine(KarakuriSound());
    yield return new WaitForSeconds(2.0f);
    disabledUI = false;
    escapeDoor = true;
    sceneName = "Blank";
    unlockSound.Play();
    SetScene();
    SaveData();
  }
  
  /// <summary>
  /// Shows the photo close-up unlit, then crossfades to lit. Overlay 9 holds the unlit image at
  /// full alpha over the lit base, and alpha = time / fadetime falls from 1 to 0 over 2 s, for
  /// example 0.75 after 0.5 s. The light flag is set before the fade, so any redraw during it
  /// already shows the photo lit.
  /// </summary>
  IEnumerator FirstPhotoLightOnAnime(int num){
    disabledUI = true;
    yield return new WaitForSeconds(0.7f);
    sceneName = "Photo"+ num.ToString();
    SetScene();
    yield return new WaitForSeconds(0.5f);
    spaceSound.Play();
    switch(num){
      case 1:photo1Light = true;break;
      case 2:photo2Light = true;break;
      case 3:photo3Light = true;break;
    }
    ol9Sprite.material.color = new Color(1,1,1,1);
    overWrapAlpha = 1.0f;
    SetSceneImage("CloseUp/PHOTO"+ num.ToString() + "_L",9);
	SetSceneImage("CloseUp/PHOTO"+ num.ToString() + "_L_LGT",0);
    time = fadetime = 2.0f;
    // Ends once alpha drops below 0; each wait lasts about one frame.
    while(overWrapAlpha >= 0){
	  time -= Time.deltaTime;
	  yield return new WaitForSeconds(Time.deltaTime);
	  overWrapAlpha = time / fadetime;
	  ol9Sprite.material.color = new Color(1,1,1,overWrapAlpha);
    }
    // Empties overlay 9 and restores it to full opacity, since later crossfades and images on that
    // layer assume it is opaque.
    ClearSceneImage(9);
    ol9Sprite.material.color = new Color(1,1,1,1);
    disabledUI = false;
    SetScene();
    SaveData();
  }
  
  /// <summary>
  /// The same crossfade on the west wall, from the closed ladder to the open one, with ladderOpen
  /// set before the fade.
  /// </summary>
  IEnumerator LadderAnime(){
    disabledUI = true;
    yield return new WaitForSeconds(0.5f);
    sceneName = "Blank";
    SetScene();
    yield return new WaitForSeconds(0.5f);
    spaceSound.Play();
    ol9Sprite.material.color = new Color(1,1,1,1); 
    overWrapAlpha = 1.0f;
    SetSceneImage("Room/1W_L",9);
	SetSceneImage("Room/1W_L_OPEN",0);
    ladderOpen = true;
    time = fadetime = 2.0f;
    while(overWrapAlpha >= 0.0f){
	  time -= Time.deltaTime;
	  yield return new WaitForSeconds(Time.deltaTime);
	  overWrapAlpha = time / fadetime;
	  ol9Sprite.material.color = new Color(1,1,1,overWrapAlpha);
    }
    ClearSceneImage(9);
    ol9Sprite.material.color = new Color(1,1,1,1); 
    disabledUI = false;
    SetScene();
    SaveData();
  }
  
  /// <summary>
  /// Switches to the blue switch close-up, crossfades it from grey to blue, activates the colour
  /// switches and returns to the wall view.
  /// </summary>
  IEnumerator ColorLightOnAnime(){
    disabledUI = true;
    yield return new WaitForSeconds(0.5f);
    sceneName = "BSwitch";
    SetScene();
    yield return new WaitForSeconds(0.5f);
    spaceSound.Play();
    ol9Sprite.material.color = new Color(1,1,1,1); 
    overWrapAlpha = 1.0f;
    SetSceneImage("CloseUp/SWITCHGREY_L",9);
	SetSceneImage("CloseUp/SWITCHBLUE_L",0);
    colorSwitchGadget = true;
    time = fadetime = 2.0f;
    while(overWrapAlpha >= 0){
	  time -= Time.deltaTime;
	  yield return new WaitForSeconds(Time.deltaTime);
	  overWrapAlpha = time / fadetime;
	  ol9Sprite.material.color = new Color(1,1,1,overWrapAlpha);
    }
    ClearSceneImage(9);
    ol9Sprite.material.color = new Color(1,1,1,1);
    disabledUI = false;
    sceneName = "Blank";
    SetScene();
    SaveData();
  }

  /// <summary>
  /// Lights the room at once, plays the gadget sound, and after 1.5 s opens the switch compartment.
  /// </summary>
  IEnumerator SwitchOpenAnime(){
    disabledUI = true;
    roomLight = true;
    StartCoroutine(KarakuriSound());
    SetScene();
    yield return new WaitForSeconds(1.5f);
    disabledUI = false;
    switchOpen = true;
    shelfOpenSound.Play();
    SetScene();
    SaveData();
  }

  /// <summary>
  /// Short input lock, then the item is given and shown through GotItemProcedure.
  /// </summary>
  IEnumerator MondAnime(){
    disabledUI = true;
    yield return new WaitForSeconds(0.5f);
    disabledUI = false;
    AddItemStatus("Mond",1,true);
    GotItemProcedure("Mond");
    SaveData();
  }
  
  /// <summary>
  /// Same as MondAnime, for RMond.
  /// </summary>
  IEnumerator RMondAnime(){
    disabledUI = true;
    yield return new WaitForSeconds(0.5f);
    disabledUI = false;
    AddItemStatus("RMond",1,true);
    GotItemProcedure("RMond");
    SaveData();
  }
  
  /// <summary>
  /// After 1.5 s sets chimneyGadget, which makes the case visible and collectable, and plays the
  /// drop sound.
  /// </summary>
  IEnumerator ChimneyAnime(){
    disabledUI = true;
    yield return new WaitForSeconds(1.5f);
    disabledUI = false;
    chimneyGadget = true;
    dropSound.Play();
    SetScene();
    SaveData();
  }

  /// <summary>
  /// First lighting of the room: crossfades from the dark switch wall to the lit wall with the
  /// bottle. switchGadget makes later button presses simple toggles.
  /// </summary>
  IEnumerator FirstLightOnAnime(){
    disabledUI = true;
    sceneName = "Blank";
    SetScene();
    yield return new WaitForSeconds(0.5f);
    spaceSound.Play();
    ol9Sprite.material.color = new Color(1,1,1,1);
    overWrapAlpha = 1.0f;
    SetSceneImage("Room/1N_D_SWITCH",9);
	SetSceneImage("Room/1N_L_BOTTLE",0);
    switchGadget = true;
    roomLight = true;
    time = fadetime = 2.0f;
    while(overWrapAlpha >= 0){
	  time -= Time.deltaTime;
	  yield return new WaitForSeconds(Time.deltaTime);
	  overWrapAlpha = time / fadetime;
	  ol9Sprite.material.color = new Color(1,1,1,overWrapAlpha);
    }
    ClearSceneImage(9);
    ol9Sprite.material.color = new Color(1,1,1,1); 
    disabledUI = false;
    SaveData();
  }
  
  
  
  
  
  

  /// <summary>
  /// Starts the ending with input locked; nothing in the ending sequence clears disabledUI again.
  /// </summary>
  void EndAnime(){
    disabledUI = true;
    StartCoroutine(EndAnimeNext());
  }

  /// <summary>
  /// Fades a white mask in over 3 s, with alpha = time / fadetime rising from 0. It then plays the
  /// door sound, slides the end scene in and fades the thank-you picture in over 2 s. Finally it
  /// shows the information button and, if an interstitial has loaded, shows it.
  /// </summary>
  IEnumerator EndAnimeNext(){
    time = 0.0f;
    fadetime = 3.0f;
    fadingAlpha = 0.0f;
    fadingSprite.sprite = Resources.Load<Sprite>("ETC/WHITE");
    fadingSprite.material.color = new Color(1,1,1,fadingAlpha);
    while(fadingAlpha <= 1.0f){
      time += Time.deltaTime;
      yield return new WaitForSeconds(Time.deltaTime);
      fadingAlpha = time / fadetime;
      fadingSprite.material.color = new Color(1,1,1,fadingAlpha);
    }
    yield return new WaitForSeconds(0.5f);
    closeDoorSound.Play();
    StartCoroutine(EndEndAnime());
    yield return new WaitForSeconds(0.5f);
    spaceSound.Play();
    time = 0.0f;
    fadetime = 2.0f;
    float thankYouAlpha = 0.0f;
    while(thankYouAlpha <= 1.0f){
      time += Time.deltaTime;
      yield return new WaitForSeconds(Time.deltaTime);
      thankYouAlpha = time / fadetime;
      thankYouSprite.material.color = new Color(1,1,1,thankYouAlpha);
    }
    yield return new WaitForSeconds(1.0f);
    informationButton.gameObject.SetActive(true);
    yield return new WaitForSeconds(2.0f);
    // ※インタースティシャル広告の表示
    if(interstitial.IsLoaded() == true) {
      interstitial.Show();
    }
  }
  

  /// <summary>
  /// Hides every button, then moves the end scene up at 200 units per second until its y reaches
  /// -20, clamping the last step. Starting from -220, this takes about one second.
  /// </summary>
  IEnumerator EndEndAnime(){
    SwitchButtons(false);
    Vector3 pos = endScene.transform.position;
    while(pos.y < -20.0f){
      yield return new WaitForSeconds(Time.deltaTime);
      pos.y += 200.0f * Time.deltaTime;
      if(pos.y >= -20.0f){pos.y = -20.0f;}
      endScene.transform.position = pos;
    }
  }

  /// <summary>
  /// Shows imgName on overlay 8 for tm seconds. The SetScene afterwards clears all layers and so
  /// removes it; if the view changed meanwhile, that redraw shows the new state.
  /// </summary>
  IEnumerator MomentAnime(string imgName,float tm){
    SetSceneImage(imgName,8);
    yield return new WaitForSeconds(tm);
    SetScene();
  }
  
  /// <summary>
  /// Changes floor behind an opaque black mask. It sets the new direction, redraws and plays the
  /// ladder sound, then loads the BLACKMASK sprite and fades the mask out over 0.5 s with FadeIn.
  /// FadeIn sets the tint back to white, so from then on the sprite alone decides the mask's
  /// colour.
  /// </summary>
  IEnumerator RoomChangeAnime(bool goUp){
    disabledUI = true;
    fadingSprite.material.color = new Color(0.0f,0.0f,0.0f,1.0f);
    if(goUp == true){
      directionName = "SecondW";
    }else{
      directionName = "FirstW";
    }
    sceneName = "Blank";
    SetScene();
    yield return new WaitForSeconds(0.5f);
    ladderSound.Play();
    yield return new WaitForSeconds(1.0f);
    fadingSprite.sprite = Resources.Load<Sprite>("ETC/BLACKMASK");
    StartCoroutine(FadeIn(0.5f));
    yield return new WaitForSeconds(1.0f);
    disabledUI = false;
    SaveData();
  }
  
  /// <summary>
  /// Shows or hides all navigation, inventory and information controls. Showing also redraws, and
  /// that redraw's ChangeDirectionButton hides whichever controls do not fit the view.
  /// </summary>
  void SwitchButtons(bool show){
    if(show){
      goRightButton.gameObject.SetActive(true);
      goLeftButton.gameObject.SetActive(true);
      returnButton.gameObject.SetActive(true);
      itemBox1.gameObject.SetActive(true);
      itemBox2.gameObject.SetActive(true);
      itemBox3.gameObject.SetActive(true);
      itemBox4.gameObject.SetActive(true);
      itemBox5.gameObject.SetActive(true);
      itemBox6.gameObject.SetActive(true);
      itemBox7.gameObject.SetActive(true);
      itemBoxImage1.gameObject.SetActive(true);
      itemBoxImage2.gameObject.SetActive(true);
      itemBoxImage3.gameObject.SetActive(true);
      itemBoxImage4.gameObject.SetActive(true);
      itemBoxImage5.gameObject.SetActive(true);
      itemBoxImage6.gameObject.SetActive(true);
      itemBoxImage7.gameObject.SetActive(true);
      informationButton.gameObject.SetActive(true);
      SetScene();      
    }else{
      goRightButton.gameObject.SetActive(false);
      goLeftButton.gameObject.SetActive(false);
      returnButton.gameObject.SetActive(false);
      itemBox1.gameObject.SetActive(false);
      itemBox2.gameObject.SetActive(false);
      itemBox3.gameObject.SetActive(false);
      itemBox4.gameObject.SetActive(false);
      itemBox5.gameObject.SetActive(false);
      itemBox6.gameObject.SetActive(false);
      itemBox7.gameObject.SetActive(false);
      itemBoxImage1.gameObject.SetActive(false);
      itemBoxImage2.gameObject.SetActive(false);
      itemBoxImage3.gameObject.SetActive(false);
      itemBoxImage4.gameObject.SetActive(false);
      itemBoxImage5.gameObject.SetActive(false);
      itemBoxImage6.gameObject.SetActive(false);
      itemBoxImage7.gameObject.SetActive(false);
      informationButton.gameObject.SetActive(false);
    }
  }

  /// <summary>
  /// Index 0 is the base layer and 1 to 9 the overlays; other indices do nothing.
  /// </summary>
  private void ClearSceneImage(int i){

    switch(i){
      case 0:baseSprite.sprite = null;break;
      case 1:ol1Sprite.sprite = null;break;
      case 2:ol2Sprite.sprite = null;break;
      case 3:ol3Sprite.sprite = null;break;
      case 4:ol4Sprite.sprite = null;break;
      case 5:ol5Sprite.sprite = null;break;
      case 6:ol6Sprite.sprite = null;break;
      case 7:ol7Sprite.sprite = null;break;
      case 8:ol8Sprite.sprite = null;break;
      case 9:ol9Sprite.sprite = null;break;
      default:break;
    }
  }
  /// <summary>
  /// Loads the sprite by Resources path and assigns it to one layer. Resources.Load returns null
  /// for a missing path, which leaves that layer blank.
  /// </summary>
  private void SetSceneImage(string imgName,int i){
    Sprite spr = Resources.Load<Sprite>(imgName);
    switch(i){
      case 0:baseSprite.sprite = spr;break;
      case 1:ol1Sprite.sprite = spr;break;
      case 2:ol2Sprite.sprite = spr;break;
      case 3:ol3Sprite.sprite = spr;break;
      case 4:ol4Sprite.sprite = spr;break;
      case 5:ol5Sprite.sprite = spr;break;
      case 6:ol6Sprite.sprite = spr;break;
      case 7:ol7Sprite.sprite = spr;break;
      case 8:ol8Sprite.sprite = spr;break;
      case 9:ol9Sprite.sprite = spr;break;
      default:break;
      
    }
   }
  
  /// <summary>
  /// Enters item mode on the new item, leaves the sound pending for the following SetScene, clears
  /// the selection, saves and redraws.
  /// </summary>
  private void GotItemProcedure(string itemName){
    gotItem = true;
    currentItemName = itemName;
    hotItemName = "Blank";
    itemMode = true;
    SaveData();
    SetScene();
  }
  
  /// <summary>
  /// Adds val to the first item named itemName; negative values move items back. clearSelect also
  /// drops the current selection. Each call refreshes the inventory and saves; an unknown name
  /// changes nothing and saves nothing.
  /// </summary>
  public void AddItemStatus(string itemName,int val,bool clearSelect){
    for(int i = 0;i < item.Length; i++){
      if(item[i].itemName == itemName){
        item[i].itemStatus += val;
        if(clearSelect == true){
          hotItemName = "Blank";
          ClearSelectedItemBox();
        }
        DisplayItems();
        SaveData();
        return;
      }
    }
  }
  
  /// <summary>
  /// General one-second crossfade from thisScene to nextScene on overlay 9, like the animations
  /// above. EndOverWrap finishes it and unlocks input.
  /// </summary>
  void OverWrap(string thisScene,string nextScene){
    disabledUI = true;
    ol9Sprite.material.color = new Color(1,1,1,1);
    overWrapAlpha = 1;
    SetSceneImage(thisScene,9);
    SetSceneImage(nextScene,0);
    StartCoroutine(EndOverWrap());
    
  }
  
  IEnumerator EndOverWrap(){
    time = fadetime = 1.0f;
    while(overWrapAlpha >= 0){
	  time -= Time.deltaTime;
	  yield return new WaitForSeconds(Time.deltaTime);
	  overWrapAlpha = time / fadetime;
	  ol9Sprite.material.color = new Color(1,1,1,overWrapAlpha);

    }
    ClearSceneImage(9);
    ol9Sprite.material.color = new Color(1,1,1,1);
    disabledUI = false;
    SetScene();
  }
  
  /// <summary>
  /// Fades the mask from alpha 1 to 0 over tm seconds with input locked. The colour is set to
  /// white, replacing any tint.
  /// </summary>
  IEnumerator FadeIn(float tm){
    disabledUI = true;
    time = fadetime = tm;
    fadingAlpha = 1;
    fadingSprite.material.color = new Color(1,1,1,fadingAlpha);
    while(fadingAlpha >= 0){
	  time -= Time.deltaTime;
	  yield return new WaitForSeconds(Time.deltaTime);
	  fadingAlpha = time / fadetime;
	  fadingSprite.material.color = new Color(1,1,1,fadingAlpha);
    }
    disabledUI = false;
  }
  /// <summary>
  /// Returns the status of the first item named itemName, or 0 when none matches, which reads the
  /// same as not yet taken.
  /// </summary>
  private int GetItemStatus(string itemName){
    for(int i = 0;i < item.Length; i ++ ){
      if(item[i].itemName == itemName){
        return item[i].itemStatus;
      }
    }
    return 0;
  }
  
  /// <summary>
  /// The wall view outside item mode shows the turn arrows; every other view shows only the return
  /// button. After the ending it changes nothing, so hidden controls stay hidden.
  /// </summary>
  private void ChangeDirectionButton(){
    if(endFlag == true){return;}
    if(sceneName == "Blank" && itemMode == false){
      goRightButton.gameObject.SetActive(true);
      goLeftButton.gameObject.SetActive(true);
      returnButton.gameObject.SetActive(false);
    }else{
      goRightButton.gameObject.SetActive(false);
      goLeftButton.gameObject.SetActive(false);
      returnButton.gameObject.SetActive(true);
    }
  }

  /// <summary>
  /// Reads the pointer again instead of using the position stored in Update, converts it to
  /// reference units and tests strict inclusion, so edges do not count. On a 1000 × 1706 screen
  /// both factors are 0.5, so a tap at (500, 1400) becomes (250, 700), which lies inside allPos.
  /// </summary>
  private bool CheckTouchPos(TouchPoint touchPoint){
    touchPos = Input.mousePosition;
    Debug.Log("X= " + touchPos.x);
    Debug.Log("Y= " + touchPos.y);
    AdjustTouchPoint();
    if(touchPos.y * adjustHeight > touchPoint.startPoint.y &&
       touchPos.y * adjustHeight < touchPoint.endPoint.y &&
       touchPos.x * adjustWidth > touchPoint.startPoint.x &&
       touchPos.x * adjustWidth < touchPoint.endPoint.x
      ){
      return true;
    }else{
      return false;
    }
  }
  
  /// <summary>
  /// Recomputed on every test, so a changed screen size is picked up.
  /// </summary>
  void AdjustTouchPoint(){
    adjustWidth = refWidth / Screen.width;
    adjustHeight = refHeight / Screen.height;
  }

  /// <summary>
  /// Matches the output of bool.ToString. A missing key comes back from GetString as an empty
  /// string and so reads as false.
  /// </summary>
  bool StrToBool(string str){
    if(str == "True"){
      return true;
    }else{
      return false;
    }
  }

  /// <summary>
  /// Blank boxes ignore taps. On the second page box 1 is the left arrow and flips back to the
  /// first. Otherwise the first tap selects the item as hotItemName, and a second tap on the same
  /// box opens it full screen through DisplayCurrentItem.
  /// </summary>
  public void OnItemBox1Clicked(){
    if(itemBox1.itemName == "Blank" || disabledUI == true){return;}
    searchSound.Play();
    if(itemBox1.itemName == "LeftArrow") {
      itemBoxPage = true;
      hotItemName = "Blank";
      ClearSelectedItemBox();
      SetScene();
      return;
    }
    if(itemBox1.isSelected){
      itemBox1.isSelected = false;
      DisplayCurrentItem();
    }else{
      ClearSelectedItemBox();
      itemBox1.isSelected = true;
      hotItemName = itemBox1.itemName;
    }
  }
  /// <summary>
  /// Boxes 2 to 6 behave the same way and are never arrows.
  /// </summary>
  public void OnItemBox2Clicked(){
    if(itemBox2.itemName == "Blank" || disabledUI == true){return;}
    searchSound.Play();
    if(itemBox2.isSelected){
      itemBox2.isSelected = false;
      DisplayCurrentItem();
    }else{
      ClearSelectedItemBox();
      itemBox2.isSelected = true;
      hotItemName = itemBox2.itemName;
    }
  }
  public void OnItemBox3Clicked(){
    if(itemBox3.itemName == "Blank" || disabledUI == true){return;}
    searchSound.Play();
    if(itemBox3.isSelected){
      itemBox3.isSelected = false;
      DisplayCurrentItem();
    }else{
      ClearSelectedItemBox();
      itemBox3.isSelected = true;
      hotItemName = itemBox3.itemName;
    }
  }
  public void OnItemBox4Clicked(){
    if(itemBox4.itemName == "Blank" || disabledUI == true){return;}
    searchSound.Play();
    if(itemBox4.isSelected){
      itemBox4.isSelected = false;
      DisplayCurrentItem();
    }else{
      ClearSelectedItemBox();
      itemBox4.isSelected = true;
      hotItemName = itemBox4.itemName;
    }
  }
  public void OnItemBox5Clicked(){
    if(itemBox5.itemName == "Blank" || disabledUI == true){return;}
    searchSound.Play();
    if(itemBox5.isSelected){
      itemBox5.isSelected = false;
      DisplayCurrentItem();
    }else{
      ClearSelectedItemBox();
      itemBox5.isSelected = true;
      hotItemName = itemBox5.itemName;
    }
  }
  public void OnItemBox6Clicked(){
    if(itemBox6.itemName == "Blank" || disabledUI == true){return;}
    searchSound.Play();
    if(itemBox6.isSelected){
      itemBox6.isSelected = false;
      DisplayCurrentItem();
    }else{
      ClearSelectedItemBox();
      itemBox6.isSelected = true;
      hotItemName = itemBox6.itemName;
    }
  }
  public void OnItemBox7Clicked(){
    if(itemBox7.itemName == "Blank" || disabledUI == true){return;}
    searchSound.Play();
    // On the first page box 7 is the right arrow and shows the second page.
    if(itemBox7.itemName == "RightArrow") {
      itemBoxPage = false;
      hotItemName = "Blank";
      ClearSelectedItemBox();
      SetScene();
      return;
    }
    if(itemBox7.isSelected){
      itemBox7.isSelected = false;
      DisplayCurrentItem();
    }else{
      ClearSelectedItemBox();
      itemBox7.isSelected = true;
      hotItemName = itemBox7.itemName;
    }
  }

  /// <summary>
  /// Moves the selected item into item view. It does not redraw, so the picture changes at the next
  /// SetScene.
  /// </summary>
  private void DisplayCurrentItem(){
    currentItemName = hotItemName;
    hotItemName = "Blank";
    itemMode = true;
    SaveData();
  } 
  
  public void ClearSelectedItemBox(){
    itemBox1.isSelected = itemBox2.isSelected = itemBox3.isSelected = itemBox4.isSelected = itemBox5.isSelected = itemBox6.isSelected = itemBox7.isSelected = false;
  }

  /// <summary>
  /// Resets every slot to blankItem so ListUpOwnItems can pack from the start.
  /// </summary>
  private void ClearOwnItems(){
    for(int i = 0; i < ownItem.Length; i++){
      ownItem[i] = blankItem;
    }
  }
  
  /// <summary>
  /// Fills ownItem with held items (status exactly 1) in item-array order; items beyond the last
  /// free slot are not listed.
  /// </summary>
  private void ListUpOwnItems(){
    ClearOwnItems();
    for(int i = 0; i < item.Length; i ++){
      if(item[i].itemStatus == 1){
        for(int k = 0; k < ownItem.Length; k++){
          if(ownItem[k].itemName == "Blank"){
            ownItem[k] = item[i];
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Blanks all seven boxes before DisplayItems fills them.
  /// </summary>
  private void ClearItems(){
    itemBox1.itemName = blankItem.itemName;
    itemBox2.itemName = blankItem.itemName;
    itemBox3.itemName = blankItem.itemName;
    itemBox4.itemName = blankItem.itemName;
    itemBox5.itemName = blankItem.itemName;
    itemBox6.itemName = blankItem.itemName;
    itemBox7.itemName = blankItem.itemName;
    itemImage1.sprite = blankItem.itemImageSmall;
    itemImage2.sprite = blankItem.itemImageSmall;
    itemImage3.sprite = blankItem.itemImageSmall;
    itemImage4.sprite = blankItem.itemImageSmall;
    itemImage5.sprite = blankItem.itemImageSmall;
    itemImage6.sprite = blankItem.itemImageSmall;
    itemImage7.sprite = blankItem.itemImageSmall;
  }

  /// <summary>
  /// With seven or fewer held items (slot 7 blank) the boxes are filled directly. With more, page
  /// one shows items 0 to 5 plus the right arrow, and page two the left arrow plus items 6 to 11.
  /// For example, with nine items page two shows items 6 to 8 and three blank boxes.
  /// </summary>
  public void DisplayItems(){
    ListUpOwnItems();
    ClearItems();
    if(ownItem[7].itemName == "Blank"){
      itemBox1.itemName = ownItem[0].itemName;
      itemBox2.itemName = ownItem[1].itemName;
      itemBox3.itemName = ownItem[2].itemName;
      itemBox4.itemName = ownItem[3].itemName;
      itemBox5.itemName = ownItem[4].itemName;
      itemBox6.itemName = ownItem[5].itemName;
      itemBox7.itemName = ownItem[6].itemName;
      itemImage1.sprite = ownItem[0].itemImageSmall;
      itemImage2.sprite = ownItem[1].itemImageSmall;
      itemImage3.sprite = ownItem[2].itemImageSmall;
      itemImage4.sprite = ownItem[3].itemImageSmall;
      itemImage5.sprite = ownItem[4].itemImageSmall;
      itemImage6.sprite = ownItem[5].itemImageSmall;
      itemImage7.sprite = ownItem[6].itemImageSmall;
    }else if(itemBoxPage == true){
      itemBox1.itemName = ownItem[0].itemName;
      itemBox2.itemName = ownItem[1].itemName;
      itemBox3.itemName = ownItem[2].itemName;
      itemBox4.itemName = ownItem[3].itemName;
      itemBox5.itemName = ownItem[4].itemName;
      itemBox6.itemName = ownItem[5].itemName;
      itemBox7.itemName = rightArrow.itemName;
      itemImage1.sprite = ownItem[0].itemImageSmall;
      itemImage2.sprite = ownItem[1].itemImageSmall;
      itemImage3.sprite = ownItem[2].itemImageSmall;
      itemImage4.sprite = ownItem[3].itemImageSmall;
      itemImage5.sprite = ownItem[4].itemImageSmall;
      itemImage6.sprite = ownItem[5].itemImageSmall;
      itemImage7.sprite = rightArrow.itemImageSmall;
    }else{
      itemBox1.itemName = leftArrow.itemName;
      itemBox2.itemName = ownItem[6].itemName;
      itemBox3.itemName = ownItem[7].itemName;
      itemBox4.itemName = ownItem[8].itemName;
      itemBox5.itemName = ownItem[9].itemName;
      itemBox6.itemName = ownItem[10].itemName;
      itemBox7.itemName = ownItem[11].itemName;
      itemImage1.sprite = leftArrow.itemImageSmall;
      itemImage2.sprite = ownItem[6].itemImageSmall;
      itemImage3.sprite = ownItem[7].itemImageSmall;
      itemImage4.sprite = ownItem[8].itemImageSmall;
      itemImage5.sprite = ownItem[9].itemImageSmall;
      itemImage6.sprite = ownItem[10].itemImageSmall;
      itemImage7.sprite = ownItem[11].itemImageSmall;
    }
  }
  
  /// <summary>
  /// Saves an item's status with its own name as the PlayerPrefs key.
  /// </summary>
  void SaveItemData(string itemName){
    for(int i = 0; i < item.Length; i++){
      if(itemName == item[i].itemName){
        PlayerPrefs.SetInt(itemName,item[i].itemStatus);
        break;
      }
    }
  }
  
  /// <summary>
  /// Restores the status of every item with that name; a missing key gives 0.
  /// </summary>
  void LoadItemData(string itemName){
    for(int i = 0; i < item.Length; i++){
      if(itemName == item[i].itemName){
        item[i].itemStatus = PlayerPrefs.GetInt(itemName);
      }
    }
  }
  
  /// <summary>
  /// Opens the information window on its cover page, hides the game controls, saves, and shows the
  /// interstitial if it has loaded.
  /// </summary>
  public void OnInformationButtonVlicked(){
    searchSound.Play();
    informationMode = true;
    disabledUI = true;
    informationStatus = COVER;
    DisplayInformation();
    informationWindow.gameObject.SetActive(true);
    SwitchButtons(false);
    SaveData();
    // ※インタースティシャル広告の表示
    if(interstitial.IsLoaded() == true) {
      interstitial.Show();
    }
  }
  
  /// <summary>
  /// The close button hides the window and requests a fresh ad for next time.
  /// </summary>
  void CheckInformation(){
    if(CheckTouchPos(windowClosePos)){
      searchSound.Play();
      informationMode = false;
      informationWindow.gameObject.SetActive(false);
      // After the ending only the help button works again, so the ending can't be replayed.
      if(endFlag == false){
        disabledUI = false;
        SwitchButtons(true);
      }else{
        informationButton.gameObject.SetActive(true);
      }
      RequestInterstitial();
      return;
    }
    // The cover links to the title scene, the help pages or the language page. Help pages advance
    // on any tap in the window and return to the cover after the third page. The language page
    // sets japanMode, saves and returns to the cover.
    switch(informationStatus){
      case COVER:
        if(CheckTouchPos(titlePos)){
          searchSound.Play();
          SceneManager.LoadScene("Title");
        }else if(CheckTouchPos(howtoPos)){
          searchSound.Play();
          howtoPage = 0;
          informationStatus = HOWTO;
          DisplayInformation();
        }else if(CheckTouchPos(languagePos)){
          searchSound.Play();
          informationStatus = LANGUAGE;
          DisplayInformation();
        }
      break;
      case HOWTO:
        if(CheckTouchPos(windowAllPos)){
          searchSound.Play();
          howtoPage += 1;
          if(howtoPage >= 3){
            howtoPage = 0;
            informationStatus = COVER;
          }
          DisplayInformation();
        }
      break;
      case LANGUAGE:
        if(CheckTouchPos(japanesePos)){
          searchSound.Play();
          japanMode = true;
          SaveData();
          informationStatus = COVER;
          DisplayInformation();
        }else if(CheckTouchPos(englishPos)){
          searchSound.Play();
          japanMode = false;
          SaveData();
          informationStatus = COVER;
          DisplayInformation();
        }
      break;
    }
  }
  /// <summary>
  /// Loads the picture for the current page, using the _J variants in japanMode; the language page
  /// has a single image.
  /// </summary>
  private void DisplayInformation(){
    switch(informationStatus){
      case COVER:
        if(japanMode == true){
          informationSprite.sprite = Resources.Load<Sprite>("Alert/LIST_J");
        }else{
          informationSprite.sprite = Resources.Load<Sprite>("Alert/LIST");
        }
      break;
      case HOWTO:
        if(japanMode == true){
          switch(howtoPage){
            case 0:informationSprite.sprite = Resources.Load<Sprite>("Alert/HOWTO1_J");break;
            case 1:informationSprite.sprite = Resources.Load<Sprite>("Alert/HOWTO2_J");break;
            case 2:informationSprite.sprite = Resources.Load<Sprite>("Alert/HOWTO3_J");break;
          }
        }else{
          switch(howtoPage){
            case 0:informationSprite.sprite = Resources.Load<Sprite>("Alert/HOWTO1");break;
            case 1:informationSprite.sprite = Resources.Load<Sprite>("Alert/HOWTO2");break;
            case 2:informationSprite.sprite = Resources.Load<Sprite>("Alert/HOWTO3");break;
          }
        }
      break;
      case LANGUAGE:
        informationSprite.sprite = Resources.Load<Sprite>("Alert/LANGUAGE");
      break;
    }
  }

  /// <summary>
  /// japanMode is loaded in every case. A stored chapter of 0, or none, starts a fresh game:
  /// chapterNum becomes 1 and SaveData overwrites the stored state with the current field values.
  /// Otherwise items, dials, water and all flags are restored.
  /// </summary>
  public void LoadData(){
    chapterNum = PlayerPrefs.GetInt("CHAPTERNUM",0);
    japanMode = StrToBool(PlayerPrefs.GetString("JAPANMODE"));
    if(chapterNum == 0){
      chapterNum = 1;
      SaveData();
    }else{
      LoadItemData("Allen");
      LoadItemData("Bottle_Nocap");
      LoadItemData("Bottle_Nocap_W5");
      LoadItemData("Bottle_Nocap_W20");
      LoadItemData("Bottle_Nocap_W35");
      LoadItemData("Bottle_Nocap_W50");
      LoadItemData("Bottle");
      LoadItemData("BottleCap");
      LoadItemData("BottleCap_W5");
      LoadItemData("BottleCap_W10");
      LoadItemData("BottleCap_W15");
      LoadItemData("Bulb");
      LoadItemData("Case");
      LoadItemData("Driver");
      LoadItemData("HuseBig");
      LoadItemData("HuseSmall");
      LoadItemData("Mond");
      LoadItemData("Paper");
      LoadItemData("Screw1");
      LoadItemData("Screw2");
      LoadItemData("Screw3");
      LoadItemData("Screw4");
      LoadItemData("WoodBox");
      LoadItemData("RMond");

      photo1Num1 = PlayerPrefs.GetInt("PHOTO1NUM1");
      photo1Num2 = PlayerPrefs.GetInt("PHOTO1NUM2");
      photo1Num3 = PlayerPrefs.GetInt("PHOTO1NUM3");
      photo2Num1 = PlayerPrefs.GetInt("PHOTO2NUM1");
      photo2Num2 = PlayerPrefs.GetInt("PHOTO2NUM2");
      photo2Num3 = PlayerPrefs.GetInt("PHOTO2NUM3");
      photo3Num1 = PlayerPrefs.GetInt("PHOTO3NUM1");
      photo3Num2 = PlayerPrefs.GetInt("PHOTO3NUM2");
      photo3Num3 = PlayerPrefs.GetInt("PHOTO3NUM3");
      bottleWater = PlayerPrefs.GetInt("BOTTLEWATER");
      capWater = PlayerPrefs.GetInt("CAPWATER");

      roomLight = StrToBool(PlayerPrefs.GetString("ROOMLIGHT"));
      roomLight2 = StrToBool(PlayerPrefs.GetString("ROOMLIGHT2"));
      escapeDoor = StrToBool(PlayerPrefs.GetString("ESCAPEDOOR"));
      photo1Light = StrToBool(PlayerPrefs.GetString("PHOTO1LIGHT"));
      photo2Light = StrToBool(PlayerPrefs.GetString("PHOTO2LIGHT"));
      photo3Light = StrToBool(PlayerPrefs.GetString("PHOTO3LIGHT"));
      lidOpen = StrToBool(PlayerPrefs.GetString("LIDOPEN"));
      redSwitch = StrToBool(PlayerPrefs.GetString("REDSWITCH"));
      switchGadget = StrToBool(PlayerPrefs.GetString("SWITCHGADGET"));
      photo1Gadget = StrToBool(PlayerPrefs.GetString("PHOTO1GADGET"));
      photo2Gadget = StrToBool(PlayerPrefs.GetString("PHOTO2GADGET"));
      photo3Gadget = StrToBool(PlayerPrefs.GetString("PHOTO3GADGET"));
      colorSwitchGadget = StrToBool(PlayerPrefs.GetString("COLORSWITCHGADGET"));
      switchOpen = StrToBool(PlayerPrefs.GetString("SWITCHOPEN"));
      chimneyGadget = StrToBool(PlayerPrefs.GetString("CHIMNEYGADGET"));
      leverGadget = StrToBool(PlayerPrefs.GetString("LEVERGADGET"));
      ladderOpen = StrToBool(PlayerPrefs.GetString("LADDEROPEN"));
      woodBoxStat = StrToBool(PlayerPrefs.GetString("WOODBOXSTAT"));
      caseStat = StrToBool(PlayerPrefs.GetString("CASESTAT"));
      paperStat = StrToBool(PlayerPrefs.GetString("PAPERSTAT"));
      rMondStat = StrToBool(PlayerPrefs.GetString("RMONDSTAT"));
      bottleStat = StrToBool(PlayerPrefs.GetString("BOTTLESTAT"));
      bulbOpen = StrToBool(PlayerPrefs.GetString("BULBOPEN"));
      screw5 = StrToBool(PlayerPrefs.GetString("SCREW5"));
      screw6 = StrToBool(PlayerPrefs.GetString("SCREW6"));
      directionName = PlayerPrefs.GetString("DIRECTION");
      sceneName = PlayerPrefs.GetString("SCENE");
      // Reads chapterNum again, this time without an explicit default; the check above has already
      // shown it is non-zero.
      chapterNum = PlayerPrefs.GetInt("CHAPTERNUM");
      endFlag = StrToBool(PlayerPrefs.GetString("ENDFLAG"));
      numberWall1 = StrToBool(PlayerPrefs.GetString("NUMBERWALL1"));
      numberWall2 = StrToBool(PlayerPrefs.GetString("NUMBERWALL2"));
      numberWall3 = StrToBool(PlayerPrefs.GetString("NUMBERWALL3"));
      numberWall4 = StrToBool(PlayerPrefs.GetString("NUMBERWALL4"));
      numberWall5 = StrToBool(PlayerPrefs.GetString("NUMBERWALL5"));
      numberWall6 = StrToBool(PlayerPrefs.GetString("NUMBERWALL6"));
      numberWall7 = StrToBool(PlayerPrefs.GetString("NUMBERWALL7"));
      numberWall8 = StrToBool(PlayerPrefs.GetString("NUMBERWALL8"));
      numberWall9 = StrToBool(PlayerPrefs.GetString("NUMBERWALL9"));
    } 
  }
  
  /// <summary>
  /// Writes the whole state: item statuses by name, integers directly, and booleans as True or
  /// False strings for StrToBool. It runs after almost every change, so the store reflects the last
  /// action.
  /// </summary>
  public void SaveData(){
    //Item
    SaveItemData("Allen");
    SaveItemData("Bottle_Nocap");
    SaveItemData("Bottle_Nocap_W5");
    SaveItemData("Bottle_Nocap_W20");
    SaveItemData("Bottle_Nocap_W35");
    SaveItemData("Bottle_Nocap_W50");
    SaveItemData("Bottle");
    SaveItemData("BottleCap");
    SaveItemData("BottleCap_W5");
    SaveItemData("BottleCap_W10");
    SaveItemData("BottleCap_W15");
    SaveItemData("Bulb");
    SaveItemData("Case");
    SaveItemData("Driver");
    SaveItemData("HuseBig");
    SaveItemData("HuseSmall");
    SaveItemData("Mond");
    SaveItemData("Paper");
    SaveItemData("Screw1");
    SaveItemData("Screw2");
    SaveItemData("Screw3");
    SaveItemData("Screw4");
    SaveItemData("WoodBox");
    SaveItemData("RMond");
    PlayerPrefs.SetInt("PHOTO1NUM1",photo1Num1);
    PlayerPrefs.SetInt("PHOTO1NUM2",photo1Num2);
    PlayerPrefs.SetInt("PHOTO1NUM3",photo1Num3);
    PlayerPrefs.SetInt("PHOTO2NUM1",photo2Num1);
    PlayerPrefs.SetInt("PHOTO2NUM2",photo2Num2);
    PlayerPrefs.SetInt("PHOTO2NUM3",photo2Num3);
    PlayerPrefs.SetInt("PHOTO3NUM1",photo3Num1);
    PlayerPrefs.SetInt("PHOTO3NUM2",photo3Num2);
    PlayerPrefs.SetInt("PHOTO3NUM3",photo3Num3);
    PlayerPrefs.SetInt("BOTTLEWATER",bottleWater);
    PlayerPrefs.SetInt("CAPWATER",capWater);
    
    //BoolVersion
    PlayerPrefs.SetString("ROOMLIGHT",roomLight.ToString());
    PlayerPrefs.SetString("ROOMLIGHT2",roomLight2.ToString());
    PlayerPrefs.SetString("ESCAPEDOOR",escapeDoor.ToString());
    PlayerPrefs.SetString("PHOTO1LIGHT",photo1Light.ToString());
    PlayerPrefs.SetString("PHOTO2LIGHT",photo2Light.ToString());
    PlayerPrefs.SetString("PHOTO3LIGHT",photo3Light.ToString());
    PlayerPrefs.SetString("LIDOPEN",lidOpen.ToString());
    PlayerPrefs.SetString("REDSWITCH",redSwitch.ToString());
    PlayerPrefs.SetString("SWITCHGADGET",switchGadget.ToString());
    PlayerPrefs.SetString("PHOTO1GADGET",photo1Gadget.ToString());
    PlayerPrefs.SetString("PHOTO2GADGET",photo2Gadget.ToString());
    PlayerPrefs.SetString("PHOTO3GADGET",photo3Gadget.ToString());
    PlayerPrefs.SetString("COLORSWITCHGADGET",colorSwitchGadget.ToString());
    PlayerPrefs.SetString("SWITCHOPEN",switchOpen.ToString());
    PlayerPrefs.SetString("CHIMNEYGADGET",chimneyGadget.ToString());
    PlayerPrefs.SetString("LEVERGADGET",leverGadget.ToString());
    PlayerPrefs.SetString("LADDEROPEN",ladderOpen.ToString());
    PlayerPrefs.SetString("WOODBOXSTAT",woodBoxStat.ToString());
    PlayerPrefs.SetString("CASESTAT",caseStat.ToString());
    PlayerPrefs.SetString("PAPERSTAT",paperStat.ToString());
    PlayerPrefs.SetString("RMONDSTAT",rMondStat.ToString());
    PlayerPrefs.SetString("BOTTLESTAT",bottleStat.ToString());
    PlayerPrefs.SetString("BULBOPEN",bulbOpen.ToString());
    PlayerPrefs.SetString("SCREW5",screw5.ToString());
    PlayerPrefs.SetString("SCREW6",screw6.ToString());
    PlayerPrefs.SetString("DIRECTION",directionName);
    PlayerPrefs.SetString("SCENE",sceneName);
    PlayerPrefs.SetInt("CHAPTERNUM",chapterNum);
    PlayerPrefs.SetString("JAPANMODE",japanMode.ToString());
    PlayerPrefs.SetString("ENDFLAG",endFlag.ToString());
    PlayerPrefs.SetString("NUMBERWALL1",numberWall1.ToString());
    PlayerPrefs.SetString("NUMBERWALL2",numberWall2.ToString());
    PlayerPrefs.SetString("NUMBERWALL3",numberWall3.ToString());
    PlayerPrefs.SetString("NUMBERWALL4",numberWall4.ToString());
    PlayerPrefs.SetString("NUMBERWALL5",numberWall5.ToString());
    PlayerPrefs.SetString("NUMBERWALL6",numberWall6.ToString());
    PlayerPrefs.SetString("NUMBERWALL7",numberWall7.ToString());
    PlayerPrefs.SetString("NUMBERWALL8",numberWall8.ToString());
    PlayerPrefs.SetString("NUMBERWALL9",numberWall9.ToString());
  }
  /// <summary>
  /// Each sound's role comes from component order on this GameObject. At least nineteen AudioSource
  /// components are needed, and reordering them changes which sound plays where.
  /// </summary>
  private void SetSound(){
    AudioSource[] audioSources = GetComponents<AudioSource>();
    calc1Sound = audioSources[0];
    calc2Sound = audioSources[1];
    calc3Sound = audioSources[2];
    clickSound = audioSources[3];
    click2Sound = audioSources[4];
    closeDoorSound = audioSources[5];
    doorLockSound = audioSources[6];
    gadgetSound = audioSources[7];
    getSound = audioSources[8];
    dropSound = audioSources[9];
    ladderSound = audioSources[10];
    paperSound = audioSources[11];
    searchSound = audioSources[12];
    shortSound = audioSources[13];
    spaceSound = audioSources[14];
    unlockSound = audioSources[15];
    waterSound = audioSources[16];
    futureSound = audioSources[17];
    shelfOpenSound = audioSources[18]; 
  }
  /// <summary>
  /// All rectangles are in reference units with y counted from the bottom of the screen, as
  /// CheckTouchPos compares them. Rectangles for different views overlap freely, because each test
  /// also checks the current scene.
  /// </summary>
  private void SetPos(){
    // allPos covers the reference screen from y 410 upward and stands for any tap in the picture
    // area.
    allPos = new TouchPoint(0,410,refWidth,refHeight);
    wallTitlePos = new TouchPoint(322,590,448,727);
    ladderPos = new TouchPoint(205,432,345,582);
    huseBoxPos = new TouchPoint(83,615,196,712);
    photo1Pos = new TouchPoint(82,594,200,723);
    photo2Pos = new TouchPoint(201,594,302,723);
    photo3Pos = new TouchPoint(303,594,417,723);
    huseSmallPos = new TouchPoint(242,441,373,560);
    woodBoxPos = new TouchPoint(132,456,357,568);
    screw1Pos = new TouchPoint(160,744,220,800);
    screw2Pos = new TouchPoint(290,744,343,800);
    screw3Pos = new TouchPoint(160,520,220,570);
    screw4Pos = new TouchPoint(290,520,343,570);
    huseBoxLidPos = new TouchPoint(160,520,343,800);
    setHuseBigPos = new TouchPoint(203,575,251,730);
    setHuseSmallPos = new TouchPoint(252,575,300,730);
    switchPos = new TouchPoint(210,604,290,680);
    buttonPos = new TouchPoint(175,532,273,657);
    numberPos = new TouchPoint(215,615,290,690);
    floorLidPos = new TouchPoint(90,460,170,530);
    fountainPos = new TouchPoint(290,505,375,600);
    lumpPos = new TouchPoint(218,772,292,838);
    chairPos = new TouchPoint(250,450,322,608);
    bottlePos = new TouchPoint(159,655,300,770);
    alphabetButtonPos = new TouchPoint(200,440,310,520);
    alphabet1Pos = new TouchPoint(108,588,204,704);
    alphabet2Pos = new TouchPoint(204,588,300,704);
    alphabet3Pos = new TouchPoint(300,588,396,704);
    chairBackPos = new TouchPoint(148,464,356,644);
    calculatorPos = new TouchPoint(90,540,153,606);
    // The calculator keys form a 3 × 4 grid: from top to bottom, the rows are 7 8 9, 4 5 6, 1 2 3
    // and C 0 E.
    cal7Pos = new TouchPoint(150,736,215,801);
    cal8Pos = new TouchPoint(215,736,287,801);
    cal9Pos = new TouchPoint(287,736,354,801);
    cal4Pos = new TouchPoint(150,661,215,736);
    cal5Pos = new TouchPoint(215,661,287,736);
    cal6Pos = new TouchPoint(287,661,354,736);
    cal1Pos = new TouchPoint(150,586,215,661);
    cal2Pos = new TouchPoint(215,586,287,661);
    cal3Pos = new TouchPoint(287,586,354,661);
    calCPos = new TouchPoint(150,521,215,586);
    cal0Pos = new TouchPoint(215,521,287,586);
    calEPos = new TouchPoint(287,521,354,586);
    bSwitchPos = new TouchPoint(170,460,230,530);
    gSwitchPos = new TouchPoint(380,640,450,700);
    ySwitchPos = new TouchPoint(60, 460,130,530);
    bottleCapPos = new TouchPoint(167,685,375,840);
    colorSwitchPos = new TouchPoint(190,590,310,710);
    bulbPos = new TouchPoint(188,720,315,845);
    getWaterPos = new TouchPoint(136,560,355,705);
    putWaterPos = new TouchPoint(136,490,355,560);
    chimneyPos = new TouchPoint(70,625,155,720);
    ladderLeverPos = new TouchPoint(165,565,205,630);
    leverOnPos = new TouchPoint(200,555,320,755);
    chimneyWaterPos = new TouchPoint(190,685,320,820);
    getCasePos = new TouchPoint(190,415,320,535);
    lumpMarkPos = new TouchPoint(110,675,215,785);
    mondPos = new TouchPoint(346,548,403,610);
    mond1Pos = new TouchPoint(140,641,250,804);
    mond2Pos = new TouchPoint(250,641,360,804);
    mond3Pos = new TouchPoint(250,478,360,641);
    mond4Pos = new TouchPoint(140,478,250,641);
    rLadderPos = new TouchPoint(200,655,300,850);
    rLadderLeverPos = new TouchPoint(153,670,200,742);
    rChimneyPos = new TouchPoint(70,580,152,688);
    rMondPos = new TouchPoint(340,680,410,760);
    rChairPos = new TouchPoint(245,706,343,850);
    rCalculatorPos = new TouchPoint(88,690,157,760);
    rSwitchPos = new TouchPoint(220,620,285,690);
    rLumpPos = new TouchPoint(220,510,285,590);
    rWallTitlePos = new TouchPoint(315,588,420,660);
    rPhoto1Pos = new TouchPoint(90,555,190,690);
    rPhoto2Pos = new TouchPoint(190,555,290,690);
    rPhoto3Pos = new TouchPoint(290,555,390,690);
    rFountainPos = new TouchPoint(305,660,380,760);
    rNumberPos = new TouchPoint(205,645,300,730);
    rHuseBoxPos = new TouchPoint(90,590,170,670);
    rDoorPos = new TouchPoint(205,470,300,645);
    // Tiles 1 to 3 form the lowest row and 7 to 9 the highest, each row running from right to
    // left.
    rNumber1Pos = new TouchPoint(315,440,445,560);
    rNumber2Pos = new TouchPoint(185,440,315,560);
    rNumber3Pos = new TouchPoint( 55,440,185,560);
    rNumber4Pos = new TouchPoint(315,560,445,680);
    rNumber5Pos = new TouchPoint(185,560,315,680);
    rNumber6Pos = new TouchPoint( 55,560,185,680);
    rNumber7Pos = new TouchPoint(315,680,445,800);
    rNumber8Pos = new TouchPoint(185,680,315,800);
    rNumber9Pos = new TouchPoint( 55,680,185,800);
    huseScrew2Pos = new TouchPoint(255, 570,310,630);
    huseScrew1Pos = new TouchPoint(255, 670,310,730);
    rLeverOnPos = new TouchPoint(215,555,340,810);
    rBulbPos = new TouchPoint(190,510,355,680);
    rKnobPos = new TouchPoint(290,670,380,790);
    // Information window targets, used only by CheckInformation.
    windowClosePos = new TouchPoint(360,600,415,670);
    titlePos = new TouchPoint(125,480,375,595);
    howtoPos = new TouchPoint(125,375,375,480);
    languagePos = new TouchPoint(125,260,375,375);
    windowAllPos = new TouchPoint(90,175,415,670);
    japanesePos = new TouchPoint(125,420,375,560);
    englishPos = new TouchPoint(125,280,375,420);
  }
}
