/*
 * Plain holder of a start and end point; the constructor sets only x and y, leaving z at 0.
 */
using UnityEngine;

public class TouchPoint {

	public Vector3 startPoint;
	public Vector3 endPoint;

	public TouchPoint (float startX, float startY, float endX, float endY) {
		startPoint.x = startX;
		startPoint.y = startY;
		endPoint.x = endX;
		endPoint.y = endY;
	}

}
