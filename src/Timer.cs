/*
 * Runs a one-second countdown through static fields. vreme counts the time left down, and
 * VremeIgranja counts the time played up. ZapocniTimer starts or resumes the countdown.
 * ZaustaviTimer passes the played time on and then stops, while ZaustaviTimer2 only stops. Running
 * out opens the ad panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class Timer : MonoBehaviour
{
    public static int pausetime;
    public static bool pause = false;
    public static int VremeIgranja;
    public static int vreme = 0;
   

    public static Timer instance;
    IEnumerator StartTimer;
    // Use this for initialization
    void Start()
    {
        // Timer.instance is only set here, so other scripts can call it only after Start.
        instance = this;
    }

    public static IEnumerator StartTimerCoroutine()
    {
        // Starting at 3 shows 3, 2, 1 and 0. After the last wait, vreme is -1 and the loop ends.
        while (vreme >= 0)
        {
            GameObject.FindGameObjectWithTag("timer").GetComponent<Text>().text = vreme.ToString();
            vreme--;
            VremeIgranja++;
           
            yield return new WaitForSeconds(1);
        }
        WinLoseMangaer.instance.PrikaziAdPanel();
    }

    public void ZapocniTimer(int vremenivo)
    {
        vreme = vremenivo;
        VremeIgranja = 0;
        StartTimer = StartTimerCoroutine();
        StartCoroutine(StartTimer);
    }

    public void ZapocniTimer()
    {
        // Resumes from the current vreme and goes on counting VremeIgranja.
        StartTimer = StartTimerCoroutine();
        StartCoroutine(StartTimer);
    }

    public void ZaustaviTimer()
    {
        WinLoseMangaer.vreme = VremeIgranja;
        // vreme is negative only once time has run out, so only a stop in time is scored.
        if (vreme >= 0)
        {
            ScoreManager.BestScore(VremeIgranja);
        }
        StopCoroutine(StartTimer);
    }
    public void ZaustaviTimer2()
    {
        StopCoroutine(StartTimer);
    }
}
