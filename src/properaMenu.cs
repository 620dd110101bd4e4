/*
 * Spins this object about its local y axis at 1000 degrees per second, always, with no game-mode
 * check.
 */
using UnityEngine;


[System.Serializable]
public class properaMenu : MonoBehaviour {

	void Start () {

	}

	void Update () {
            transform.Rotate(0, 1000 * Time.deltaTime, 0);
	}
}
