// Plays the host for one scene, game 1's flying training: builds its objects as the scene wires
// them, holds the pointer at a height, runs frames until the duck falls, and prints the results.
using System;
using UnityEngine;
using UnityHost;

static class Program
{
    static TextMesh Text(string name)
    {
        return new GameObject(name).AddComponent<TextMesh>();
    }

    static void Main()
    {
        Host.Reset("FlyingTraining");
        var duckObject = new GameObject("Duck") { tag = "Duck" };
        duckObject.transform.position = new Vector3(-12, 0, 0);
        var duck = duckObject.AddComponent<DuckControl>();
        var score = new GameObject("Score").AddComponent<KeepScore>();
        score.duckcode = duck;
        score.tm = score.gameObject.AddComponent<TextMesh>();
        duck.scoretext = score;
        duck.gameoverbg = new GameObject("TrainingOver");
        duck.gameoverbg.SetActive(false);
        duck.distancetext = Text("Distance");
        duck.coinstext = Text("Coins");
        duck.totalcoinstext = Text("TotalCoins");
        duck.xptext = Text("Xp");
        var speed = new GameObject("Speed").AddComponent<KeepSpeed>();
        speed.duckcode = duck;
        speed.tm = speed.gameObject.AddComponent<TextMesh>();
        var coinCount = new GameObject("CoinCount").AddComponent<KeepCoins>();
        coinCount.duckcode = duck;
        coinCount.gameObject.AddComponent<TextMesh>();
        coinCount.gameObject.AddComponent<Renderer>();
        var coin = new GameObject("Coin").AddComponent<MoveCoin>();
        coin.duckcode = duck;
        coin.gameObject.AddComponent<AudioSource>();
        coin.transform.position = new Vector3(6, 2, 0);
        new GameObject("Cloud").AddComponent<MoveCloud>().duckcode = duck;
        var building = new GameObject("Building").AddComponent<BuildingCode>();
        building.dc = duck;
        building.warning = new GameObject("Warning");
        building.building = new GameObject("BuildingBody");
        building.transform.position = new Vector3(40, 0, 0);

        // The player holds the pointer two thirds of the way up the screen.
        Host.Press(800, 600);
        int frame = 0;
        while (!duck.dead && frame < 5000)
        {
            Host.Update();
            frame++;
            // The host plays the physics: the duck flies through the coin when they meet.
            Vector3 gap = new Vector3(coin.transform.position.x - duck.transform.position.x, coin.transform.position.y - duck.transform.position.y, 0);
            if (Math.Abs(gap.x) < 0.5f && Math.Abs(gap.y) < 0.5f) Host.Trigger(coin.gameObject, duckObject);
        }

        Console.WriteLine("Frames flown: " + frame);
        Console.WriteLine("Distance: " + duck.distancetext.text);
        Console.WriteLine("Coins: " + duck.coinstext.text + " (total " + duck.totalcoinstext.text + ")");
        Console.WriteLine("Xp: " + duck.xptext.text);
        Console.WriteLine("Globals.coins = " + Globals.coins + ", Globals.flyxp = " + Globals.flyxp);
    }
}
