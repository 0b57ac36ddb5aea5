/*
 * Inspector-set data component holding an item's name, status number and small sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class Item : MonoBehaviour {
     public string itemName;
     public int itemStatus;
     public Sprite itemImageSmall;
}
