/*
 * Eases the camera's x toward the average x of the tracked objects, then drags the background,
 * gradient, training-over panel and score text along with it each frame.
 */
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
        float middle = 0;
        foreach (var obj in objects)
            middle = middle + obj.transform.position.x;
        // The sum is divided by 3 whatever the array length; once dc is dead, only the first two
        // objects are averaged.
        var average = middle / 3;
        if (dc.dead)
        {
            middle = objects[0].transform.position.x + objects[1].transform.position.x;
            average = middle / 2;
        }

        var position = transform.position;
        // Moves 1/40 of the remaining gap per frame: with the camera at 0 and the average at 40,
        // the step is 1.
        position.x = transform.position.x + (average - transform.position.x) / 40;
        transform.position = position;
        var bgPosition = bg.position;
        bgPosition.x = transform.position.x;
        bg.position = bgPosition;
        var trainingOverPosition = trainingover.position;
        trainingOverPosition.x = transform.position.x;
        trainingover.position = trainingOverPosition;
        var gradientPosition = gradient.position;
        gradientPosition.x = transform.position.x;
        gradient.position = gradientPosition;
        var scoreTextPosition = scoretext.position;
        scoreTextPosition.x = transform.position.x + 6.86f;
        scoretext.position = scoreTextPosition;
    }
}
