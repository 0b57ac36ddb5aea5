/*
 * Builds the Title and Main scenes from plain objects: the controller, its sounds, layers and
 * buttons, with each button's onClick tied to a controller handler. Register must run before the
 * engine starts, because Engine.Load finds a builder by name and then calls Awake and Start on the
 * scripts it made, so every field set here is in place before the controllers run. Show prints
 * objects in creation order, so the order here fixes the order of its sprite and button lines.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the objects of the scenes "Title" and "Main" as the Unity scenes hold them: the
/// controllers with their sounds and the values the scenes set, their layers and buttons, each
/// button wired to its handler.
/// </summary>
public static class Scenes {
  // SetSound takes the sounds in this order.
  static readonly string[] sounds = {
    "calc1", "calc2", "calc3", "click", "click2", "closeDoor", "doorLock", "gadget", "get", "drop",
    "ladder", "paper", "search", "short", "space", "unlock", "water", "future", "shelfOpen"
  };
  // The items in LoadData's order, which is also the order the item boxes show them in.
  static readonly string[] items = {
    "Allen", "Bottle_Nocap", "Bottle_Nocap_W5", "Bottle_Nocap_W20", "Bottle_Nocap_W35",
    "Bottle_Nocap_W50", "Bottle", "BottleCap", "BottleCap_W5", "BottleCap_W10", "BottleCap_W15",
    "Bulb", "Case", "Driver", "HuseBig", "HuseSmall", "Mond", "Paper", "Screw1", "Screw2", "Screw3",
    "Screw4", "WoodBox", "RMond"
  };

  /// <summary>
  /// Any other name makes the dictionary lookup in Engine.Load throw KeyNotFoundException, and
  /// adding a name again replaces its builder.
  /// </summary>
  public static void Register(){
    Engine.AddScene("Title", TitleScene);
    Engine.AddScene("Main", MainScene);
  }

  static void TitleScene(){
    TitleController title = new GameObject("Title").AddComponent<TitleController>();
    // The title has a single AudioSource, and a Play call on it is reported as "sound: search".
    title.gameObject.AddComponent<AudioSource>().clip = "search";
    title.leftButton = NewButton("leftButton", title.OnLeftButtonClicked);
    title.rightButton = NewButton("rightButton", title.OnRightButtonClicked);
    title.alert = NewLayer("alert");
  }

  static void MainScene(){
    GameController game = new GameObject("Game").AddComponent<GameController>();
    // Each sound gets its own AudioSource on Game, and components keep the order they were added
    // in, so GetComponents<AudioSource> returns them in the order of the sounds array.
    foreach(string sound in sounds){
      game.gameObject.AddComponent<AudioSource>().clip = sound;
    }
    game.directionName = "FirstN";
    game.roomLight2 = true;
    game.screw5 = game.screw6 = true;

    SceneLayers layers = new GameObject("currentScene").AddComponent<SceneLayers>();
    // A layer has a SpriteRenderer but no sprite, so Show skips it until a sprite is set;
    // baseLayer is made first, so it prints before overLay1 to overLay9.
    layers.baseLayer = NewLayer("baseLayer");
    layers.overLay1 = NewLayer("overLay1");
    layers.overLay2 = NewLayer("overLay2");
    layers.overLay3 = NewLayer("overLay3");
    layers.overLay4 = NewLayer("overLay4");
    layers.overLay5 = NewLayer("overLay5");
    layers.overLay6 = NewLayer("overLay6");
    layers.overLay7 = NewLayer("overLay7");
    layers.overLay8 = NewLayer("overLay8");
    layers.overLay9 = NewLayer("overLay9");
    game.currentScene = layers;
    game.fadingMask = NewLayer("fadingMask");
    game.thankYou = NewLayer("thankYou");
    game.thankYou.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("ETC/THANKYOU");
    game.informationWindow = NewLayer("informationWindow");
    GameObject endScene = new GameObject("EndScene");
    endScene.AddComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("ETC/ENDSCENE");
    // This y is nonzero, so Show adds it to the line; the ending test expects the object at y -20.
    endScene.transform.position = new Vector3(0, -853, 0);

    // Show lists buttons in this order, for example "goRight goLeft information" while return is
    // inactive.
    game.goRightButton = NewButton("goRight", game.OnGoRightButtonClicked);
    game.goLeftButton = NewButton("goLeft", game.OnGoLeftButtonClicked);
    game.returnButton = NewButton("return", game.OnReturnButtonClicked);
    game.informationButton = NewButton("information", game.OnInformationButtonVlicked);
    game.itemBox1 = NewItemBox("itemBox1", game.OnItemBox1Clicked);
    game.itemBox2 = NewItemBox("itemBox2", game.OnItemBox2Clicked);
    game.itemBox3 = NewItemBox("itemBox3", game.OnItemBox3Clicked);
    game.itemBox4 = NewItemBox("itemBox4", game.OnItemBox4Clicked);
    game.itemBox5 = NewItemBox("itemBox5", game.OnItemBox5Clicked);
    game.itemBox6 = NewItemBox("itemBox6", game.OnItemBox6Clicked);
    game.itemBox7 = NewItemBox("itemBox7", game.OnItemBox7Clicked);
    game.itemBoxImage1 = new GameObject("itemBoxImage1").AddComponent<Image>();
    game.itemBoxImage2 = new GameObject("itemBoxImage2").AddComponent<Image>();
    game.itemBoxImage3 = new GameObject("itemBoxImage3").AddComponent<Image>();
    game.itemBoxImage4 = new GameObject("itemBoxImage4").AddComponent<Image>();
    game.itemBoxImage5 = new GameObject("itemBoxImage5").AddComponent<Image>();
    game.itemBoxImage6 = new GameObject("itemBoxImage6").AddComponent<Image>();
    game.itemBoxImage7 = new GameObject("itemBoxImage7").AddComponent<Image>();

    // Array.ConvertAll keeps indexes, so item[i] is the object for items[i]; Blank and the two
    // arrows are built the same way but are kept out of the array.
    game.item = Array.ConvertAll(items, NewItem);
    game.blankItem = NewItem("Blank");
    game.leftArrow = NewItem("LeftArrow");
    game.rightArrow = NewItem("RightArrow");
    // All twelve slots start as null.
    game.ownItem = new Item[12];
  }

  static Scene NewLayer(string name){
    GameObject layer = new GameObject(name);
    layer.AddComponent<SpriteRenderer>();
    return layer.AddComponent<Scene>();
  }

  /// <summary>
  /// The Image has no sprite, so Show prints only the name until a sprite is set; the handler is
  /// what a click command calls.
  /// </summary>
  static Button NewButton(string name, Action handler){
    GameObject button = new GameObject(name);
    button.AddComponent<Image>();
    Button b = button.AddComponent<Button>();
    b.onClick = handler;
    return b;
  }

  static ItemBox NewItemBox(string name, Action handler){
    // An item box is a full button, so "click itemBox1" reaches its handler, but Show leaves it
    // out of the buttons line and lists it under items.
    ItemBox box = NewButton(name, handler).gameObject.AddComponent<ItemBox>();
    box.normalBox = Resources.Load<Sprite>("ETC/ITEMBOX");
    box.selectedBox = Resources.Load<Sprite>("ETC/ITEMBOX_SELECTED");
    return box;
  }

  static Item NewItem(string name){
    Item item = new GameObject(name).AddComponent<Item>();
    item.itemName = name;
    // Resources.Load names each sprite after its path, so "ItemSmall/Driver" is both the path and
    // the sprite name.
    item.itemImageSmall = Resources.Load<Sprite>("ItemSmall/" + name);
    return item;
  }
}
