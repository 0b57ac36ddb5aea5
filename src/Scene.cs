/*
 * Inspector-set data component pairing a scene name with its sprite.
 */
using UnityEngine;

public class Scene : MonoBehaviour {
     public string sceneName;
     public Sprite sceneImage;
}
