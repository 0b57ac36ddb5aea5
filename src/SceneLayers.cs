/*
 * Inspector-set component grouping a named stack of Scene references: one base layer and nine
 * overlay slots.
 */
using UnityEngine;

public class SceneLayers : MonoBehaviour {
     public string layersName;
     public Scene baseLayer;
     public Scene overLay1;
     public Scene overLay2;
     public Scene overLay3;
     public Scene overLay4;
     public Scene overLay5;
     public Scene overLay6;
     public Scene overLay7;
     public Scene overLay8;
     public Scene overLay9;
}
