/*
 * Steps through three story panels on click, then loads the race scene.
 */
using System;
using UnityEngine;

[Serializable]
public class WCStoryControl : MonoBehaviour
{
    public int story;
    public GameObject s1;
    public GameObject s2;
    public GameObject s3;
    public GameObject skip;
    public GameObject back;
    public WCStoryControl()
    {
        story = 1;
    }

    public virtual void Start()
    {
        // Sets the current race to 13 as soon as the story opens.
        Globals.currentrace = 13;
    }

    public virtual void Update()
    {
        // Skip appears only on the first panel, and back only on the later ones.
        if (story == 1)
        {
            skip.SetActive(true);
            back.SetActive(false);
            s1.SetActive(true);
        }
        else
        {
            skip.SetActive(false);
            back.SetActive(true);
            s1.SetActive(false);
        }
        if (story == 2) s2.SetActive(true); else s2.SetActive(false);
        if (story == 3) s3.SetActive(true); else s3.SetActive(false);
    }

    public virtual void OnMouseDown()
    {
        // The fourth click loads the race; story never goes past 3.
        if (story < 3) story++; else Application.LoadLevel("WorldChampionRace");
    }
}
