// Stand-in for Unity's GameObject and components: an object with a name, an active flag, a
// transform and its components, kept in the loaded scene.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
  public class GameObject {
    public string name;
    public Transform transform;
    bool active = true;
    internal readonly List<Component> components = new List<Component>();

    public GameObject(string name){
      this.name = name;
      transform = AddComponent<Transform>();
      Engine.objects.Add(this);
    }

    public bool activeSelf { get { return active; } }

    public void SetActive(bool value){
      active = value;
    }

    public T AddComponent<T>() where T : Component, new(){
      T component = new T();
      component.gameObject = this;
      components.Add(component);
      return component;
    }

    public T GetComponent<T>(){
      return components.OfType<T>().FirstOrDefault();
    }

    /// <summary>
    /// The first active object of the loaded scene with that name, or null.
    /// </summary>
    public static GameObject Find(string name){
      return Engine.objects.FirstOrDefault(o => o.active && o.name == name);
    }
  }

  public class Component {
    public GameObject gameObject;

    public T GetComponent<T>(){
      return gameObject.GetComponent<T>();
    }

    public T[] GetComponents<T>(){
      return gameObject.components.OfType<T>().ToArray();
    }
  }

  public class Transform : Component {
    public Vector3 position;
  }

  public class MonoBehaviour : Component {
    internal bool started;

    /// <summary>
    /// Runs the coroutine at once up to its first yield; the engine goes on with it from there.
    /// </summary>
    public void StartCoroutine(IEnumerator routine){
      Engine.StartRoutine(routine);
    }
  }
}
