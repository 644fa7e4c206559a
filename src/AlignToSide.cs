/*
 * Pins the object to the left or right edge of the screen by setting its local x from the screen's
 * aspect ratio every frame, in edit mode too; offset moves it inward from either edge.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
[ExecuteInEditMode()]
public class AlignToSide : MonoBehaviour
{
	public sides side ;
	public float offset ;
	public virtual void Update ()
	{
		var v2 = new Vector2(Screen.width, Screen.height);
		// ratio is height over width, so at 1920x1080 it is 0.5625 and 5.4/ratio gives 9.6: a left
		// object lands at x = -9.6 + offset, a right one at 9.6 - offset.
		var ratio = v2.y / v2.x;
		if (side == sides.left) 
		{
			var pos = transform.localPosition;
			pos.x = -5.4f/ratio + offset;
			transform.localPosition = pos;
		}
		if (side == sides.right) 
		{
			var pos2 = transform.localPosition;
			pos2.x = 5.4f/ratio - offset;
			transform.localPosition = pos2;
		}
	}
}
