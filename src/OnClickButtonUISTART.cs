/*
 * Gives UI buttons one public method each for navigation: most load a named scene through
 * Application.LoadLevel, while RATEUS and MOREGAMEBETA open store pages with Application.OpenURL.
 */
using UnityEngine;

public class OnClickButtonUISTART : MonoBehaviour
{
    public void STARTGAME()
    {
        // Loading a scene this way replaces the current scene and its objects.
        Application.LoadLevel("START");
    }
    public void RATEUS()
    {
        Application.OpenURL("https://store.example/apps/details?id=com.example.spaceshooter");
    }
    public void MOREGAMEBETA()
    {
        Application.OpenURL("https://store.example/apps/dev?id=0000000000000000000");
    }

    public void MAINGAME()
    {
        Application.LoadLevel("MAIN");
    }
    public void LOADGAME()
    {
        Application.LoadLevel("LOADDING");
    }
    public void SHOPGAME()
    {
        Application.LoadLevel("SHOP1");
    }
    public void SELECTGAME()
    {
        Application.LoadLevel("SELECT");
    }
    public void NEWGAME()
    {
        Application.LoadLevel("NEWGAME");
    }
    public void MAPGAME()
    {
        Application.LoadLevel("MAP");
    }
}
