using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in is one program's state, so the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays through the example's host as a player does: its commands in, its printout out.
/// </summary>
public abstract class Play {
  // The printout after the last command, and the sounds and ads of the last Do.
  protected string screen;
  protected string heard;

  protected void Do(params string[] commands){
    heard = "";
    foreach(string command in commands){
      screen = Host.Run(command);
      heard += string.Concat(screen.Split('\n').Where(l => l.StartsWith("sound: ") || l.StartsWith("ad: ")).Select(l => l + "\n"));
    }
  }

  protected void Shows(params string[] lines){
    foreach(string line in lines){
      Assert.Contains(line, screen.Split('\n'));
    }
  }

  protected void Heard(string line){
    Assert.Contains(line, heard.Split('\n'));
  }

  /// <summary>
  /// First start: English, New Game, and the welcome fade waited out.
  /// </summary>
  protected void NewGame(){
    screen = Host.Start(null);
    Do("click rightButton", "click leftButton", "wait 2.1");
  }

  /// <summary>
  /// The title screen over a saved game: what a new game saves (chapter 1, facing north, the upper
  /// room lit with its two screws in) but for the keys given as name, value pairs.
  /// </summary>
  protected void Saved(params object[] keys){
    Host.Start(null);
    object[] all = new object[] { "CHAPTERNUM", 1, "DIRECTION", "FirstN", "ROOMLIGHT2", true, "SCREW5", true, "SCREW6", true }.Concat(keys).ToArray();
    for(int i = 0; i < all.Length; i += 2){
      if(all[i + 1] is int){
        PlayerPrefs.SetInt((string)all[i], (int)all[i + 1]);
      }else{
        PlayerPrefs.SetString((string)all[i], all[i + 1].ToString());
      }
    }
    SceneManager.LoadScene("Title");
    Do("wait 0.02");
  }

  /// <summary>
  /// That saved game continued from the title, the welcome fade waited out.
  /// </summary>
  protected void Continue(params object[] keys){
    Saved(keys);
    Do("click rightButton", "wait 2.1");
  }
}
