/*
 * Orbits the camera around the object named "airplane" about the world up axis at 30 degrees per
 * second, keeping its distance.
 */
using UnityEngine;


[System.Serializable]
public class menuCamera : MonoBehaviour {
	private GameObject airPlaneObj; 

	void Start () {
		airPlaneObj = GameObject.Find("airplane");
	}

	void Update () {
		transform.RotateAround(airPlaneObj.transform.position, new Vector3(0,1,0), 30 * Time.deltaTime);
	}
}
