/*
 * Every frame, shows this object's renderer while MenuController.airHyouji is 1 and hides it for
 * any other value.
 */
using UnityEngine;


[System.Serializable]
public class AirDisplayOne : MonoBehaviour {

	void Start () {

	}

	void Update () {

        if (MenuController.airHyouji == 1)
        {
            gameObject.renderer.enabled = true;
        }
        else
        {
            gameObject.renderer.enabled = false;
        }
	}
}
