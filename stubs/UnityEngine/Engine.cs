// Stand-in for the Unity engine's player loop, which the real engine runs itself: it keeps the
// loaded scene's objects, calls Awake, Start, Update and OnApplicationQuit on their scripts, steps
// coroutines on game time and switches scenes at the end of a frame. The host (example/) registers
// how each scene is built and feeds the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
  public static class Engine {
    static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
    internal static readonly List<GameObject> objects = new List<GameObject>();
    static readonly List<Routine> routines = new List<Routine>();
    // What was heard (sounds) and seen of the ads since the host last emptied it.
    public static readonly List<string> events = new List<string>();
    internal static string nextScene;
    static double now;
    static int frame;

    public static IReadOnlyList<GameObject> Objects { get { return objects; } }

    public static void AddScene(string name, Action build){
      scenes[name] = build;
    }

    /// <summary>
    /// Starts the program: PlayerPrefs are read from their file, then the first scene is loaded.
    /// </summary>
    public static void Start(string scene){
      PlayerPrefs.Load();
      events.Clear();
      nextScene = null;
      Load(scene);
    }

    /// <summary>
    /// One frame: Start for scripts not yet started, the click's handler if any, Update for every
    /// active object, then the coroutines whose wait is over; a requested scene is loaded last.
    /// </summary>
    public static void Frame(Vector3? tap = null, Action click = null){
      frame++;
      now += Time.deltaTime;
      Input.released = tap.HasValue;
      if(tap.HasValue){
        Input.mousePosition = tap.Value;
      }
      StartScripts();
      if(click != null){
        click();
      }
      foreach(MonoBehaviour b in Behaviours()){
        if(b.gameObject.activeSelf){
          Call(b, "Update");
        }
      }
      foreach(Routine r in routines.ToArray()){
        if(r.frame < frame && now >= r.resume - 1e-6){
          r.Step();
        }
      }
      Input.released = false;
      if(nextScene != null){
        string scene = nextScene;
        nextScene = null;
        Load(scene);
      }
    }

    /// <summary>
    /// Quits the program: OnApplicationQuit on every script, then PlayerPrefs are written back.
    /// </summary>
    public static void Quit(){
      foreach(MonoBehaviour b in Behaviours()){
        Call(b, "OnApplicationQuit");
      }
      PlayerPrefs.Save();
    }

    internal static void StartRoutine(IEnumerator routine){
      new Routine { routine = routine }.Step();
    }

    static void Load(string scene){
      objects.Clear();
      routines.Clear();
      scenes[scene]();
      foreach(MonoBehaviour b in Behaviours()){
        Call(b, "Awake");
      }
      StartScripts();
    }

    // Start runs once for each script, before its first Update: at once for a loaded scene, so
    // that its first picture is drawn, and in the first frame an object is active for later ones.
    static void StartScripts(){
      foreach(MonoBehaviour b in Behaviours()){
        if(!b.started){
          b.started = true;
          Call(b, "Start");
        }
      }
    }

    static List<MonoBehaviour> Behaviours(){
      return objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
    }

    static void Call(MonoBehaviour b, string method){
      MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
      if(m != null){
        m.Invoke(b, null);
      }
    }

    class Routine {
      public IEnumerator routine;
      public double resume;
      public int frame;

      // Runs up to the next yield; a WaitForSeconds sets when it goes on, anything else waits a frame.
      public void Step(){
        frame = Engine.frame;
        if(!routine.MoveNext()){
          routines.Remove(this);
          return;
        }
        WaitForSeconds wait = routine.Current as WaitForSeconds;
        resume = now + (wait != null ? wait.seconds : 0);
        if(!routines.Contains(this)){
          routines.Add(this);
        }
      }
    }
  }
}
