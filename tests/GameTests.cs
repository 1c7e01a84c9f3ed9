/*
 * Drives the game only through Program.Do lines and checks the State text that each line returns.
 * Play calls Program.Build first, which makes a new scene, a new AdManager and empty prefs, so the
 * prefs that ScoreManager writes start empty in each test.
 */
using System.Linq;
using Xunit;

// One class, run in order: the scripts keep static state.
public class GameTests
{
    static string[] Play(params string[] lines)
    {
        Program.Build();
        return lines.Select(Program.Do).ToArray();
    }

    [Fact]
    public void CountdownShowsEachSecond()
    {
        Assert.Equal(new[] { "30", "29", "27" }, Play("play 1 30", "wait 1", "wait 2").Select(l => l.Split(' ')[1]));
    }

    [Fact]
    public void RunOutOpensAdPanelAndKeepsNoBestTime()
    {
        string[] s = Play("play 1 3", "wait 4", "levels");
        // Waiting past the 3 seconds leaves the AdPanel open, with no win time, no best times and
        // one rewarded video requested.
        Assert.Contains("AdPanel | won:  | best: - - - | video 1", s[1]);
        Assert.Contains("best: - - -", s[2]);
    }

    [Fact]
    public void PauseHoldsTimerAndResumeKeepsTimePlayed()
    {
        string[] s = Play("play 1 100", "wait 40", "pause", "wait 10", "resume", "wait 10", "match 1", "levels");
        Assert.StartsWith("timer 60 ", s[3]);
        Assert.Contains("won: Time 0:52 | best: 0:52 ", s[7]);
    }

    [Fact]
    public void InterstitialTwoMatchesBeforeTheEndAndWinOnTheLast()
    {
        string[] s = Play("play 1 60", "match 4", "match 4", "match 4", "match 4");
        // The last character of each line is the interstitial count: it is 0 after play and after
        // the first match, and 1 from the second match on; WinPanel opens only on the fourth
        // match.
        Assert.Equal("00111", string.Concat(s.Select(l => l[^1])));
        Assert.DoesNotContain("WinPanel", s[3]);
        Assert.Contains("open: WinPanel", s[4]);
    }

    [Fact]
    public void WinShowsTimePlayed()
    {
        Assert.Contains("WinPanel | won: Time 2:05 ", Play("play 1 200", "wait 124", "match 1")[2]);
    }

    [Fact]
    public void BestTimeIsTheLowestPerLevel()
    {
        string[] s = Play("play 1 100", "wait 64", "match 1", "play 1 100", "wait 49", "match 1",
            "play 1 100", "wait 69", "match 1", "play 2 3", "wait 2", "match 1", "levels");
        // Three wins on level 1 keep only the lowest time, and the win on level 2 is stored under
        // its own key.
        Assert.Contains("won: Time 0:03 | best: 0:50 0:03 - ", s[12]);
    }

    [Fact]
    public void LevelPanelShowsWholeMinutesAndNothingNewWithNoTime()
    {
        Assert.Contains("won: Time 1:00 | best: - - 1:00 ", Play("play 3 100", "wait 59", "match 1", "levels")[3]);
    }

    [Fact]
    public void GameOverPanelAndClosingAllPanels()
    {
        string[] s = Play("lose", "close");
        Assert.Contains("GameOverPanel |", s[0]);
        Assert.Contains("open:  |", s[1]);
    }
}
