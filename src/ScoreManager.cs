/*
 * Keeps the lowest time per level, saved as minutes and seconds under BsPref plus "m" and "s".
 */
using UnityEngine;
public class ScoreManager
{
    // The level being played: Deck + Dificulty + level.
    public static string BsPref;

    public static void BestScore(int vreme)
    {
        string minuti = BsPref + "m";
        string sekunde = BsPref + "s";
        // With no seconds key yet, any time is stored; 125 is stored as 2 and 5.
        if (!PlayerPrefs.HasKey(sekunde) || vreme < PlayerPrefs.GetInt(minuti) * 60 + PlayerPrefs.GetInt(sekunde))
        {
            PlayerPrefs.SetInt(minuti, vreme / 60);
            PlayerPrefs.SetInt(sekunde, vreme % 60);
        }
    }
}
