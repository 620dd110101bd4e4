/*
 * Drives the player's plane. In gameModes 0 to 2 it flies forward at 20 units per second. In mode
 * 1 it also turns, using the left and right keys or, on Android, touches in the lower screen
 * corners. It publishes whether it is turning through the static turnON. A collision during play
 * with anything not named "pole" plays a sound, spawns four effect objects and sets gameMode to 3.
 */
using UnityEngine;


[System.Serializable]
public class airplane : MonoBehaviour {
	public GameObject projectile;
    public GameObject projectile2;
    //操作
    public static int turnON;//0is　off 1is on
    public int ScreenWidth;
    public int ScreenHeight;
	
	void Start () {
        ScreenWidth = Screen.width;
        ScreenHeight = Screen.height;
	}

	void Update () {
        ////gamemode
        if (GameController.gameMode == 0 ||//titlescene
            GameController.gameMode == 1 ||//ゲーム途中
            GameController.gameMode == 2)//まだゲームスタートしてないとき
        {
            //一定方向に進む
            transform.position += this.transform.forward * 20 * Time.deltaTime;
        }
        //ゲーム中のみ以下の操作機能実行
        if (GameController.gameMode == 1)
        {
            //キー操作と、軸ひねる動き
            if (SystemInfo.operatingSystem.Contains("Android"))
            {          
               if (Input.touchCount > 0){
            // Touch positions are measured in pixels from the bottom-left, so this tests the
            // lower-left quarter of the screen. A touch there turns the plane left at 200 degrees
            // per second.
            if (Input.GetTouch(0).position.x < ScreenWidth/2
                && Input.GetTouch(0).position.y < ScreenHeight/2)
            {
                transform.Rotate(0, -200 * Time.deltaTime, 0);
                turnON = 1;
            }
            else if (Input.touchCount > 0){
            // A touch in the lower-right quarter turns the plane right. A touch anywhere in the
            // upper half causes no turn and leaves turnON at 0.
            if (Input.GetTouch(0).position.x > ScreenWidth/2
                && Input.GetTouch(0).position.y < ScreenHeight/2)
            {
                transform.Rotate(0, 200 * Time.deltaTime, 0);
                turnON = 1;
            }
            else
            turnON = 0;}
        }
            else
            turnON = 0;}
            else
            {           if (Input.GetKey("right"))
            {
                // The keyboard branch runs on any system whose name does not contain "Android".
                // Right is checked first, so holding both keys turns right.
                transform.Rotate(0, 200 * Time.deltaTime, 0);
                turnON = 1;
            }
            else if (Input.GetKey("left"))
            {
                transform.Rotate(0, -200 * Time.deltaTime, 0);
                turnON = 1;
            }
            else
            turnON = 0;}
        }
	}



	public void OnCollisionEnter(Collision collision)
	{
        // Contacts with an object named pole are ignored here. The pole's own handler reacts to
        // the plane by its name.
        if (collision.gameObject.name != "pole")
        {
            if (GameController.gameMode == 1)
            {
                GameObject.Find("SEout").SendMessage("SeON");
                Instantiate(projectile, transform.position, transform.rotation);
                // The three projectile2 copies sit 0.6 units away in world axes. The offsets do
                // not rotate with the plane.
                Instantiate(projectile2, transform.position + new Vector3(0, 0, 0.6f), transform.rotation);
                Instantiate(projectile2, transform.position + new Vector3(-0.6f, 0, -0.6f), transform.rotation);
                Instantiate(projectile2, transform.position + new Vector3(0.6f, 0, -0.6f), transform.rotation);
                // Mode 3 stops forward flight, steering and the propeller spin. Because the check
                // above requires mode 1, the crash runs only once.
                GameController.gameMode = 3;//落ちる時の盛り上がりの動き
            }
        }
	}
}
