/*
 * When enabled, sets QUANGCAO to 1 half the time and slows time to 0.1. After 0.2 scaled seconds,
 * about 2 real seconds, it restores normal speed, sets YOUWIN and loads SUMMARY.
 */
using UnityEngine;
using System.Collections;

public class YouWinUI : MonoBehaviour
{
    void OnEnable()
    {
        int _rand = Random.Range(0, 2);
        if (_rand == 1)
        {
            PlayerPrefs.SetInt("QUANGCAO",1);
        }
        StartCoroutine(WaitYouWin());
        Time.timeScale = 0.1f;
        
    }

    IEnumerator WaitYouWin()
    {
        yield return new WaitForSeconds(0.2f);
        Time.timeScale = 1.0f;
        PlayerPrefs.SetInt("YOUWIN", 1);
        Application.LoadLevel("SUMMARY");
        yield return 0;
    }

}
