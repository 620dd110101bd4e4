/*
 * Tilts this object while steering in gameMode 1, reading the same inputs as airplane: Android
 * touches in the lower-left or lower-right quarter, or the left and right keys elsewhere. Turning
 * writes 0.5 or -0.5 directly into the local rotation quaternion's z component, and letting go
 * writes 0.
 */
using UnityEngine;


[System.Serializable]
public class katamuki : MonoBehaviour {
    public int ScreenWidth;
    public int ScreenHeight;


	void Start () {
        ScreenWidth = Screen.width;
        ScreenHeight = Screen.height;
	}

	void Update () {

        //キー操作と、軸ひねる動き
        if (GameController.gameMode == 1)
        {

            if (SystemInfo.operatingSystem.Contains("Android"))
            {               
               if (Input.touchCount > 0){
            if (Input.GetTouch(0).position.x < ScreenWidth/2
                && Input.GetTouch(0).position.y < ScreenHeight/2)
            {
                // Left input gives +0.5 and right gives -0.5, the opposite sign to the yaw that
                // airplane applies for the same input.
                SetLocalRotationZ(0.5f);
            }
            else if (Input.touchCount > 0){
                if (Input.GetTouch(0).position.x > ScreenWidth / 2
                && Input.GetTouch(0).position.y < ScreenHeight / 2)
            {
                SetLocalRotationZ(-0.5f);
            }
            else
            SetLocalRotationZ(0);}
        }
            else
            SetLocalRotationZ(0);}
            else
            {
            if (Input.GetKey("right"))
            {
                SetLocalRotationZ(-0.5f);
            }
            else if (Input.GetKey("left"))
            {
                SetLocalRotationZ(0.5f);
            }
            else
            SetLocalRotationZ(0);     }
        }
	}

    /// <summary>
    /// Only the quaternion's raw z changes while x, y and w keep their current values, so the
    /// resulting tilt depends on them and is not a fixed angle.
    /// </summary>
    private void SetLocalRotationZ(float z)
    {
        Quaternion rotation = transform.localRotation;
        rotation.z = z;
        transform.localRotation = rotation;
    }
}
