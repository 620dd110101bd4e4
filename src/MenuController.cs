/*
 * Picks one of three airplanes: Start reads the saved choice, 0 when none, into the static
 * airHyouji. The < and > buttons step it back or forward modulo 3, and START saves it under the
 * same key and loads Game. Each press messages the SEpush object.
 */
using UnityEngine;


[System.Serializable]
public class MenuController : MonoBehaviour {
    //表示する飛行機 0 1 2
    public static int airHyouji;
    private int sw;
    private int sh;
    //JForTablet
    public GUIStyle labelStyle1;

	void Start () {
        airHyouji = PlayerPrefs.GetInt("AirRaceAirHyouji");
        sw = Screen.width;
        sh = Screen.height;
        float scale = sw / 850.0f;
        labelStyle1.fontSize = (int)(40 * scale);
	}

    void OnGUI()
    {
        if (GUI.Button(new Rect(sw * 1 / 20, sh * 8 / 20, sw / 10, sh / 5), "<", labelStyle1))
        {
            // Adding 2 steps back without going negative: 0 gives 2.
            airHyouji = (airHyouji + 2) % 3;
            GameObject.Find("SEpush").SendMessage("SeON");
        }
        if (GUI.Button(new Rect(sw * 17 / 20, sh * 8 / 20, sw / 10, sh / 5), ">", labelStyle1))
        {
            airHyouji = (airHyouji + 1) % 3;
            GameObject.Find("SEpush").SendMessage("SeON");
        }
        if (GUI.Button(new Rect(sw * 8 / 20, sh * 15 / 20, sw / 5, sh / 5), "START", labelStyle1))
        {
            PlayerPrefs.SetInt("AirRaceAirHyouji", airHyouji);
            GameObject.Find("SEpush").SendMessage("SeON");
            Application.LoadLevel("Game");
        }
    }
}
