/*
 * Keeps race state in the shared static gameMode: Start sets 2, waiting for START, and scales the
 * font by screen width over 850. START in OnGUI moves it to 1. Once poleCount is 0 or gameMode is
 * 3, OnGUI shows CLEAR or GAME OVER and a MENU button that loads Menu. Each press messages the
 * SEpush object.
 */
using UnityEngine;


[System.Serializable]
public class GameController : MonoBehaviour {
    //0 titlescene 1 ゲーム途中 2 まだゲームスタートしてない 3 落ちた
    public static int gameMode;
    public int poleCount;
    private int sw;
    private int sh;
    //JForTablet
    public GUIStyle labelStyle1;

	void Start () {
        gameMode = 2;
        sw = Screen.width;
        sh = Screen.height;
        float scale = sw / 850.0f;
        labelStyle1.fontSize = (int)(40 * scale);
	}

    void MinusPole()
    {
        poleCount--;
    }

    void OnGUI()
    {
        if (gameMode == 2)
        {
            // With integer math at 850 by 480, this rect is (340, 192, 170, 96).
            if (GUI.Button(new Rect(sw * 8 / 20, sh * 8 / 20, sw / 5, sh / 5), "START", labelStyle1))
            {
                gameMode = 1;
                GameObject.Find("SEpush").SendMessage("SeON");
            }
        }
        if (poleCount == 0)
        {
            GUI.Label(new Rect(sw * 10 / 20, sh * 6 / 20, 0, 0), "CLEAR", labelStyle1);
        }
        if (gameMode == 3)
        {
            GUI.Label(new Rect(sw * 10 / 20, sh * 6 / 20, 0, 0), "GAME OVER", labelStyle1);
        }
        if (poleCount == 0 || gameMode == 3)
        {
            if (GUI.Button(new Rect(sw * 8 / 20, sh * 12 / 20, sw / 5, sh / 5), "MENU", labelStyle1))
            {
                GameObject.Find("SEpush").SendMessage("SeON");
                Application.LoadLevel("Menu");
            }
        }
    }
}
