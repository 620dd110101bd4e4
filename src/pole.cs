/*
 * Handles one gate. In gameMode 1 the gate spins, and until it is hit, a marker spawned at the
 * plane points toward it. When the plane hits the gate during play, it disables its own and two
 * linked colliders, notifies GameController and a sound object, and shows an effect. After 1.3
 * seconds the effect and the gate are destroyed.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public class pole : MonoBehaviour {
    public GameObject projectile;
    public GameObject pole1Obj;
    public GameObject pole2Obj;
    public float turnSpeed;
    public GameObject yajirushiObj;
    private GameObject airplaneObj;
    private GameObject yajiClone;
    /// <summary>
    /// Stays 0 while the marker exists. It is set to 1 before Des destroys the marker, so Update
    /// stops moving it.
    /// </summary>
    private int yajiAru;

	void Start () {
        airplaneObj = GameObject.Find("airplane");
        yajiClone = Instantiate(yajirushiObj, airplaneObj.transform.position, transform.rotation) as GameObject;//矢印
	}

	void Update () {

        //矢印の位置
        if (yajiAru == 0)
        {
            yajiClone.transform.position = airplaneObj.transform.position;
            Vector3 vect3 = transform.position - airplaneObj.transform.position;
            // The y part of the direction is dropped, so the marker points level toward the gate.
            yajiClone.transform.forward = new Vector3(vect3.x, 0, vect3.z);
        }
        if (GameController.gameMode == 1)
        {
            //回転
            transform.Rotate(0, turnSpeed * Time.deltaTime, 0);
        }
	}


	public void OnCollisionEnter(Collision collision)
	{
        if (collision.gameObject.name == "airplane")
        {
            if (GameController.gameMode == 1)
            {
                //行き先表示矢印なし
                yajiAru = 1;
                //消えた時に誰かがぶつかってこなくならないように
                gameObject.collider.enabled = false;
                // Disabling the linked objects' colliders stops any further contacts with them
                // during the 1.3 seconds before removal.
                pole1Obj.collider.enabled = false;
                pole2Obj.collider.enabled = false;
                // Called by name through SendMessage. The target object is looked up on every hit.
                GameObject.Find("GameController").SendMessage("MinusPole");
                GameObject.Find("SEshout").SendMessage("SeON");
                StartCoroutine(Des());
            }
        }
	}

//ロールビームが少し魔とってから消える
    IEnumerator Des()
    {
        Destroy(yajiClone);
        // The effect spawns 8 units above the gate. It is destroyed together with the gate after
        // the wait.
        GameObject clone = Instantiate(projectile, new Vector3(transform.position.x, transform.position.y + 8, transform.position.z), transform.rotation) as GameObject;
           yield return new WaitForSeconds(1.3f);
           Destroy(clone);
           Destroy(gameObject);
    }
}
