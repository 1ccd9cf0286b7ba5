using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameOverUI : MonoBehaviour
{
	void OnEnable()
	{
		// quảng cáo hiện ngẫu nhiên trong khoảng 0 tới 2
		int quangcao = Random.Range(0, 2);
		// Integer Random.Range excludes the max, so this is 0 or 1 and the ad flag is set about
		// half the time.
		if (quangcao == 1)
		{
			PlayerPrefs.SetInt("QUANGCAO", 1);
		}
		// bắt đầu chạy chậm
		StartCoroutine(WaitGameOver());
		// WaitForSeconds counts scaled time, so at 0.1 the 0.2s wait lasts about 2 real seconds.
		Time.timeScale = 0.1f;
	}
	IEnumerator WaitGameOver()
	{
		// chờ 0.2s
		yield return new WaitForSeconds(0.2f);
		// The time scale carries over into the next scene, so it is reset before loading.
		Time.timeScale = 1;
		// set thua
		PlayerPrefs.SetInt("YOUWIN", 0);
		// chuyển level Summary để hiện điểm,xem quảng cáo...
		Application.LoadLevel("SUMMARY");
		yield return 0;
	}
}
