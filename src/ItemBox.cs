using UnityEngine;
using UnityEngine.UI;

public class ItemBox : MonoBehaviour {
     public bool isSelected;
     public string itemName;

     private Image ItemBoxImage;
     public Sprite normalBox;
     public Sprite selectedBox;

	// Use this for initialization
	void Start () {
        ItemBoxImage = GetComponent<Image>();
	}
	
	// Update is called once per frame
	void Update () {
		// The sprite is reassigned every frame, so flipping isSelected shows on the next frame.
		if(isSelected){
            ItemBoxImage.sprite = selectedBox;
        }else{
            ItemBoxImage.sprite = normalBox;
        }
	}
}
