// The start: builds the scene and feeds in a player's actions.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Joined with the level number on play, so "play 1 30" makes ScoreManager.BsPref
    /// "ZivotinjeLako1"; each level object's SetBestScore gets the same three parts.
    /// </summary>
    const string Deck = "Zivotinje", Dificulty = "Lako";
    static Text timer, timewon;
    static Text[] levels;
    static GameObject[] panels;
    static Timer tajmer;
    static WinLoseMangaer wlm;

    public static string Build()
    {
        Engine.NewScene();
        AdManager.Instance = new AdManager();
        timer = new GameObject("timer") { tag = "timer" }.AddComponent<Text>();
        tajmer = new GameObject("Timer").AddComponent<Timer>();
        wlm = new GameObject("WinLoseMangaer").AddComponent<WinLoseMangaer>();
        panels = new[] { "PanelZaNivoe", "GameOverPanel", "WinPanel", "AdPanel" }.Select(p => new GameObject(p)).ToArray();
        (wlm.PanelZaNivoe, wlm.GameOverPanel, wlm.WinPanel, wlm.AdPanel) = (panels[0], panels[1], panels[2], panels[3]);
        // A child of WinPanel, so it counts as active, and can be found by its tag, only while
        // WinPanel is open.
        timewon = new GameObject("timewon", wlm.WinPanel) { tag = "timewon" }.AddComponent<Text>();
        levels = new[] { "1", "2", "3" }.Select(l =>
        {
            // The level objects are children of PanelZaNivoe, so when that panel goes from off to
            // on, SetActive runs OnEnable on their components again.
            GameObject o = new GameObject("level " + l, wlm.PanelZaNivoe);
            SetBestScore b = o.AddComponent<SetBestScore>();
            (b.Deck, b.Dificulty, b.level) = (Deck, Dificulty, l);
            return o.AddComponent<Text>();
        }).ToArray();
        // Runs OnEnable and then Start on every active object, so it has to come after all the
        // fields above are set.
        Engine.Begin();
        return State();
    }

    public static string Do(string line)
    {
        string[] a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        int[] n = new int[a.Length];
        string usage = "actions: play L S, wait S, match N, pause, resume, levels, lose, close";
        // Every word after the action must be an integer, or the usage text comes back.
        for (int i = 1; i < a.Length; i++) if (!int.TryParse(a[i], out n[i])) return usage;
        // The key is the action plus its word count, so "play 1 30" gives "play3"; a wrong count,
        // or an empty line (which gives "0"), falls to default.
        switch (a.FirstOrDefault() + a.Length)
        {
            case "play3": wlm.ZatvoriPanel(); ScoreManager.BsPref = Deck + Dificulty + n[1]; tajmer.ZapocniTimer(n[2]); break;
            case "wait2": Engine.Wait(n[1]); break;
            case "match2": wlm.CorrectGuess(n[1]); break;
            case "pause1": tajmer.ZaustaviTimer2(); break;
            case "resume1": tajmer.ZapocniTimer(); break;
            case "levels1": wlm.PrikaziPanelZaNivoe(); break;
            case "lose1": wlm.PrikaziGameOverPanel(); break;
            case "close1": wlm.ZatvoriPanel(); break;
            default: return usage;
        }
        return State();
    }

    /// <summary>
    /// Lists the open panels in the order they were built and shows a level with empty text as "-".
    /// </summary>
    static string State() => $"timer {timer.text} | open: {string.Join(" ", panels.Where(p => p.activeInHierarchy).Select(p => p.name))}"
        + $" | won: {timewon.text} | best: {string.Join(" ", levels.Select(t => t.text == "" ? "-" : t.text))}"
        + $" | video {AdManager.Instance.RewardedVideos}, interstitial {AdManager.Instance.Interstitials}";

    static void Main()
    {
        Console.WriteLine(Build());
        for (string line; (line = Console.ReadLine()) != null;) Console.WriteLine(Do(line));
    }
}
