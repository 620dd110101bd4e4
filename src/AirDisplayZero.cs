/*
 * Every frame, shows this object's renderer while MenuController.airHyouji is 0, which is also the
 * value of an unset int.
 */
using UnityEngine;


[System.Serializable]
public class AirDisplayZero : MonoBehaviour {

	void Start () {

	}

	void Update () {

        if (MenuController.airHyouji == 0)
        {
            gameObject.renderer.enabled = true;
        }
        else
        {
            gameObject.renderer.enabled = false;
        }
	}
}
