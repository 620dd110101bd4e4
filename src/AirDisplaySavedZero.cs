/*
 * Reads the integer saved under "AirRaceAirHyouji" once, at start, and shows the renderer only if
 * it is 0. A missing key also reads as 0, so this object is visible by default.
 */
using UnityEngine;


[System.Serializable]
public class AirDisplaySavedZero : MonoBehaviour {
    private int airHyouji;

	void Start () {
                airHyouji = PlayerPrefs.GetInt ("AirRaceAirHyouji");
        if (airHyouji == 0)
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
