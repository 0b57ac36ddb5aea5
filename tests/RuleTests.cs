/*
 * Each test continues a saved game built from its own keys, drives the host with taps, clicks and
 * waits, and checks the printout's layers and item bar or the sounds heard during the last Do.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The rules that the puzzles and the inventory rest on.
/// </summary>
public class RuleTests : Play {
  [Fact]
  public void TapsScaleToTheScreenAndEdgesMiss(){
    // At 1000 by 1706, a tap at x 166 still shows the room while one at x 168 opens the lid
    // close-up, so the box's scaled edge lies between the two.
    Continue("DIRECTION", "FirstE");
    Screen.width = 1000;
    Screen.height = 1706;
    Do("tap 166 1326");
    Shows("  baseLayer: Room/1E_D");
    Do("tap 168 1326");
    Shows("  baseLayer: CloseUp/HUSEBOX_D_LID");
  }

  [Fact]
  public void SevenItemsFitOnePageAndAnEighthMakesTwo(){
    Continue("Allen", 1, "Bottle", 1, "Bulb", 1, "Case", 1, "Driver", 1, "HuseBig", 1, "Mond", 1);
    Shows("items: Allen Bottle Bulb Case Driver HuseBig Mond");
    // The tapped-in item makes eight, so the bar shows six items and a RightArrow in its seventh
    // box.
    Do("tap 385 660", "tap 300 500");
    Shows("items: Allen Bottle Bulb Case Driver HuseBig RightArrow");
    Do("click itemBox7");
    Shows("items: LeftArrow HuseSmall Mond Blank Blank Blank Blank");
    Do("click itemBox3");
    // The star marks Mond as selected on the second page.
    Shows("items: LeftArrow HuseSmall Mond* Blank Blank Blank Blank");
    Do("click itemBox1");
    Shows("items: Allen Bottle Bulb Case Driver HuseBig RightArrow");
  }

  [Fact]
  public void PouringFillsWhatItCanAndKeepsTheRest(){
    Continue("Bottle_Nocap_W35", 1, "BottleCap_W15", 1, "BOTTLEWATER", 40, "CAPWATER", 15);
    // Names and prefs agree at the start: 35 and 15 shown, 40 and 15 saved. Pouring 15 into a
    // bottle with 40 fills it to 50 and leaves the cap 5.
    Do("click itemBox1", "click itemBox1", "click itemBox2", "tap 250 600");
    Shows("  baseLayer: Item/BOTTLE_NOCAP_W50", "items: Bottle_Nocap_W50 BottleCap_W5 Blank Blank Blank Blank Blank");
    Heard("sound: water");
    Do("click itemBox2", "click itemBox2", "click itemBox1", "tap 250 600");
    Shows("  baseLayer: Item/BOTTLECAP_W15", "items: Bottle_Nocap_W35 BottleCap_W15 Blank Blank Blank Blank Blank");
    // The saved bottle amount still reads 40 after both pours.
    Assert.Equal(40, PlayerPrefs.GetInt("BOTTLEWATER"));
  }

  [Fact]
  public void ChimneyPoursAwayAnyOtherAmountWithTheErrorSound(){
    Continue("ROOMLIGHT", true, "DIRECTION", "FirstW", "Bottle_Nocap_W35", 1, "BottleCap_W15", 1, "BOTTLEWATER", 40, "CAPWATER", 15);
    // Neither amount is the one the chimney takes, so each pour plays calc3 and empties that
    // container.
    Do("tap 112 672", "click itemBox1", "tap 255 750", "wait 1");
    Heard("sound: calc3");
    Do("click itemBox2", "tap 255 750", "wait 1");
    Heard("sound: calc3");
    Shows("  baseLayer: CloseUp/CHIMNEY_L", "items: Bottle_Nocap BottleCap Blank Blank Blank Blank Blank");
  }

  [Fact]
  public void WrongTapsResetTheSequences(){
    Continue("ROOMLIGHT", true);
    // The fourth tap breaks the sequence, so the error sound plays; the next run starts from
    // scratch and succeeds.
    Do("tap 121 573", "tap 182 623", "tap 251 768", "tap 251 553", "tap 320 768", "tap 320 553");
    Heard("sound: calc3");
    Do("tap 182 553", "tap 182 623", "tap 251 768", "tap 320 768", "tap 320 553");
    Heard("sound: calc2");
    // Continue restarts from a fresh save, so each sequence below begins with no earlier taps
    // counted.
    Continue("ROOMLIGHT", true, "DIRECTION", "FirstW");
    Do("tap 375 580", "tap 195 720", "tap 305 720", "tap 195 720", "tap 305 720", "tap 305 560", "tap 195 560", "tap 305 560", "tap 305 720", "tap 195 720", "wait 0.6");
    Shows("  baseLayer: Item/Mond");
    Continue("CHAPTERNUM", 2, "DIRECTION", "SecondW");
    Do("tap 375 720", "tap 305 560", "tap 305 720", "tap 305 720", "tap 305 720", "tap 195 720", "tap 195 560", "tap 195 720", "tap 305 720", "tap 305 560", "wait 0.6");
    Shows("  baseLayer: CloseUp/R_MONDWALL_L_MOND");
    Do("tap 305 720", "tap 195 720", "tap 195 560", "tap 195 720", "tap 305 720", "tap 305 560", "wait 0.6");
    Shows("  baseLayer: Item/MOND");
  }

  [Fact]
  public void PhotoDialsWrapAfterFourteen(){
    Continue("ROOMLIGHT", true, "DIRECTION", "FirstS", "PHOTO2NUM1", 14, "PHOTO2NUM3", 14);
    // Each dial starts at 14, so one tap on each wraps it to 0.
    Do("tap 250 660", "tap 255 480", "tap 156 646", "tap 348 646");
    Shows("  overLay1: CloseUp/ALPHABET1_0", "  overLay3: CloseUp/ALPHABET3_0");
  }

  [Fact]
  public void LeavingAnItemViewClosesWhatWasOpened(){
    Continue("WoodBox", 1);
    // Returning from the opened box and viewing it again shows it closed.
    Do("click itemBox1", "click itemBox1", "tap 250 600", "click return", "click itemBox1", "click itemBox1");
    Shows("  baseLayer: Item/WOODBOX");
  }
}
