/*
 * Reads the integer saved under "AirRaceAirHyouji" once, at start, and shows the renderer only if
 * it is 2. Later changes to the saved value are not picked up.
 */
using UnityEngine;


[System.Serializable]
public class AirDisplaySavedTwo : MonoBehaviour {
    private int airHyouji;

	void Start () {
                airHyouji = PlayerPrefs.GetInt ("AirRaceAirHyouji");
        if (airHyouji == 2)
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
