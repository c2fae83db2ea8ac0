// Stand-in for EZ GUI's Rect3D: a rectangle in 3D space given by three of its corners (top left, top
// right, bottom left), as the game builds clipping areas.
using UnityEngine;

public struct Rect3D
{
	Vector3 topLeft, topRight, bottomLeft;

	public Rect3D(Vector3 tl, Vector3 tr, Vector3 bl)
	{
		topLeft = tl;
		topRight = tr;
		bottomLeft = bl;
	}
}
