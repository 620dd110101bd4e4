/*
 * Runs a timed title screen. Start scales three label fonts to the screen width. OnGUI draws the
 * title twice to give it a shadow and adds a credit line after three seconds. Update loads the
 * Menu scene after five seconds or as soon as any touch is seen.
 */
using UnityEngine;


[System.Serializable]
public class TittleController : MonoBehaviour
{
   //*** 変数 ***//
    private float timer;
    private int sw;
    private int sh;
    //JForTablet
    public float TitleScale;
    public GUIStyle labelStyle1;
    public GUIStyle labelStyle2;
    public GUIStyle labelStyle3;
    void Start()
    {
        sw = Screen.width;
        sh = Screen.height;
        // Fonts are sized against an 850-pixel-wide reference. At a width of 1700 the scale is 2,
        // so the title font becomes 222 and the credit font 56.
        TitleScale = sw / 850.0f;
        labelStyle3.fontSize = (int)(28 * TitleScale);
        labelStyle1.fontSize = (int)(111 * TitleScale);
        labelStyle2.fontSize = (int)(111 * TitleScale);
    }

    void Update()
    {
        timer += Time.deltaTime;
        if (timer > 5)
        {
            Application.LoadLevel("Menu");
        }
        if (Input.touchCount > 0){
            Application.LoadLevel("Menu");
        }
    }


    void OnGUI()
    {
        // The shadow copy is drawn first, offset right and down by small fractions of the screen,
        // so the labelStyle1 copy painted next sits on top of it.
        GUI.Label(new Rect(sw * 15 / 30 + sw / 200, sh * 10 / 20 +sh / 100, 0, 0), "AIR RACE FLIGHT" , labelStyle2);
        GUI.Label(new Rect(sw * 15 / 30, sh * 10 / 20, 0, 0), "AIR RACE FLIGHT" , labelStyle1);
        if (timer > 3.0f) { 
        GUI.Label(new Rect(sw * 15 / 30, sh * 17 / 20, 0, 0), "(c)DorraVan", labelStyle3);
        }
    }
}
