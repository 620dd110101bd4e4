/*
 * Places the game camera in one of two modes and draws a button that switches between them. Mode 1
 * pins the camera at a fixed x/z offset from the plane every frame. Mode 2 eases toward an offset
 * from cameraPoint while the plane is not turning, and snaps back into a box around the
 * plane-based offset if it drifts too far. The mode is saved under "AirRaceCameraType" and
 * restored at start.
 */
using UnityEngine;


[System.Serializable]
public class mainCamera : MonoBehaviour {
	//飛行機用
    private GameObject airplaneObj;
    private GameObject cameraPointObj;
    /// <summary>
    /// Holds 1 or 2 after Start, because a missing or zero saved value is turned into 1.
    /// </summary>
    private int CameraType = 1;
    private int sw;
    private int sh;
    //JForTablet
    public GUIStyle labelStyle1;


	void Start () {
        CameraType = PlayerPrefs.GetInt("AirRaceCameraType");
    if (CameraType == 0)
    {
        CameraType = 1;
    }
        if (CameraType == 1)
        {
        
            cameraButtonText = "      A";
        }
        else if (CameraType == 2)
        {
            cameraButtonText = "      B";
        }
        sw = Screen.width;
        sh = Screen.height;
        // The button font scales like the title screen's: 22 at an 850-pixel width and 44 at 1700.
        float scale = sw / 850.0f;
        labelStyle1.fontSize = (int)(22 * scale);
        airplaneObj = GameObject.Find("airplane");
        cameraPointObj = GameObject.Find("cameraPoint");
	}

	void Update () {
        // Only x and z are set, so the camera keeps its own height. A plane at x 100, z 50 puts
        // the camera at x 111, z 29.
        if(CameraType == 1){
            //飛行機斜め後ろから追跡する動き
            SetPositionX(airplaneObj.transform.position.x+11);
            SetPositionZ(airplaneObj.transform.position.z - 21);
                }



        //後ろから主観視点　9～12
        if (CameraType == 2)
        {
            if (airplane.turnON == 0)
            {
                // Each frame the camera covers the gap times deltaTime, so the approach slows as
                // it gets closer. The y gap is fixed at 0, so height never changes.
                Vector3 solution = new Vector3((cameraPointObj.transform.position.x + 11) - transform.position.x, 0, (cameraPointObj.transform.position.z - 21) - transform.position.z);
                transform.position += solution * 1f * Time.deltaTime;
            }

            // Keeps the camera within 10 units in z and 15 in x of the target (plane x+11, z-21).
            // For example, a camera 12 units past the target in z is put back at exactly 10 past,
            // which is plane z-11.
            if (transform.position.z - 10 > airplaneObj.transform.position.z - 21)
            {
                SetPositionZ(airplaneObj.transform.position.z - 11);
            }
            if (transform.position.z + 10 < airplaneObj.transform.position.z - 21)
            {
                SetPositionZ(airplaneObj.transform.position.z - 31);
            }
            if (transform.position.x - 15 > airplaneObj.transform.position.x + 11)
            {
                SetPositionX(airplaneObj.transform.position.x + 26);
            }
            if (transform.position.x + 15 < airplaneObj.transform.position.x + 11)
            {

                SetPositionX(airplaneObj.transform.position.x - 4);
                }
        }
	}

    private void SetPositionX(float x)
    {
        Vector3 position = transform.position;
        position.x = x;
        transform.position = position;
    }

    private void SetPositionZ(float z)
    {
        Vector3 position = transform.position;
        position.z = z;
        transform.position = position;
    }

    /// <summary>
    /// Set in Start from the restored mode and swapped together with it on each press.
    /// </summary>
    private string cameraButtonText = "      A";
    void OnGUI()
    {
        //カメラ切り替えボタン
        if (GUI.Button(new Rect(sw * 181.5f / 200, sh * 20.5f / 100, sw / 11, sh * 1 / 11), cameraButtonText, labelStyle1))
        {
            if (CameraType == 1)
            {
                CameraType = 2;
                cameraButtonText = "      B";
            }
            else if (CameraType == 2)
            {
                CameraType = 1;
                cameraButtonText = "      A";
            }
            // The new mode takes effect in the next Update. It is saved right away, so the next
            // scene load starts in it.
            GameObject.Find("SEpush").SendMessage("SeON");
            //お気に入りでカメラを保存しておく
            PlayerPrefs.SetInt("AirRaceCameraType", CameraType);
        }
    }
}
