/*
 * Switches the level, win, game-over and ad panels, counts correct guesses toward a win, and shows
 * the winning time. A win and a timeout both stop Timer, which copies the seconds played into
 * vreme. Every panel change resets the guess count.
 */
using UnityEngine;
using UnityEngine.UI;

public class WinLoseMangaer : MonoBehaviour {

    public GameObject PanelZaNivoe;
    public GameObject GameOverPanel;
    public GameObject WinPanel;
    public GameObject AdPanel;


    public static WinLoseMangaer instance;
    /// <summary>
    /// Correct guesses in the current round.
    /// </summary>
    int brpogodaka;

    /// <summary>
    /// Seconds played, written by Timer.ZaustaviTimer before podelivreme reads it.
    /// </summary>
    public static int vreme;
	// Use this for initialization
	void Start () {
        instance = this;
        GameOverPanel.SetActive(false);
        WinPanel.SetActive(false);
        AdPanel.SetActive(false);
	}
    public void ZatvoriPanel()
    {   
        brpogodaka = 0;
        PanelZaNivoe.SetActive(false);
        GameOverPanel.SetActive(false);
        WinPanel.SetActive(false);
        AdPanel.SetActive(false);
    }

    public void PrikaziPanelZaNivoe()
    {
        brpogodaka = 0;
        PanelZaNivoe.SetActive(true);
        GameOverPanel.SetActive(false);
        WinPanel.SetActive(false);
        AdPanel.SetActive(false);

    }

    public void PrikaziWinPanel()
    { 
        // This has to come first so that vreme holds this round's time when podelivreme runs.
        Timer.instance.ZaustaviTimer();
        brpogodaka = 0;
        WinPanel.SetActive(true);
        AdPanel.SetActive(false);       
        GameOverPanel.SetActive(false);
        // The win panel is active by now, and FindGameObjectWithTag finds only active objects.
        podelivreme();
    }

    public void PrikaziGameOverPanel()
    {
        brpogodaka = 0;
        GameOverPanel.SetActive(true);
        AdPanel.SetActive(false);
        WinPanel.SetActive(false);
    }

    public void PrikaziAdPanel()
    {   AdManager.Instance.RequestRewardBasedVideo();
        Timer.instance.ZaustaviTimer();
        brpogodaka = 0;
        AdPanel.SetActive(true);
        WinPanel.SetActive(false);
        GameOverPanel.SetActive(false);
    }
    
    public void CorrectGuess(int brkarata)
    {
        brpogodaka++;
        // With 10 cards, the interstitial is requested on the 8th guess and the win comes on the
        // 10th.
        if(brpogodaka + 2 == brkarata)
        {
            AdManager.Instance.RequestInterstitial();        
        }
        if (brpogodaka == brkarata)
        {
            PrikaziWinPanel();
        }
    }

    void podelivreme()
    {
        if (vreme % 60 < 10)
        {
            // Minutes are vreme / 60 and seconds vreme % 60, so 125 shows "Time 2:05".
            GameObject.FindGameObjectWithTag("timewon").GetComponent<Text>().text = "Time " + ((vreme / 60) + ":0" + (vreme % 60));
        }
        else if(vreme % 60 >= 10)
        {
            GameObject.FindGameObjectWithTag("timewon").GetComponent<Text>().text = "Time " + ((vreme / 60) + ":" + (vreme % 60));
        }
    }
}
