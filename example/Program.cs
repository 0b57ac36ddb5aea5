using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part: starts the Title scene on a 500 x 853 screen, turns each command into
/// frames, taps and clicks, and prints what the screen shows after it.
/// </summary>
public static class Host {
  // A click on a button is also a touch, released here, below the play area.
  static readonly Vector3 buttonTouch = new Vector3(250, 100, 0);

  public static string Start(string prefsPath){
    Screen.width = 500;
    Screen.height = 853;
    PlayerPrefs.path = prefsPath;
    Scenes.Register();
    Engine.Start("Title");
    return Show();
  }

  /// <summary>
  /// tap X Y, click NAME, wait SECONDS or quit; taps are in screen pixels, y from the bottom.
  /// </summary>
  public static string Run(string command){
    string[] word = command.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
    if(word.Length == 3 && word[0] == "tap"){
      Engine.Frame(new Vector3(Number(word[1]), Number(word[2]), 0));
    }else if(word.Length == 2 && word[0] == "click"){
      GameObject button = Engine.Objects.FirstOrDefault(o => o.name == word[1] && o.activeSelf && o.GetComponent<Button>() != null);
      if(button == null){
        return "no button " + word[1] + " is shown\n";
      }
      Engine.Frame(buttonTouch, button.GetComponent<Button>().onClick);
    }else if(word.Length == 2 && word[0] == "wait"){
      for(int frames = (int)Math.Round(Number(word[1]) / Time.deltaTime); frames > 0; frames--){
        Engine.Frame();
      }
    }else if(word.Length == 1 && word[0] == "quit"){
      Engine.Quit();
      return "saved\n";
    }else{
      return "commands: tap X Y, click NAME, wait SECONDS, quit\n";
    }
    return Show();
  }

  /// <summary>
  /// Each active sprite (with its alpha under 1, and its height where it is moved), the active
  /// buttons, the item boxes with the selected one starred, then the sounds and ads since last time.
  /// </summary>
  public static string Show(){
    StringBuilder s = new StringBuilder();
    foreach(GameObject o in Engine.Objects.Where(o => o.activeSelf)){
      SpriteRenderer r = o.GetComponent<SpriteRenderer>();
      if(r != null && r.sprite != null && r.material.color.a > 0){
        s.Append("  " + o.name + ": " + r.sprite.name);
        if(r.material.color.a < 1){
          s.Append(" alpha " + r.material.color.a.ToString("0.00", CultureInfo.InvariantCulture));
        }
        if(o.transform.position.y != 0){
          s.Append(" y " + o.transform.position.y.ToString(CultureInfo.InvariantCulture));
        }
        s.AppendLine();
      }
    }
    var buttons = Engine.Objects.Where(o => o.activeSelf && o.GetComponent<Button>() != null && o.GetComponent<ItemBox>() == null);
    s.AppendLine("buttons:" + string.Concat(buttons.Select(o => " " + o.name + (o.GetComponent<Image>().sprite != null ? "=" + o.GetComponent<Image>().sprite.name : ""))));
    var boxes = Engine.Objects.Where(o => o.activeSelf).Select(o => o.GetComponent<ItemBox>()).Where(b => b != null).ToList();
    if(boxes.Count > 0){
      s.AppendLine("items:" + string.Concat(boxes.Select(b => " " + b.itemName + (b.isSelected ? "*" : ""))));
    }
    foreach(string e in Engine.events){
      s.AppendLine(e);
    }
    Engine.events.Clear();
    return s.ToString();
  }

  static float Number(string word){
    return float.Parse(word, CultureInfo.InvariantCulture);
  }
}

public static class Program {
  /// <summary>
  /// The first argument is the PlayerPrefs file, playerprefs.txt in the current folder by default.
  /// Commands come one a line from standard input; quit or the end of input saves and stops.
  /// </summary>
  public static void Main(string[] args){
    Console.Write(Host.Start(args.Length > 0 ? args[0] : "playerprefs.txt"));
    string line;
    while((line = Console.ReadLine()) != null && line.Trim() != "quit"){
      Console.Write("> " + line + "\n" + Host.Run(line));
    }
    Console.Write(Host.Run("quit"));
  }
}
