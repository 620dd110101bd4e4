using UnityEngine;


[System.Serializable]
public class sea : MonoBehaviour {
//variables
    private GameObject airplaneObj;
    private float timer;

	void Start () {
        airplaneObj = GameObject.Find("airplane");
	}

	void Update () {
        timer += Time.deltaTime;
        if (timer > 1)
        {
            float wx = airplaneObj.transform.position.x;
            Vector3 position = transform.position;
            position.x = wx;
            transform.position = position;
            float wz = airplaneObj.transform.position.z;
            position = transform.position;
            position.z = wz;
            transform.position = position;
            timer = 0;
        }
	}
}
