/*
 * Makes a click ignored until delay drops below zero. After that, lite mode opens the promo menu
 * and full mode loads sceneName.
 */
using System;
using UnityEngine;

[Serializable]
public class GameButton : MonoBehaviour
{
    public string sceneName;

    public int delay = 280;

    public MenuSwitch menuObject;

    public virtual void Update() {
        // Counts frames, not seconds, so the lockout lasts 280 frames, however long that takes.
        delay--;
    }

    public virtual void OnMouseDown()
    {
	    if (delay < 0) {
		    if (G.lite) {
			    menuObject.MoveToPromo();
		    } else {
			    Application.LoadLevel(sceneName);
			}
	    }
    }

}
