/*
 * Plays the game through Host the way a player would, with clicks on buttons, taps at screen
 * pixels on the 500 x 853 screen (y measured from the bottom) and waits that Host turns into
 * frames of 1/60 s. Each test starts from the title or a saved state and then checks lines in
 * Host.Show's format, the sounds and ad events it reports, and PlayerPrefs values. Host.Start ends
 * in PlayerPrefs.Load, which clears every key before it reads any file, so a test does not inherit
 * keys from an earlier one.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// One test for each thing a player does in the game, played from the example's start.
/// </summary>
public class GameTests : Play {
  [Fact]
  public void FirstStartChoosesTheLanguageAndHidesContinue(){
    // A null path means PlayerPrefs reads and writes no file, so this is a first start with
    // nothing saved.
    screen = Host.Start(null);
    Shows("buttons: leftButton=Alert/Japanese rightButton=Alert/English");
    Do("click leftButton");
    Shows("buttons: leftButton=Alert/NewGame_J");
    Do("click leftButton");
    // GetString returns "" for a missing key or an int, so this passes only if the choice was
    // stored as the string "True".
    Assert.Equal("True", PlayerPrefs.GetString("JAPANMODE"));
  }

  [Fact]
  public void NewGameWithProgressAsksFirst(){
    // With a chapter and an item already saved, the title offers NewGame and Continue instead of
    // the language choice.
    Saved("CHAPTERNUM", 2, "Driver", 1);
    Shows("buttons: leftButton=Alert/NewGame rightButton=Alert/Continue");
    Do("click leftButton");
    Shows("  alert: Alert/Sure", "buttons: leftButton=Alert/Yes rightButton=Alert/No");
    // Answering No leaves the progress as it is and brings back the title's two buttons.
    Do("click rightButton");
    Shows("buttons: leftButton=Alert/NewGame rightButton=Alert/Continue");
    // A wait of 2.1 s is Math.Round(2.1 × 60) = 126 frames, enough for the new game's room to
    // appear.
    Do("click leftButton", "click leftButton", "wait 2.1");
    Shows("  baseLayer: Room/1N_D", "items: Blank Blank Blank Blank Blank Blank Blank");
    Assert.Equal(1, PlayerPrefs.GetInt("CHAPTERNUM"));
    // GetInt returns 0 for a missing key too, so this checks only that no Driver count above zero
    // is left.
    Assert.Equal(0, PlayerPrefs.GetInt("Driver"));
  }

  [Fact]
  public void ContinueStartsTheSavedGame(){
    Continue("DIRECTION", "FirstE", "Driver", 1, "HuseSmall", 1);
    // The saved direction FirstE picks the east wall, and the boxes hold the saved items.
    Shows("  baseLayer: Room/1E_D", "items: Driver HuseSmall Blank Blank Blank Blank Blank");
  }

  [Fact]
  public void AfterAnEndingTheTitleOffersTheLanguageAgain(){
    // Once the ending is saved, the title asks for the language again, even though CHAPTERNUM is
    // above 1.
    Saved("CHAPTERNUM", 2, "ENDFLAG", true);
    Shows("buttons: leftButton=Alert/Japanese rightButton=Alert/English");
    Do("click rightButton");
    Shows("buttons: leftButton=Alert/NewGame");
  }

  [Fact]
  public void StartRequestsAnAdSavesChapterOneAndFadesTheWelcome(){
    screen = Host.Start(null);
    Do("click rightButton", "click leftButton");
    // Starting a game loads an interstitial ad.
    Heard("ad: loaded");
    Assert.Equal(1, PlayerPrefs.GetInt("CHAPTERNUM"));
    Shows("  baseLayer: Room/1N_D", "  fadingMask: ETC/WELCOME");
    Do("wait 1.5");
    // Show prints alpha only while it is between 0 and 1, formatted as 0.00, so "alpha 0." matches
    // any point partway through the fade.
    Assert.Contains("  fadingMask: ETC/WELCOME alpha 0.", screen);
    // This first tap only dismisses the welcome; the same tap afterwards opens the close-up.
    Do("tap 385 660", "wait 0.6");
    Shows("  baseLayer: Room/1N_D", "buttons: goRight goLeft information");
    Do("tap 385 660");
    Shows("  baseLayer: CloseUp/WALLTITLE_D_HUSE");
  }

  [Fact]
  public void TurningGoesThroughTheFourWallsOfEachFloor(){
    // goRight turns N, E, S, W and back to N; goLeft turns the other way.
    NewGame();
    Do("click goRight");
    Shows("  baseLayer: Room/1E_D");
    Do("click goRight");
    Shows("  baseLayer: Room/1S_D");
    Do("click goRight");
    Shows("  baseLayer: Room/1W_D");
    Do("click goRight");
    Shows("  baseLayer: Room/1N_D");
    Do("click goLeft");
    Shows("  baseLayer: Room/1W_D");
    // Continuing on the second floor turns through the same four walls, but the sprites there
    // depend on that floor's state.
    Continue("DIRECTION", "SecondN");
    Do("click goRight");
    Shows("  baseLayer: Room/2E_L_LID");
    Do("click goLeft", "click goLeft");
    Shows("  baseLayer: Room/2W_L_MOND");
  }

  [Fact]
  public void CloseUpsOpenWhereLightAllowsAndReturnStepsBack(){
    NewGame();
    // Without room light this tap leaves the dark room view unchanged.
    Do("tap 286 530");
    Shows("  baseLayer: Room/1N_D");
    Continue("ROOMLIGHT", true, "PHOTO1LIGHT", true, "DIRECTION", "FirstS");
    Do("tap 140 660");
    Shows("  baseLayer: CloseUp/PHOTO1_L_LGT");
    // Return goes back one level only: PHOTOLOCK1 returns to PHOTO1, and PHOTO1 returns to the
    // room.
    Do("click return");
    Shows("  baseLayer: Room/1S_L", "buttons: goRight goLeft information");
    Do("tap 140 660", "tap 255 480");
    Shows("  baseLayer: CloseUp/PHOTOLOCK1_L");
    Do("click return");
    Shows("  baseLayer: CloseUp/PHOTO1_L");
    Do("click return", "click goRight", "click goRight", "tap 286 530", "tap 250 550");
    Shows("  baseLayer: CloseUp/CHAIRBACK_L");
    Do("click return");
    Shows("  baseLayer: CloseUp/CHAIR_L");
    Do("click return", "tap 255 805", "tap 160 730");
    Shows("  baseLayer: CloseUp/LUMPMARK_L");
    Do("click return");
    Shows("  baseLayer: CloseUp/LUMP_L");
  }

  [Fact]
  public void InventoryShowsPickupsSelectsAndViews(){
    NewGame();
    // Taking the fuse shows it full size and puts it in the first empty box.
    Do("tap 385 660", "tap 300 500");
    Shows("  baseLayer: Item/HuseSmall", "items: HuseSmall Blank Blank Blank Blank Blank Blank");
    Heard("sound: get");
    Do("click return", "click return", "click goLeft", "tap 275 500", "tap 245 510", "click return", "click return");
    Shows("  baseLayer: Room/1W_D", "items: HuseSmall WoodBox Blank Blank Blank Blank Blank");
    // The first click on a box selects it and stars it.
    Do("click itemBox2");
    Shows("items: HuseSmall WoodBox* Blank Blank Blank Blank Blank");
    // A second click on the selected box views the item and leaves only return and information as
    // buttons.
    Do("click itemBox2");
    Shows("  baseLayer: Item/WOODBOX", "buttons: return information", "items: HuseSmall WoodBox Blank Blank Blank Blank Blank");
    Do("click return");
    Shows("  baseLayer: Room/1W_D");
  }

  [Fact]
  public void ItemsOpenToGiveWhatIsInside(){
    Continue("Bottle", 1, "Case", 1, "WoodBox", 1, "RMond", 1);
    Shows("items: Bottle Case WoodBox RMond Blank Blank Blank");
    Do("click itemBox3", "click itemBox3", "tap 250 600");
    Shows("  baseLayer: Item/WOODBOX_OPEN");
    Do("tap 250 600");
    Shows("  baseLayer: Item/Driver");
    Do("click itemBox2", "click itemBox2", "tap 250 600", "tap 250 600");
    Shows("  baseLayer: Item/HuseBig");
    Do("click itemBox4", "click itemBox4", "tap 250 600");
    Shows("  baseLayer: Item/MOND_ALLEN");
    Do("tap 250 600");
    // Allen is found last but listed first, because the boxes follow the order of Scenes.items,
    // not the order items were picked up.
    Shows("  baseLayer: Item/Allen", "items: Allen Bottle Driver HuseBig Blank Blank Blank");
    Do("click itemBox2", "click itemBox2", "tap 270 760");
    Shows("  baseLayer: Item/BOTTLE_OPEN_PAPER");
    Do("tap 270 760");
    // Opening the bottle splits it into Bottle_Nocap and BottleCap and adds Paper.
    Shows("  baseLayer: Item/PAPER", "items: Allen Bottle_Nocap BottleCap Driver HuseBig Paper Blank");
    Do("tap 250 600");
    Shows("  baseLayer: Item/PAPER_OPEN");
    Heard("sound: paper");
    Do("tap 250 600");
    Shows("  baseLayer: Item/PAPER");
  }

  [Fact]
  public void LowerFuseBoxOpensTakesTheSmallFuseAndLightsTheRoom(){
    Continue("DIRECTION", "FirstE", "Driver", 1, "HuseSmall", 1);
    // The taps open the fuse box, select the Driver and unscrew the four corners one by one.
    Do("tap 140 663", "click itemBox1", "tap 190 770", "tap 316 770", "tap 190 545");
    Shows("  baseLayer: CloseUp/HUSEBOX_D_LID", "  overLay4: CloseUp/HUSEBOX_D_SCREW4");
    Do("tap 316 545");
    // The Driver stays selected (starred) while the four screws are added.
    Shows("  baseLayer: CloseUp/HUSEBOX_D", "items: Driver* HuseSmall Screw1 Screw2 Screw3 Screw4 Blank");
    Do("click itemBox2", "tap 276 650");
    Shows("  baseLayer: CloseUp/HUSEBOX_D_HUSESMALL", "items: Driver Screw1 Screw4 Blank Blank Blank Blank");
    Heard("sound: short");
    Do("click return", "click goLeft");
    Shows("  baseLayer: Room/1N_D_SWITCH");
    // The 60 frames of this wait leave the dark view on overLay9 at alpha 0.75 over the lit one;
    // two seconds later it is gone.
    Do("tap 250 640", "tap 224 595", "wait 1");
    Shows("  baseLayer: Room/1N_L_BOTTLE", "  overLay9: Room/1N_D_SWITCH alpha 0.75");
    Do("wait 2");
    Shows("  baseLayer: Room/1N_L_BOTTLE");
    Do("tap 250 640", "tap 224 595");
    Shows("  baseLayer: CloseUp/SWITCH_D");
    Do("tap 224 595");
    Shows("  baseLayer: CloseUp/SWITCH_L");
    Heard("sound: click");
  }

  [Fact]
  public void PhotoDialsLightThePhotosAndTheirDigits(){
    Continue("ROOMLIGHT", true, "DIRECTION", "FirstS", "PHOTO1NUM1", 5, "PHOTO1NUM2", 10,
             "PHOTO2NUM1", 12, "PHOTO2NUM2", 9, "PHOTO3NUM1", 3, "PHOTO3NUM2", 8);
    foreach(string photo in new[] { "140 660", "250 660", "360 660" }){
      // For each photo the taps open it, open the lock and press the dial; the wait of 1.3 s
      // catches the lit photo on overLay9.
      Do("tap " + photo, "tap 255 480", "tap 252 646", "wait 1.3");
      Assert.Contains("  overLay9: CloseUp/PHOTO", screen);
      Do("wait 2.1", "click return");
    }
    Heard("sound: search");
    Shows("  baseLayer: Room/1S_L123");
    Do("click goLeft");
    // The three photo digits now show on the east wall as three overlays.
    Shows("  baseLayer: Room/1E_L", "  overLay1: Room/1E_L_NUM3", "  overLay2: Room/1E_L_NUM9", "  overLay3: Room/1E_L_NUM7");
  }

  [Fact]
  public void CalculatorCodeLightsTheColourSwitches(){
    Continue("ROOMLIGHT", true);
    // This code gives the calc3 sound; the second code below gives calc2 and then the blue switch.
    Do("tap 121 573", "tap 182 623", "tap 251 768", "tap 251 768", "tap 320 553", "wait 1.1");
    Heard("sound: calc3");
    Do("tap 182 623", "tap 251 768", "tap 320 768", "tap 320 553");
    Heard("sound: calc2");
    Do("wait 1.5");
    Shows("  baseLayer: CloseUp/SWITCHBLUE_L");
    Do("wait 1.6");
    // After 1.5 s plus 1.6 s the switch close-up has given way to the room view again.
    Shows("  baseLayer: Room/1N_L_BOTTLE");
    Do("click goLeft");
    Shows("  baseLayer: Room/1W_L_SWITCH");
  }

  [Fact]
  public void ColourSwitchesInOrderOpenTheHiddenPanel(){
    // The taps press each colour switch, wall by wall, in the order that opens the shelf.
    Continue("ROOMLIGHT", true, "REDSWITCH", true, "SWITCHGADGET", true, "COLORSWITCHGADGET", true, "Bottle", 2);
    Do("tap 250 640", "tap 224 595", "click return");
    Do("click goLeft", "tap 415 670", "tap 250 650", "click return");
    Do("click goLeft", "click goLeft", "tap 200 495", "tap 250 650", "click return");
    Do("click goRight", "click goRight", "tap 95 495", "tap 250 650", "click return");
    Do("click goRight", "tap 250 640", "tap 224 595", "wait 1.6");
    Shows("  baseLayer: CloseUp/SWITCH_L_OPEN_BULB");
    Heard("sound: shelfOpen");
    Do("tap 224 595");
    Shows("  baseLayer: Item/Bulb");
  }

  [Fact]
  public void FountainWaterFillsEmptiesAndPoursAndTheChimneyTakesTwentyFive(){
    Continue("ROOMLIGHT", true, "DIRECTION", "FirstE", "Bulb", 1, "Bottle_Nocap", 1, "BottleCap", 1);
    Do("tap 332 550", "click itemBox3", "tap 250 780");
    Shows("  baseLayer: CloseUp/FOUNTAIN_L_BULB");
    Do("tap 250 780");
    Shows("  baseLayer: CloseUp/FOUNTAIN_L_BULB_WATER");
    Heard("sound: water");
    Do("click itemBox1", "tap 245 630", "click itemBox2", "tap 245 630");
    // Filling and then pouring leaves the bottle at W50 and the cap at W15.
    Shows("items: Bottle_Nocap_W50 BottleCap_W15 Blank Blank Blank Blank Blank");
    Do("click itemBox1", "tap 245 525");
    Shows("items: Bottle_Nocap BottleCap_W15 Blank Blank Blank Blank Blank");
    Do("click itemBox1", "click itemBox1", "click itemBox2", "tap 250 600");
    Shows("  baseLayer: Item/BOTTLE_NOCAP_W5", "items: Bottle_Nocap_W5 BottleCap Blank Blank Blank Blank Blank");
    // The 15 left after pouring the W15 cap into the empty bottle is kept in BOTTLEWATER.
    Assert.Equal(15, PlayerPrefs.GetInt("BOTTLEWATER"));
    Continue("ROOMLIGHT", true, "DIRECTION", "FirstW", "Bottle_Nocap_W20", 1, "BottleCap", 1, "BOTTLEWATER", 25);
    // With BOTTLEWATER at 25, pouring into the chimney uses up both items and drops the case.
    Do("tap 112 672", "click itemBox1", "tap 255 750", "wait 1.6");
    Shows("  baseLayer: CloseUp/CHIMNEY_L_CASE", "items: Blank Blank Blank Blank Blank Blank Blank");
    Heard("sound: drop");
    Do("tap 255 475");
    Shows("  baseLayer: Item/CASE");
  }

  [Fact]
  public void LowerWallPiecesGiveThePieceThatGoesInTheFuseBoxAndBack(){
    Continue("ROOMLIGHT", true, "DIRECTION", "FirstW", "LIDOPEN", true, "REDSWITCH", true,
             "Driver", 1, "Paper", 1, "Screw1", 1, "Screw4", 1, "HuseSmall", 2, "Screw2", 2, "Screw3", 2);
    // The wall pieces are tapped in this order; the wait of 0.6 s is 36 frames, and the piece
    // behind them is then shown.
    Do("tap 375 580", "tap 195 720", "tap 305 720", "tap 305 560", "tap 195 560", "tap 305 560", "tap 305 720", "tap 195 720", "wait 0.6");
    Shows("  baseLayer: Item/Mond", "items: Driver Mond Paper Screw1 Screw4 Blank Blank");
    Do("click return", "click return", "click goRight", "click goRight", "tap 140 663", "click itemBox2", "tap 180 600", "click itemBox2", "tap 180 600");
    // Placing Mond and then Paper in the fuse box empties every box except the one holding the
    // Driver.
    Shows("  baseLayer: CloseUp/HUSEBOX_L_MOND_PAPER", "items: Driver Blank Blank Blank Blank Blank Blank");
    Do("click return");
    Shows("  overLay7: Room/1E_L_MOND_PAPER");
    Do("tap 140 663", "tap 180 600", "click itemBox1", "tap 190 770", "tap 316 545");
    // Taking the pieces back and unscrewing again restores the earlier items.
    Shows("  baseLayer: CloseUp/HUSEBOX_L", "items: Driver Mond Paper Screw1 Screw4 Blank Blank");
  }

  [Fact]
  public void BigFuseStartsChapterTwoAndTheLadderGoesUpAndDown(){
    Continue("ROOMLIGHT", true, "DIRECTION", "FirstE", "LIDOPEN", true, "REDSWITCH", true, "HuseBig", 1,
             "Driver", 1, "Screw1", 1, "Screw4", 1, "HuseSmall", 2, "Screw2", 2, "Screw3", 2);
    Do("tap 140 663", "click itemBox2", "tap 227 650");
    Shows("  baseLayer: CloseUp/HUSEBOX_L_HUSEBIG", "items: Driver Blank Blank Blank Blank Blank Blank");
    // The big fuse moves progress to chapter 2, stores LIDOPEN as the string "False" and sets
    // Screw1 to 0.
    Assert.Equal(2, PlayerPrefs.GetInt("CHAPTERNUM"));
    Assert.Equal("False", PlayerPrefs.GetString("LIDOPEN"));
    Assert.Equal(0, PlayerPrefs.GetInt("Screw1"));
    Do("click return");
    Shows("  baseLayer: Room/1E_L_TWO");
    Do("click goRight");
    Shows("  baseLayer: Room/1S_L123");
    Do("click goRight", "tap 185 597", "tap 260 655", "wait 3.5");
    Shows("  baseLayer: Room/1W_L_OPEN");
    Do("tap 275 500", "wait 0.6");
    Heard("sound: ladder");
    Do("wait 1.15");
    Shows("  baseLayer: Room/2W_L_MOND");
    // During the climb the black mask is partway through its fade.
    Assert.Contains("  fadingMask: ETC/BLACKMASK alpha 0.", screen);
    Do("wait 0.3", "tap 250 750", "wait 2.1");
    // Tapping at the bottom of the upper view goes back down to the lower floor's west wall.
    Shows("  baseLayer: Room/1W_L_OPEN", "buttons: goRight goLeft information");
  }

  [Fact]
  public void UpperFloorPuzzlesOpenTheDoor(){
    Continue("CHAPTERNUM", 2, "ROOMLIGHT", true, "LADDEROPEN", true, "LEVERGADGET", true, "DIRECTION", "SecondW", "Driver", 1);
    Do("tap 176 706", "tap 277 682");
    Shows("  overLay8: CloseUp/R_LADDERLEVER_L_ON");
    // The pieces are tapped in an order different from the one on the lower floor.
    Do("click return", "tap 375 720", "tap 305 560", "tap 305 720", "tap 195 720", "tap 195 560", "tap 195 720", "tap 305 720", "tap 305 560", "wait 0.6");
    Shows("  baseLayer: Item/MOND");
    Do("tap 250 600", "tap 250 600", "click return", "click return", "click goLeft");
    Shows("  baseLayer: Room/2S_L");
    Do("click goLeft", "tap 252 557", "tap 335 730");
    Shows("  overLay8: CloseUp/R_DOOR_L_LOCKED");
    Heard("sound: doorLock");
    Do("click return", "tap 342 710", "tap 272 595");
    Shows("  overLay8: CloseUp/R_FOUNTAIN_L_ON");
    Do("click return", "tap 130 630", "click itemBox2", "tap 190 770", "tap 316 770", "tap 190 545", "tap 316 545");
    // The Allen key, selected in the second box, undoes the four screws of the upper fuse box.
    Shows("  baseLayer: CloseUp/R_HUSEBOX_L", "  overLay1: CloseUp/R_HUSEBIG_SCREW1", "items: Allen Blank Blank Blank Blank Blank Blank");
    Do("click itemBox1", "tap 282 700", "tap 282 600");
    Shows("  baseLayer: CloseUp/R_HUSEBOX_D");
    Heard("sound: short");
    Do("click return");
    // Taking the fuse darkens the room, and a digit appears on overLay9.
    Shows("  baseLayer: Room/2E_D", "  overLay9: Room/2E_D_NUM9");
    Do("tap 252 687", "tap 380 500", "tap 120 500", "tap 380 620", "tap 380 740");
    // Each tap on the number pad changes the digit shown on that overlay.
    Shows("  overLay2: CloseUp/R_NUMBER_D_NUM2", "  overLay9: CloseUp/R_NUMBER_D_NUM9");
    Do("tap 120 740", "wait 2.1");
    Heard("sound: unlock");
    // The last digit unlocks the door after 2.1 s, which is 126 frames.
    Shows("  baseLayer: Room/2E_D_OPEN");
  }

  [Fact]
  public void EscapePlaysTheEndingAndSavesTheEnd(){
    Continue("CHAPTERNUM", 2, "DIRECTION", "SecondE", "ROOMLIGHT2", false, "ESCAPEDOOR", true);
    Do("tap 252 557", "wait 1.5");
    // After exactly 90 frames the white fade prints as 0.50.
    Shows("  fadingMask: ETC/WHITE alpha 0.50");
    Assert.Equal(0, PlayerPrefs.GetInt("CHAPTERNUM"));
    // The ending resets CHAPTERNUM to 0 and stores ENDFLAG as the string "True".
    Assert.Equal("True", PlayerPrefs.GetString("ENDFLAG"));
    Do("wait 3");
    Heard("sound: closeDoor");
    Shows("buttons:");
    Do("wait 8");
    // EndScene was built at y -853 and has moved up to y -20; the ad is shown after the ending.
    Shows("  fadingMask: ETC/WHITE", "  thankYou: ETC/THANKYOU", "  EndScene: ETC/ENDSCENE y -20", "buttons: information");
    Heard("ad: shown and closed");
    Do("click information", "tap 387 635", "tap 252 557", "wait 5");
    Shows("buttons: information");
    // Tapping the door after the ending does not play the closing-door sound again.
    Assert.DoesNotContain("sound: closeDoor", heard);
  }

  [Fact]
  public void HelpWindowShowsPagesLanguageAndTitle(){
    NewGame();
    // The help window hides every button and shows the ad.
    Do("click information");
    Shows("  informationWindow: Alert/LIST", "buttons:");
    Heard("ad: shown and closed");
    Do("tap 250 427");
    Shows("  informationWindow: Alert/HOWTO1");
    Do("tap 250 400", "tap 250 400");
    Shows("  informationWindow: Alert/HOWTO3");
    // The last tap of these three switches the language, so the list comes back in its _J form.
    Do("tap 250 400", "tap 250 317", "tap 250 490");
    Shows("  informationWindow: Alert/LIST_J");
    Do("tap 387 635");
    Shows("buttons: goRight goLeft information");
    // Closing the window destroys the shown ad and loads a new one.
    Heard("ad: destroyed");
    Heard("ad: loaded");
    Do("tap 385 660");
    // Sprites now have the _J form, even in room close-ups.
    Shows("  overLay1: CloseUp/DARKROOM_J");
    Do("click information", "tap 250 537");
    // From the help list the game returns to the title, in Japanese.
    Shows("buttons: leftButton=Alert/NewGame_J rightButton=Alert/Continue_J");
  }

  [Fact]
  public void QuittingSavesAndTheNextStartContinuesInTheRoomView(){
    // A real file, so that PlayerPrefs.Save on quit and PlayerPrefs.Load on the next start go
    // through disk.
    string path = Path.GetTempFileName();
    try{
      screen = Host.Start(path);
      // Quit calls OnApplicationQuit on every script and then writes each key as a tab-separated
      // line.
      Do("click rightButton", "click leftButton", "wait 2.1", "click goLeft", "tap 275 500", "tap 245 510", "quit");
      screen = Host.Start(path);
      Shows("buttons: leftButton=Alert/NewGame rightButton=Alert/Continue");
      Do("click rightButton", "wait 2.1");
      // Continue returns to the saved wall in the room view, with the saved WoodBox in the first
      // box.
      Shows("  baseLayer: Room/1W_D", "buttons: goRight goLeft information", "items: WoodBox Blank Blank Blank Blank Blank Blank");
    }finally{
      // The file is deleted even when an assertion fails.
      File.Delete(path);
    }
  }
}
