using UnityEngine;


[System.Serializable]
public class airplaneMenu : MonoBehaviour {
//variables

	void Start () {

	}

	void Update () {
            transform.position += this.transform.forward * 20 * Time.deltaTime;
	}
}
