using UnityEngine;

/// <summary>
/// The third league's swimmer: it swims as SwimmingDuck does, while its speed grows to a cap of 0.4,
/// its body is picked by Globals3.ducktype, and the run banks into Globals3 alone.
/// </summary>
[System.Serializable]
public class SwimmingDuck3c : SwimmingDuck
{
    public KeepSwimmingScoreC scoretext3c;
    public GameObject strongduck;
    public GameObject fastduck;
    public GameObject flyduck;
    public GameObject swimduck;

    public virtual void Start()
    {
        // Only the body of the player's breed, 1 to 4, stays.
        int ducktype = Globals3.ducktype;
        if (ducktype != 1) Destroy(strongduck);
        if (ducktype != 2) Destroy(fastduck);
        if (ducktype != 3) Destroy(flyduck);
        if (ducktype != 4) Destroy(swimduck);
    }

    public override void Update()
    {
        if (!dead)
        {
            base.Update();
            // Speed rises by 0.00005 a frame but never passes 0.4, as RunningDuckC's does.
            if (xspeed > 0.4f) xspeed = 0.4f;
        }
        else if (!done)
        {
            done = true;
            gameover.SetActive(true);
            scoretext3c.gameObject.SetActive(false);
            distancetext.text = "" + Mathf.Round((float)scoretext3c.score);
            coinstext.text = "" + coins;
            xptext.text = "" + Mathf.Round((float)(scoretext3c.score / 40));
            Globals3.coins += coins;
            totalcoinstext.text = "" + Globals3.coins;
            if (Globals3.swimxp < 1500)
            {
                Globals3.swimxp += Mathf.Round((float)(scoretext3c.score / 40));
                if (Globals3.swimxp > 1500) Globals3.swimxp = 1500;
            }
        }
    }

    public override void ShowScore()
    {
        scoretext3c.gameObject.active = true;
    }
}
