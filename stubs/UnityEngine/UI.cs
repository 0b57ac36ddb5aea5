// Stand-in for Unity's UI Image and Button. A button's onClick is what the scene wires it to; the
// host calls it when the player clicks the button.
using System;

namespace UnityEngine.UI {
  public class Image : Component {
    public Sprite sprite;
  }

  public class Button : Component {
    public Action onClick;
  }
}
