/*
 * These tests each start a fresh run with Play.Launch, which resets the static fields of
 * UpdateManager, GlobalManager and HUDManager that every test then sets directly. They drive the
 * game rules by calling manager and card methods by hand, not through input, and read the results
 * back from that shared static state. They also read the GlobalManager instance, scene text and
 * PlayerPrefs. Because that state is global, the tests run one at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class RuleTests
{
    /// <summary>
    /// Looked up again on each use, so after a Launch it finds the component in the newly loaded
    /// scene.
    /// </summary>
    static UpdateManager Manager => GameObject.Find("Main Camera").GetComponent<UpdateManager>();

    [Fact]
    public void CheckStatePutsGameOverBeforeRescueWarningStoryAndRandom()
    {
        Play.Launch();
        int State()
        {
            Manager.CheckState();
            return Play.G.state;
        }
        // Each step adds one condition and keeps the ones before it. A new result shows the new
        // condition outranks the earlier ones: fSpawn gives 0, a science limit 2, res 3 and go 4.
        Assert.Equal(1, State());
        Play.G.lChoise = true;
        Assert.Equal(0, State());
        Play.G.lChoise = false;
        Play.G.rChoise = true;
        UpdateManager.id = 1;
        Assert.Equal(1, State());
        UpdateManager.fSpawn = true;
        Assert.Equal(0, State());
        Play.G.science = 50f;
        Assert.Equal(2, State());
        Play.G.science = 0f;
        Assert.Equal(2, State());
        UpdateManager.res = true;
        Assert.Equal(3, State());
        UpdateManager.go = true;
        Assert.Equal(4, State());
    }

    [Fact]
    public void ChangeDayCountsTheDayAndStartsAStoryOnlyOnAListedDay()
    {
        Play.Launch();
        Manager.ChangeDay();
        // A fresh run starts at day 0, so the first call gives day 1, and day 1 starts no story.
        // Moving from day 3 to day 4 does set fSpawn.
        Assert.Equal((1, false), (Play.G.day, UpdateManager.fSpawn));
        Play.G.day = 3;
        Manager.ChangeDay();
        Assert.Equal((4, true), (Play.G.day, UpdateManager.fSpawn));
        UpdateManager.id = 4;
        // Showing the story card consumes it, putting id and fSpawn back to 0 and false.
        new CardDay();
        Assert.Equal((0, false, "A drought! The villages ask for grain."), (UpdateManager.id, UpdateManager.fSpawn, Play.Text("MainText")));
    }

    [Fact]
    public void TriggersUnlockAchievementsOneToSixAndRescuesSevenToTenAndKarmaFollowsTheSign()
    {
        Play.Launch();
        GameObject cam = GameObject.Find("Main Camera");
        UpdateManager.id = 0;
        Play.G.rChoise = true;
        for (int trId = 0; trId <= 10; trId++)
        {
            // The single entry's fifth argument is the trigger id. Through the loop, trigger 8,
            // for example, gives six achievements so far and two rescue flags.
            XmlLoader.listInfo = new List<Info> { new Info(0, 0, 2, 100, trId, "", "", "", 0, 0, 0, 0, 0, 1, -1, 0, 0, 0) };
            cam.GetComponent<TriggerManager>().CheckTrigger();
            cam.GetComponent<RescueManager>().RescueDetect();
            Assert.Equal(Math.Clamp(trId, 0, 6), GlobalManager.HUDTAchiv.Count(a => a));
            Assert.Equal(Math.Clamp(trId - 6, 0, 4), new[] { Play.G.rMoney, Play.G.rArmy, Play.G.rPeople, Play.G.rScience }.Count(r => r));
        }
        Assert.True(GlobalManager.HUDTPers[2]);
        Assert.Equal((0, 0), (Play.G.gKarma, Play.G.eKarma));
        Play.G.rChoise = false;
        Play.G.lChoise = true;
        // The flipped sign in this entry, together with lChoise, moves eKarma instead of gKarma.
        XmlLoader.listInfo = new List<Info> { new Info(0, 0, 0, 100, 0, "", "", "", 0, 0, 0, -1, 0, 5, 0, 0, 0, 0) };
        cam.GetComponent<TriggerManager>().CheckTrigger();
        Assert.Equal((0, 1), (Play.G.gKarma, Play.G.eKarma));
    }

    [Fact]
    public void RandomEventsNeverRepeatTheLastFewAndRareOnesComeLess()
    {
        Play.Launch();
        List<int> seen = new List<int>();
        for (int i = 0; i < 300; i++)
        {
            new CardRandom();
            // Skip with a negative count keeps the whole list, so early draws are checked against
            // everything seen so far.
            Assert.DoesNotContain(UpdateManager.id, seen.Skip(seen.Count - UpdateManager.randomCount));
            seen.Add(UpdateManager.id);
        }
        int[] counts = Enumerable.Range(0, 5).Select(id => seen.Count(s => s == id)).ToArray();
        Assert.All(counts.Take(4), c => Assert.True(c > counts[4]));
    }

    [Fact]
    public void RecordsKeepTheThreeLongestReignsInOrder()
    {
        Play.Launch();
        // Each Launch gives the run its own PlayerPrefs file, so the records start empty here. The
        // values 3 and 1 never reach the top three.
        foreach (int day in new[] { 5, 3, 8, 4, 1 })
        {
            Play.G.day = day;
            new RecordManager().Save();
        }
        Assert.Equal(new[] { 8, 5, 4 }, new[] { "R1Day", "R2Day", "R3Day" }.Select(key => PlayerPrefs.GetInt(key)));
    }

    [Theory]
    [InlineData("money", 0f, 0)]
    [InlineData("money", 50f, 1)]
    [InlineData("army", 0f, 2)]
    [InlineData("army", 50f, 3)]
    [InlineData("people", 0f, 4)]
    [InlineData("people", 50f, 5)]
    [InlineData("science", 0f, 6)]
    [InlineData("science", 50f, 7)]
    public void EachStatAtEachLimitWarnsThenEndsTheGameOrIsRescuedOnce(string stat, float value, int id)
    {
        Play.Launch();
        FieldInfo field = typeof(GlobalManager).GetField(stat);
        // "money" maps to the field rMoney, and the same pattern holds for the other stats.
        FieldInfo rescue = typeof(GlobalManager).GetField("r" + char.ToUpper(stat[0]) + stat.Substring(1));
        field.SetValue(Play.G, value);
        // 9 matches none of the expected ids, so the card must overwrite it.
        UpdateManager.id = 9;
        new CardBefore();
        Assert.Equal((id, true, false), (UpdateManager.id, UpdateManager.go, UpdateManager.res));

        UpdateManager.go = false;
        rescue.SetValue(Play.G, true);
        new CardBefore();
        Assert.Equal((false, true), (UpdateManager.go, UpdateManager.res));
        UpdateManager.id = 9;
        new CardRescue();
        Assert.Equal((id, false), (UpdateManager.id, UpdateManager.res));
        // The rescue puts the stat back at 20 from the 0 limit or 30 from the 50 limit, and it
        // uses up the rescue flag.
        Assert.Equal((value == 0f ? 20f : 30f, false), ((float)field.GetValue(Play.G), (bool)rescue.GetValue(Play.G)));
    }
}
