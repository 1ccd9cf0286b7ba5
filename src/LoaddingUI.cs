/*
 * Loads the MAIN scene as soon as this object starts.
 */
using UnityEngine;

public class LoaddingUI : MonoBehaviour
{
	void Start ()
    {
        Application.LoadLevel("MAIN");
	}
}
