/*
 * Scrolls a building left each frame by the duck's xspeed / 100 and, once it passes x = -14 while
 * the duck is alive, respawns it ahead at a random x and height. As it approaches view, a warning
 * blinks at the building's height for 50 frames; warned limits this to once per pass.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class BuildingCode : MonoBehaviour
{
    public DuckControl dc;
    public GameObject warning;
    public GameObject building;
    private int warningi;
    private bool warned = false;

    public BuildingCode()
    {
        // Starting at 50 keeps the warning idle until it is first triggered.
        warningi = 50;
    }

    public virtual void Start()
    {
        var buildingPosition = building.transform.position;
        buildingPosition.y = UnityEngine.Random.Range(-3.2f, 3.2f);
        building.transform.position = buildingPosition;
    }

    public virtual void Update()
    {
        var position = transform.position;
        position.x = (float)(transform.position.x - dc.xspeed / 100);
        transform.position = position;
        if (!(transform.position.x >= -14) && !dc.dead)
        {
            var respawnPosition = transform.position;
            respawnPosition.x = (float)(UnityEngine.Random.value * 60 + 19.2f + dc.xspeed / 100 * 3);
            transform.position = respawnPosition;
            var buildingPosition = building.transform.position;
            buildingPosition.y = UnityEngine.Random.Range(-3.2f, 3.2f);
            building.transform.position = buildingPosition;
            warned = false;
        }

        if (!(transform.position.x >= 11 + 50 * (dc.xspeed / 100)) && !warned)
        {
            warningi = 0;
            warned = true;
        }

        if (!(warningi >= 50))
        {
            warningi++;
            // Integer division makes the blink change every three frames; the final frame uses
            // sin(16), which is negative, so the warning ends hidden.
            warning.SetActive(Mathf.Sin(warningi / 3) > 0);
            var warningPosition = warning.transform.position;
            warningPosition.y = building.transform.position.y;
            warning.transform.position = warningPosition;
        }
    }
}
