// Stand-in for Unity's SceneManager: the named scene replaces the loaded one at the end of the
// current frame (see Engine.Frame).
namespace UnityEngine.SceneManagement {
  public static class SceneManager {
    public static void LoadScene(string sceneName){
      Engine.nextScene = sceneName;
    }
  }
}
