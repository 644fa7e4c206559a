/*
 * Tests the stats screens, skill labels, xp bars, xp blocks and the breed display across the three
 * games. A level is xp divided by ten, so each expected text follows from the xp set before
 * Host.Update. Worked checks: game one's total is fly, swim, run and energy xp together
 * (1000+500+300+200 = 2000, shown as level 200). Game two leaves climb out of its total (600+30+30
 * = 660, shown as 66).
 */
using UnityEngine;
using UnityHost;
using Xunit;

public class StatsTests : Scene
{
    static T Stats<T>() where T : MonoBehaviour
    {
        var stats = Make<T>();
        // Every public TextMesh field gets its own text object, so the screen can write all of its
        // labels.
        foreach (var field in typeof(T).GetFields())
            if (field.FieldType == typeof(TextMesh)) field.SetValue(stats, Text());
        return stats;
    }

    [Fact]
    public void TheStatsScreensShowLevelsRankAndDuckType()
    {
        Globals.flyxp = 1000; Globals.swimxp = 500; Globals.runxp = 300; Globals.energyxp = 200; Globals.coins = 7;
        Globals2.climbxp = 990; Globals2.runxp = 600; Globals2.swimxp = 30; Globals2.energyxp = 30;
        var stats = Stats<StatsCode>();
        var stats2 = Stats<StatsCode2>();
        Host.Update();
        Assert.Equal("100", stats.flytxt.text);
        Assert.Equal("2000", stats.totaltxt.text);
        Assert.Equal("200", stats.xptxt.text);
        Assert.Equal("7", stats.coinstxt.text);
        Assert.Equal("Speedy Duck", stats.ranktxt.text);
        Assert.Equal("Professional", stats.nextranktxt.text);
        // Fly xp is the largest of game one's skills, which gives Aerialist.
        Assert.Equal("Aerialist", stats.ducktypetxt.text);
        Assert.Equal("99", stats2.climbtxt.text);
        Assert.Equal("66", stats2.xptxt.text);
        Assert.Equal("Beginner", stats2.ranktxt.text);
        // Sprinter is expected although climb xp (990) is the largest, so climb does not decide
        // game two's duck type.
        Assert.Equal("Sprinter", stats2.ducktypetxt.text);
        Globals2.flyxp = 1233; Globals2.swimxp = 356; Globals2.runxp = 789; Globals2.energyxp = 41;
        var exact = Stats<StatsCode2>();
        Host.Update();
        Assert.Equal("2419", exact.totaltxt.text);
        // 1233+356+789+41 = 2419, and dividing by ten keeps the decimal: 241.9.
        Assert.Equal("241.9", exact.xptxt.text);
    }

    [Fact]
    public void RankBandsAndDuckTypes()
    {
        var stats = Stats<StatsCode>();
        // Each pair of values tests both sides of a band: under 20 is Baby Duckling, 20–49
        // Duckling, 50–99 Beginner, 100–159 Trainee, 160–199 Amateur, 200–299 Speedy Duck, 300–399
        // Professional, 400–499 King of Ducks, 500–600 Duck God, and N/A above 600.
        int[] edges = { 19, 20, 49, 50, 99, 100, 159, 160, 199, 200, 299, 300, 399, 400, 499, 500, 600, 601 };
        string[] ranks = { "Baby Duckling", "Duckling", "Duckling", "Beginner", "Beginner", "Trainee", "Trainee", "Amateur", "Amateur",
            "Speedy Duck", "Speedy Duck", "Professional", "Professional", "King of Ducks", "King of Ducks", "Duck God", "Duck God", "N/A" };
        for (int i = 0; i < edges.Length; i++) Assert.Equal(ranks[i], stats.GetRank(edges[i]));
        // The test expects a tie between swim and energy to give Energetic, and a tie between fly
        // and run to give Sprinter.
        Globals.swimxp = Globals.energyxp = 50;
        Assert.Equal("Energetic", stats.GetDuckType());
        Globals.swimxp = 51;
        Assert.Equal("Swimmer", stats.GetDuckType());
        Globals.flyxp = Globals.runxp = 60;
        Assert.Equal("Sprinter", stats.GetDuckType());
    }

    [Fact]
    public void SkillTextsShowLevelsAndBarsScaleToXp()
    {
        Globals.runxp = 437; Globals.swimxp = 237; Globals.flyxp = 750;
        Globals2.climbxp = 57;
        Globals3.energyxp = 30; Globals3.runxp = 300;
        var skill = Make<SkillText>();
        skill.tm = Text(); skill.skill = "Climb"; skill.frenchskill = "Grimper"; skill.shorthand = true;
        var skill3 = Make<SkillText3>();
        skill3.tm = Make<DynamicText>(); skill3.tm.gameObject.AddComponent<TextMesh>(); skill3.skill = skills.Energy;
        var running = Make<RunningText>();
        running.tm = Make<DynamicText>(); running.tm.gameObject.AddComponent<TextMesh>();
        var swimming = Make<SwimmingText>();
        swimming.tm = Make<DynamicText>(); swimming.tm.gameObject.AddComponent<TextMesh>();
        var bar = Make<ScaleToSkill>(); bar.skill = "fly";
        var bar2 = Make<ScaleToSkill2>(); bar2.skill = "climb";
        var bar3 = Make<ScaleToSkill3>(); bar3.skill = "run";
        Host.Update();
        // Climb 57 shows level 5, energy 30 shows 3, run 437 shows 43 and swim 237 shows 23, each
        // xp divided by ten with the fraction dropped.
        Assert.Equal("Climb: Lvl 5", skill.tm.text);
        Assert.Equal("Energy: Level 3", skill3.tm.GetComponent<TextMesh>().text);
        Assert.Equal("Running: Level 43", running.tm.GetComponent<TextMesh>().text);
        Assert.Equal("Swim: Level 23", swimming.tm.GetComponent<TextMesh>().text);
        // Bars scale to xp over 1500: fly 750 gives 0.5, climb 57 gives 0.038 and run 300 gives
        // 0.2.
        Assert.Equal(0.5f, bar.transform.localScale.x);
        Assert.Equal(0.038f, bar2.transform.localScale.x, 3);
        Assert.Equal(0.2f, bar3.transform.localScale.x, 3);
        G.language = Languages.French;
        Host.Update();
        Assert.Equal("Grimper: Lvl 5", skill.tm.text);
        Assert.Equal("Courir: Level 43", running.tm.GetComponent<TextMesh>().text);
    }

    [Theory]
    [InlineData(3, true)]
    [InlineData(4, false)]
    public void AnXpBlockLightsByTheLastDigitHalved(int block, bool lit)
    {
        // With xp 37, the last digit 7 halved is 3.5, so block 3 is lit and block 4 is not.
        Globals.runxp = 37;
        Globals3.climbxp = 37;
        var xp = Make<XPBlockCode>();
        xp.gameObject.AddComponent<Renderer>();
        xp.skill = "run";
        xp.xpblock = block;
        var xp2 = Make<XPBlockCode2>();
        xp2.gameObject.AddComponent<Renderer>();
        xp2.skill = "climb";
        xp2.dl3 = true;
        xp2.xpblock = block;
        Host.Update();
        Assert.Equal(lit, xp.GetComponent<Renderer>().enabled);
        Assert.Equal(lit, xp2.GetComponent<Renderer>().enabled);
    }

    [Fact]
    public void OnlyThePlayersBreedIsShown()
    {
        // With duck type 4, only the swim duck survives, and the other breeds are destroyed.
        Globals3.ducktype = 4;
        var show = Make<ShowPlayerDuck>();
        show.strongduck = Go(); show.fastduck = Go(); show.flyduck = Go(); show.swimduck = Go();
        Host.Update();
        Assert.True(show.strongduck.destroyed() && show.flyduck.destroyed() && !show.swimduck.destroyed());
    }
}
