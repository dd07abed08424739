using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JobTests
{
    [Fact]
    public void StartShowsTheFirstDayStoryInTheSavedLanguage()
    {
        Play.Launch();
        Assert.Equal("English", Play.G.PLang);
        Assert.Equal("0", Play.Text("Day"));
        Assert.Equal(DateTime.Now.Year.ToString(), Play.Text("Year"));
        // Right after launch the bars are still filling, since HUDManager.ChStatBar runs in each
        // UpdateManager.Update. After 400 more frames every bar has settled at 0.25.
        Assert.All(HUDManager.Instance.mStat, bar => Assert.InRange(bar.fillAmount, 0.05f, 0.24f));
        Host.Frame(400);
        Assert.All(HUDManager.Instance.mStat, bar => Assert.Equal(0.25, bar.fillAmount, 0.01));
        Assert.Equal("Chancellor Vell", Play.Text("PName"));
        Assert.Equal("Treasurer", Play.Text("PPosit"));
        Assert.Equal("Chancellor", Play.Sprite("Card"));
        Assert.Equal("Your Majesty, the crown is yours. The treasury is half empty.", Play.Text("MainText"));
        Assert.Equal(("Raise taxes", "Sell the jewels"), (Play.Text("LeftChoise"), Play.Text("RightChoise")));

        // Writing LangId and relaunching on the same preferences file brings the first card up in
        // Russian.
        PlayerPrefs.SetInt("LangId", 1);
        Play.Launch(PlayerPrefs.path);
        Assert.Equal("Канцлер Велл", Play.Text("PName"));
    }

    [Fact]
    public void HoldingASideFarEnoughAndReleasingAnswersTheCard()
    {
        Play.Launch();
        // A one-frame hold of D followed by 20 frames leaves the card unanswered, so the day stays
        // 0.
        Host.Hold(KeyCode.D, 1);
        Host.Frame(20);
        Assert.Equal(0, Play.G.day);

        // Held for 15 frames, D fades the right choice in and the left one out. It also lights the
        // change icons of Money and People, the first and third stats in StartScene's order.
        Host.Press(KeyCode.D);
        Host.Frame(15);
        Assert.True(GameObject.Find("RightChoise").GetComponent<Text>().color.a > 0.5f);
        Assert.True(GameObject.Find("LeftChoise").GetComponent<Text>().color.a <= 0f);
        Assert.Equal(new[] { true, false, true, false }, HUDManager.Instance.iChStat.Select(icon => icon.color.a > 0f));
        // Releasing after that hold answers the card. Money goes from 25 to 28 and people to 27,
        // while army and science stay at 25. The day becomes 1, the flip sound is set and the next
        // card shows.
        Host.Release(KeyCode.D);
        Host.Frame(5);
        Assert.Equal(new[] { 28f, 25f, 27f, 25f }, new[] { Play.G.money, Play.G.army, Play.G.people, Play.G.science });
        Assert.Equal("1", Play.Text("Day"));
        Assert.Equal("Flip", SoundManager.aSource.clip.name);
        Assert.Equal("A scholar asks for gold to study the stars.", Play.Text("MainText"));
    }

    [Fact]
    public void AStoryFollowsTheChosenSideThenRandomEventsComeUntilTheNextStoryDay()
    {
        Play.Launch();
        // A left answer follows the story to its next card. After the second left answer, every
        // stat lies strictly between 0 and 50 and the story gives no further card, so CheckState
        // picks state 1, a random event.
        Play.Answer(KeyCode.A);
        Assert.Equal("The soldiers heard of the taxes and want their share.", Play.Text("MainText"));
        Play.Answer(KeyCode.A);
        Assert.Equal(1, Play.G.state);
        int first = UpdateManager.id;
        Play.Answer(KeyCode.D);
        Assert.Equal(1, Play.G.state);
        Assert.NotEqual(first, UpdateManager.id);
        // ChangeDay sets fSpawn only on days listed in ParseDays.dayDict. Here the drought story
        // comes after the second random event.
        Play.Answer(KeyCode.D);
        Assert.Equal("A drought! The villages ask for grain.", Play.Text("MainText"));
    }

    [Fact]
    public void AStatAtItsLimitWarnsThenARescueSavesItOnceOrTheGameEnds()
    {
        Play.Launch();
        // Army 60 is at or above 50, so CheckState gives state 2 and the Herald warns. With rArmy
        // set, the answer to that warning brings army to 30 and clears rArmy.
        Play.G.army = 60f;
        Play.G.rArmy = true;
        Play.Answer(KeyCode.D);
        Assert.Equal("Herald", Play.Text("PName"));
        Assert.Equal("The army has grown too strong. The captains whisper of a new king.", Play.Text("MainText"));
        Play.Answer(KeyCode.D);
        Assert.Equal("You send the restless regiments to the borders.", Play.Text("MainText"));
        Assert.Equal((30f, false), (Play.G.army, Play.G.rArmy));

        // With money at -100, two answers lead to the creditor's end-of-game card. Its back image
        // is swapped and the card image is disabled, and 4 is saved under R1Day.
        Play.G.money = -100f;
        Play.Answer(KeyCode.D);
        Play.Answer(KeyCode.D);
        Assert.Equal("Creditor Goldwin", Play.Text("PName"));
        Assert.Equal("Creditor", Play.Sprite("Back"));
        Assert.False(GameObject.Find("Card").GetComponent<Image>().enabled);
        Assert.Equal(4, PlayerPrefs.GetInt("R1Day"));
        // Physics2D.Raycast never reports a hit here, so this touch lands on no collider.
        Input.touches.Add(new Touch { phase = TouchPhase.Ended }); //a tap beside the card
        Host.Frame();
        Input.touches.Clear();

        // Q followed by 40 frames starts a new run, with every stat back at 25 and the first story
        // card shown again.
        Host.Hold(KeyCode.Q, 1);
        Host.Frame(40);
        Assert.Equal(new[] { 25f, 25f, 25f, 25f }, new[] { Play.G.money, Play.G.army, Play.G.people, Play.G.science });
        Assert.Equal("Your Majesty, the crown is yours. The treasury is half empty.", Play.Text("MainText"));
    }

    [Fact]
    public void AnsweringStudiesThePersonFiresTheTriggerAndCountsKarma()
    {
        Play.Launch();
        Play.Answer(KeyCode.A);
        // The left answer marks the shown person in HUDTPers, unlocks the first of the six
        // achievements and sets eKarma to 1. The right answer that follows marks the second
        // person, sets rMoney and raises gKarma to 1.
        Assert.True(GlobalManager.HUDTPers[0]);
        Assert.Equal(new[] { true, false, false, false, false, false }, GlobalManager.HUDTAchiv);
        Assert.Equal((0, 1), (Play.G.gKarma, Play.G.eKarma));
        Play.Answer(KeyCode.D);
        Assert.True(GlobalManager.HUDTPers[1]);
        Assert.True(Play.G.rMoney);
        Assert.Equal((1, 1), (Play.G.gKarma, Play.G.eKarma));
    }

    [Fact]
    public void StatsPanelShowsKarmaRescuesEffectsAndTheRecordsOfEarlierRuns()
    {
        // The first run ends on the money limit. Relaunching on the same preferences file keeps
        // its record for the stats panel of the second run.
        Play.Launch();
        Play.G.money = -100f;
        Play.Answer(KeyCode.D);
        Play.Answer(KeyCode.D);
        Play.Launch(PlayerPrefs.path);
        Play.Answer(KeyCode.A);
        Play.Answer(KeyCode.D);
        Host.Click("Stat");
        Host.Frame(40);
        // After one left and one right answer both karma counts read 1, and MGood's fill lies
        // between 0.2 and 0.5.
        Assert.Equal(("1", "1"), (Play.Text("CGood"), Play.Text("CEvil")));
        Assert.InRange(GameObject.Find("MGood").GetComponent<Image>().fillAmount, 0.2f, 0.5f);
        // Only RH1 shows at first. Setting rArmy and calling HUDRDetect again adds RH2, so the
        // markers follow the rescue flags.
        Assert.Equal(new[] { true, false, false, false }, new[] { "RH1", "RH2", "RH3", "RH4" }.Select(rh => GameObject.Find(rh) != null));
        Play.G.rArmy = true;
        GameObject.Find("HUDPanel").GetComponent<HUDStat>().HUDRDetect();
        Assert.NotNull(GameObject.Find("RH2"));
        Assert.All(new[] { "CH1", "CH2", "CH3", "CH4" }, ch => Assert.Equal("RCont", Play.Sprite(ch)));
        DateTime now = DateTime.Now;
        // The first record holds today's date as day.month.year without zero padding, and the
        // earlier run's length as "2 days".
        Assert.Equal(($"1. {now.Day}.{now.Month}.{now.Year}", "2 days"), (Play.Text("Rec1Date"), Play.Text("Rec1Day")));

        // The karma button opens the TTK tooltip, and its close button removes it once the frames
        // have passed.
        Host.Click("KarmaInfo");
        Assert.NotNull(GameObject.Find("TTK"));
        Host.Click("TTKClose");
        Host.Frame(40);
        Assert.Null(GameObject.Find("TTK"));
        // Cards can still be answered while the panel is open, and again after HUDClose removes
        // it.
        Play.Answer(KeyCode.D);
        Assert.Equal(2, Play.G.day);
        Host.Click("HUDClose");
        Host.Frame();
        Assert.Null(GameObject.Find("HUDPanel"));
        Play.Answer(KeyCode.D);
        Assert.Equal(3, Play.G.day);
    }

    [Fact]
    public void PersonsPanelShowsTheStudiedPersonsAndHidesTheOthers()
    {
        Play.Launch();
        Play.Answer(KeyCode.D);
        Host.Click("Pers");
        // Only the studied person has a name and picture. The others read "???" with the Empty
        // sprite, and there is no fifth slot HUDP4.
        Assert.Equal(("Chancellor Vell", "Chancellor"), (Play.Text("HUDPN0"), Play.Sprite("HUDP0")));
        Assert.Equal(new[] { "???", "???", "???" }, new[] { 1, 2, 3 }.Select(i => Play.Text("HUDPN" + i)));
        Assert.Equal("Empty", Play.Sprite("HUDP1"));
        Assert.Null(GameObject.Find("HUDP4"));
    }

    [Fact]
    public void AchievementsPanelShowsSixWithTheUnlockedOnesNamed()
    {
        Play.Launch();
        Play.Answer(KeyCode.D);
        Host.Click("Achiv");
        // There are six slots, HUDA0 to HUDA5. The unlocked first one shows its name and sprite
        // A1, and the locked ones show "???" with the Achiv sprite.
        Assert.Equal(("Crowned", "A1"), (Play.Text("HUDAN0"), Play.Sprite("HUDA0")));
        Assert.Equal(Enumerable.Repeat("???", 5), Enumerable.Range(1, 5).Select(i => Play.Text("HUDAN" + i)));
        Assert.Equal("Achiv", Play.Sprite("HUDA5"));
    }

    [Fact]
    public void SettingsSaveTheVolumesOnCloseAndSwitchTheLanguageOnYes()
    {
        Play.Launch();
        Host.Click("Set");
        Assert.Equal("v.1.0", Play.Text("HUDVersion"));
        // The bars change the volumes of mSource and aSource at once, but nothing is saved until
        // the panel closes. After a relaunch both volumes come back from the preferences.
        GameObject.Find("MSBar").GetComponent<Scrollbar>().value = 0.3f;
        GameObject.Find("SSBar").GetComponent<Scrollbar>().value = 0.6f;
        Assert.Equal((0.3f, 0.6f), (SoundManager.mSource.volume, SoundManager.aSource.volume));
        Assert.False(PlayerPrefs.HasKey("mVol"));
        Host.Click("HUDClose");
        Play.Launch(PlayerPrefs.path);
        Assert.Equal((0.3f, 0.6f), (SoundManager.mSource.volume, SoundManager.aSource.volume));

        Host.Click("Set");
        // Lang1 opens a confirmation tooltip titled with the language. No closes it without a
        // change, while Yes sets PLang, saves LangId 1 and the game goes on with Russian names.
        Host.Click("Lang1");
        Assert.Equal("Russian", Play.Text("TTTitle"));
        Host.Click("TTBtnNo");
        Host.Frame(40);
        Assert.Null(GameObject.Find("TT"));
        Host.Click("Lang1");
        Host.Click("TTBtnYes");
        Host.Frame(40);
        Assert.Equal(("Russian", 1), (Play.G.PLang, PlayerPrefs.GetInt("LangId")));
        Play.Answer(KeyCode.D);
        Assert.Equal("1", Play.Text("Day"));
        Assert.Contains(Play.Text("PName"), new[] { "Канцлер Велл", "Генерал Харт", "Старейшина Мара", "Мастер Орин" });

        // The example program then runs in the same process. "set MSBar abc" fails the number
        // parse, so its last output is the command list, and the loop ends when input runs out.
        Console.SetIn(new StringReader("click Set\nset MSBar abc\n"));
        StringWriter shown = new StringWriter();
        Console.SetOut(shown);
        Assembly.Load("example").EntryPoint.Invoke(null, new object[] { new string[0] });
        Assert.EndsWith("commands: a, d, q, click NAME, set NAME VALUE" + Environment.NewLine, shown.ToString());
    }

    [Fact]
    public void AStatTooltipShowsItsIconTitleAndTextAndHoldsTheCardUntilTapped()
    {
        Play.Launch();
        // The Army button opens the tooltip with the second stat's icon, title and text. While it
        // is open an answer leaves the day at 0; once a tap on TT removes it, the next answer
        // moves to day 1.
        Host.Click("Army");
        Assert.Equal("IR2", Play.Sprite("TTIco"));
        Assert.Equal("Army", Play.Text("TTTitle"));
        Assert.Equal("The army. Too weak or too strong, it ends your reign.", Play.Text("TTText"));
        Play.Answer(KeyCode.D);
        Assert.Equal(0, Play.G.day);
        Host.Click("TT");
        Host.Frame(40);
        Assert.Null(GameObject.Find("TT"));
        Play.Answer(KeyCode.D);
        Assert.Equal(1, Play.G.day);
    }
}
