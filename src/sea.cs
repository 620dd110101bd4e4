/*
 * Once a second, moves this object's x and z to the plane's while keeping its own height, so it
 * follows the plane in steps.
 */
using UnityEngine;


[System.Serializable]
public class sea : MonoBehaviour {
    private GameObject airplaneObj;
    private float timer;

	void Start () {
        airplaneObj = GameObject.Find("airplane");
	}

	void Update () {
        timer += Time.deltaTime;
        if (timer > 1)
        {
            Vector3 position = transform.position;
            position.x = airplaneObj.transform.position.x;
            position.z = airplaneObj.transform.position.z;
            transform.position = position;
            // Resetting to 0 instead of subtracting 1 discards the overshoot, so each interval
            // runs slightly over one second.
            timer = 0;
        }
	}
}
