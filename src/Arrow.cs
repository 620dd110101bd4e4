/*
 * Rechecks GameController.gameMode every frame and shows the renderer only in mode 1, so the
 * object is hidden before play and after a crash.
 */
using UnityEngine;


[System.Serializable]
public class Arrow : MonoBehaviour {

	void Start () {

	}

	void Update () {
        if (GameController.gameMode == 1)
        {
            gameObject.renderer.enabled = true;
        }
        else
        {
            gameObject.renderer.enabled = false;
        }
	}
}
