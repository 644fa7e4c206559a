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
    /// <summary>
    /// warned keeps the warning from restarting each frame until the building respawns.
    /// </summary>
    private bool warned = false;

    public BuildingCode()
    {
        // 50 means idle; the warning counts from 0 up to 50.
        warningi = 50;
    }

    public virtual void Start()
    {
        var buildingY = UnityEngine.Random.Range(-3.2f, 3.2f);
        var buildingPosition = building.transform.position;
        float newBuildingY;
        buildingPosition.y = newBuildingY = buildingY;
        Vector3 newBuildingPosition;
        building.transform.position = newBuildingPosition = buildingPosition;
    }

    public virtual void Update()
    {
        // Scrolls left by xspeed/100 per frame.
        var x = transform.position.x - dc.xspeed / 100;
        var position = transform.position;
        float newX;
        position.x = newX = (float) x;
        Vector3 newPosition;
        transform.position = newPosition = position;
        // Past x -14 the building respawns ahead, farther out at higher speed; not while the duck
        // is dead.
        if (!(transform.position.x >= -14) && !dc.dead)
        {
            var respawnX = UnityEngine.Random.value * 60 + 19.2f + dc.xspeed / 100 * 3;
            var respawnPosition = transform.position;
            float newRespawnX;
            respawnPosition.x = newRespawnX = (float) respawnX;
            Vector3 newRespawnPosition;
            transform.position = newRespawnPosition = respawnPosition;
            var buildingY = UnityEngine.Random.Range(-3.2f, 3.2f);
            var buildingPosition = building.transform.position;
            float newBuildingY;
            buildingPosition.y = newBuildingY = buildingY;
            Vector3 newBuildingPosition;
            building.transform.position = newBuildingPosition = buildingPosition;
            warned = false;
        }

        // Warning starts once the building is within about 50 frames of travel of x 11.
        if (!(transform.position.x >= 11 + 50 * (dc.xspeed / 100)) && !warned)
        {
            warningi = 0;
            warned = true;
        }

        if (!(warningi >= 50))
        {
            warningi++;
            // Blinks by sign of sin(warningi/3); integer division keeps each state for 3 frames.
            warning.SetActive((Mathf.Sin(warningi / 3) <= 0 ? 0 : 1) != 0);
            // Warning follows the building's randomised height.
            var warningY = building.transform.position.y;
            var warningPosition = warning.transform.position;
            float newWarningY;
            warningPosition.y = newWarningY = warningY;
            Vector3 newWarningPosition;
            warning.transform.position = newWarningPosition = warningPosition;
        }
    }

    public virtual void Main()
    {
    }
}
