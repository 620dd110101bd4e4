/*
 * Reads the integer saved under "AirRaceAirHyouji" once, at start, and shows the renderer only if
 * it is 1. A missing key reads as 0, so the object stays hidden.
 */
using UnityEngine;


[System.Serializable]
public class AirDisplaySavedOne : MonoBehaviour {
    private int airHyouji;

	void Start () {
                airHyouji = PlayerPrefs.GetInt ("AirRaceAirHyouji");
        if (airHyouji == 1)
        {
            gameObject.renderer.enabled = true;
        }
        else
        {
            gameObject.renderer.enabled = false;
        }
	}

	void Update () {

	}
}
