using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ClimbCamera : MonoBehaviour
{
    public GameObject[] objects;
    public Transform bg;
    public Transform trainingover;
    public Transform gradient;
    public Transform scoretext;
    public ClimbingDuck dc;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // Sum of object x positions, divided by 3; assumes three objects.
        float middle = 0;
        foreach (var obj in objects)
            middle = middle + obj.transform.position.x;
        var average = middle / 3;
        // After death only the first two objects are averaged.
        if (dc.dead)
        {
            middle = objects[0].transform.position.x + objects[1].transform.position.x;
            average = middle / 2;
        }

        // Moves 1/40 of the gap per frame; a gap of 4 moves 0.1.
        var x = transform.position.x + (average - transform.position.x) / 40;
        var position = transform.position;
        float newX;
        position.x = newX = x;
        Vector3 newPosition;
        transform.position = newPosition = position;
        var bgX = transform.position.x;
        var bgPosition = bg.position;
        float newBgX;
        bgPosition.x = newBgX = bgX;
        Vector3 newBgPosition;
        bg.position = newBgPosition = bgPosition;
        var trainingOverX = transform.position.x;
        var trainingOverPosition = trainingover.position;
        float newTrainingOverX;
        trainingOverPosition.x = newTrainingOverX = trainingOverX;
        Vector3 newTrainingOverPosition;
        trainingover.position = newTrainingOverPosition = trainingOverPosition;
        var gradientX = transform.position.x;
        var gradientPosition = gradient.position;
        float newGradientX;
        gradientPosition.x = newGradientX = gradientX;
        Vector3 newGradientPosition;
        gradient.position = newGradientPosition = gradientPosition;
        // Score text stays 6.86 right of the camera; others follow its x exactly.
        var scoreTextX = transform.position.x + 6.86f;
        var scoreTextPosition = scoretext.position;
        float newScoreTextX;
        scoreTextPosition.x = newScoreTextX = scoreTextX;
        Vector3 newScoreTextPosition;
        scoretext.position = newScoreTextPosition = scoreTextPosition;
    }

    public virtual void Main()
    {
    }
}
