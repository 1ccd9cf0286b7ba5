/*
 * Each time the object is enabled, hides it again after 2 seconds of scaled time.
 */
using UnityEngine;
using System.Collections;

public class msghide : MonoBehaviour
{

	void OnEnable ()
    {
        StartCoroutine(WaitHideMSG());
	}

    IEnumerator WaitHideMSG()
    {
        yield return new WaitForSeconds(2.0f);
        gameObject.SetActive(false);
        yield return 0;
    }
	
}
