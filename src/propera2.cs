/*
 * Spins this object about its local z axis at 1000 degrees per second and stops once gameMode
 * becomes 3 after a crash.
 */
using UnityEngine;


[System.Serializable]
public class propera2 : MonoBehaviour {

	void Start () {

	}

	void Update () {

        if (GameController.gameMode != 3)
        {
            transform.Rotate(0, 0, 1000 * Time.deltaTime);
        }

	}
}
