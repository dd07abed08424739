/*
 * Loads each language through its own preferences file and checks that its data hangs together. It
 * checks the counts of strings, achievements, HUD entries and languages, and that every sprite,
 * font, sound and clip path resolves in Resources. It also checks that every card file numbers its
 * cards by position and refers only to known persons and to cards in the same file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class DataTests
{
    [Theory]
    [InlineData(0, "English")]
    [InlineData(1, "Russian")]
    public void EachLanguageLoadsWholeAndEveryPathAndIdItNamesExists(int langId, string lang)
    {
        // A new temporary file per case keeps the saved LangId of one case from reaching the
        // other.
        PlayerPrefs.path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
        PlayerPrefs.SetInt("LangId", langId);
        Play.Launch(PlayerPrefs.path);
        string path = "Language/" + lang + "/";
        Assert.Equal((15, 6, 8, 4), (ParseString.stringList.Count, ParseAchiv.aNameDict.Count, ParseHUD.HUDList.Count, ParseLang.langList.Count));
        Assert.All(ParseDays.dayDict.Values, day => Assert.StartsWith(path, day));

        IEnumerable<string> sprites = ParsePers.pImageDict.Values.Concat(ParsePers.gImageDict.Values).Concat(ParseAchiv.aImageDict.Values)
            .Concat(new[] { "Image/HUD/Panel/HUDPanel", "Image/HUD/Panel/HUDClose", "Image/HUD/Panel/TTPanel", "Image/Empty", "Image/Achiv" });
        Assert.All(sprites, sprite => Assert.NotNull(Resources.Load<Sprite>(sprite)));
        Assert.NotNull(Resources.Load<Font>("Fonts/Intro Regular"));
        Assert.All(new[] { "Sound/Effect/Click", "Sound/Effect/Flip" }, clip => Assert.NotNull(Resources.Load<AudioClip>(clip)));
        Assert.All(new[] { "Anim/TT/FadeInTT", "Anim/TT/FadeOutTT" }, clip => Assert.NotNull(Resources.Load<AnimationClip>(clip)));
        Assert.Equal(new[] { "RCont" }, Resources.LoadAll<Sprite>("Image/HUD/HUDBar").Select(s => s.name));
        Assert.Equal((4, 2), (Resources.LoadAll<Sprite>("Image/HUD/Ico/IR").Length, Resources.LoadAll<Sprite>("Image/Language/Language").Length));

        string[] limits = { "GameOver/PreGameOver", "GameOver/ResGameOver", "GameOver/GameOver" };
        // Every day story file, the three limit files and RandomStat are loaded in turn, and
        // XmlLoader.listInfo is checked right after each load.
        foreach (string file in ParseDays.dayDict.Values.Concat(limits.Concat(new[] { "RandomStat" }).Select(f => path + f)))
        {
            new XmlLoader(file);
            // Only the end-of-game file is checked against the gName and gImage tables.
            // "Language/English/GameOver/PreGameOver" does not end in "/GameOver", so the warning
            // and rescue files use the person tables.
            bool over = file.EndsWith("/GameOver");
            Assert.All(XmlLoader.listInfo.Select((card, i) => (card, i)), c =>
            {
                Assert.Equal(c.i, c.card.id);
                Assert.Contains(c.card.nameId, (over ? ParsePers.gNameDict : ParsePers.pNameDict).Keys);
                Assert.Contains(c.card.imageId, (over ? ParsePers.gImageDict : ParsePers.pImageDict).Keys);
                // A next id of 0 is allowed, because UpdateManager.CheckState reads 0 as no
                // follow-up card.
                Assert.InRange(c.card.lNextId, 0, XmlLoader.listInfo.Count - 1);
                Assert.InRange(c.card.rNextId, 0, XmlLoader.listInfo.Count - 1);
            });
            // The three limit files must hold exactly eight cards each.
            Assert.True(!limits.Any(file.EndsWith) || XmlLoader.listInfo.Count == 8);
        }
        // After the loop, listInfo describes RandomStat. Needing more cards with inCh 100 than
        // randomCount, the count of recent random events not repeated, leaves at least one such
        // card outside the recent ones.
        Assert.True(XmlLoader.listInfo.Count(card => card.inCh == 100) > UpdateManager.randomCount);
    }
}
