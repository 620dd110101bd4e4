/*
 * Moves the object forward along its own facing at 20 units per second, with no game-mode check.
 */
using UnityEngine;


[System.Serializable]
public class airplaneMenu : MonoBehaviour {

	void Start () {

	}

	void Update () {
            transform.position += this.transform.forward * 20 * Time.deltaTime;
	}
}
