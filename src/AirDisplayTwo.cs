/*
 * Every frame, shows this object's renderer while MenuController.airHyouji is 2 and hides it for
 * any other value.
 */
using UnityEngine;


[System.Serializable]
public class AirDisplayTwo : MonoBehaviour {

	void Start () {

	}

	void Update () {

        if (MenuController.airHyouji == 2)
        {
            gameObject.renderer.enabled = true;
        }
        else
        {
            gameObject.renderer.enabled = false;
        }
	}
}
