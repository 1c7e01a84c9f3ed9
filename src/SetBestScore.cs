/*
 * Shows a saved best time for one deck, difficulty and level in this object's Text as
 * minutes:seconds whenever the object is enabled, reading two PlayerPrefs integers whose keys
 * share one prefix.
 */
using UnityEngine;
using UnityEngine.UI;
public class SetBestScore: MonoBehaviour
{ 
     public string Deck; 
     public string Dificulty;
     public string level;
     string BsPref;
     private void OnEnable()
    {   BsPref = Deck + Dificulty + level;
        // With example values "A", "Easy" and "3", the keys are "AEasy3m" and "AEasy3s".
        string minuti = BsPref + "m";
        string sekunde = BsPref + "s";
        // With no time kept, the text is left as it was.
        if (PlayerPrefs.HasKey(sekunde) && PlayerPrefs.GetInt(sekunde) < 10)
        {
            // Seconds below ten get a zero, so 1 and 5 show as 1:05.
            gameObject.GetComponent<Text>().text = (PlayerPrefs.GetInt(minuti)) + ":0" + (PlayerPrefs.GetInt(sekunde));
        }
        else if(PlayerPrefs.HasKey(sekunde) && PlayerPrefs.GetInt(sekunde) >= 10)
        {
            gameObject.GetComponent<Text>().text = (PlayerPrefs.GetInt(minuti)) + ":" + (PlayerPrefs.GetInt(sekunde));

        }
    }

}
