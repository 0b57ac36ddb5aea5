// Stand-in for the Unity engine's value types, rendering, sound, resources, time, input, screen
// and log, with only the members the scripts call. Nothing is drawn or played: the host prints the
// sprites that are shown, and each sound played is noted in Engine.events.
using System;

namespace UnityEngine {
  public struct Vector3 {
    public float x;
    public float y;
    public float z;

    public Vector3(float x, float y, float z){
      this.x = x;
      this.y = y;
      this.z = z;
    }
  }

  public struct Color {
    public float r;
    public float g;
    public float b;
    public float a;

    public Color(float r, float g, float b, float a){
      this.r = r;
      this.g = g;
      this.b = b;
      this.a = a;
    }
  }

  /// <summary>
  /// The art is not here: a sprite is a blank placeholder that only has its resource path as name.
  /// </summary>
  public class Sprite {
    public string name;
  }

  public class Material {
    public Color color = new Color(1, 1, 1, 1);
  }

  public class SpriteRenderer : Component {
    public Sprite sprite;
    public Material material = new Material();
  }

  public class AudioSource : Component {
    // The name of the sound this source plays.
    public string clip;

    public void Play(){
      Engine.events.Add("sound: " + clip);
    }
  }

  public static class Resources {
    public static T Load<T>(string path) where T : class {
      return new Sprite { name = path } as T;
    }

    public static void UnloadUnusedAssets(){
    }
  }

  public class WaitForSeconds {
    public readonly float seconds;

    public WaitForSeconds(float seconds){
      this.seconds = seconds;
    }
  }

  public static class Time {
    // Every frame is one sixtieth of a second of game time.
    public static float deltaTime { get { return 1.0f / 60; } }
  }

  public static class Input {
    internal static bool released;

    public static Vector3 mousePosition { get; internal set; }

    /// <summary>
    /// True only in the frame of a tap, for the primary button (0).
    /// </summary>
    public static bool GetMouseButtonUp(int button){
      return button == 0 && released;
    }
  }

  public static class Screen {
    public static int width { get; set; }
    public static int height { get; set; }
  }

  public static class Debug {
    public static void Log(object message){
      Console.Error.WriteLine(message);
    }
  }
}
