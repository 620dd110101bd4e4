using System;
using UnityEngine;

[Serializable]
public class Sample : MonoBehaviour
{
	public virtual void OnGUI()
	{
		int q = 0;
		float z = 0f;
		int w;
		q = (w = q) + 1;
		if (GUI.Button(new Rect(z, (float)(w * 100), (float)Screen.width, 100f), "Hide Ad"))
		{
			AdMobManager.instance.hide();
		}
		float ac = 0f;
		int x;
		q = (x = q) + 1;
		if (GUI.Button(new Rect(ac, (float)(x * 100), (float)Screen.width, 100f), "Show Ad"))
		{
			AdMobManager.instance.show();
		}
		float af = 0f;
		int y;
		q = (y = q) + 1;
		if (GUI.Button(new Rect(af, (float)(y * 100), (float)Screen.width, 100f), "Refresh Ad"))
		{
			AdMobManager.instance.refresh();
		}
	}

	public virtual void Main()
	{
	}
}
