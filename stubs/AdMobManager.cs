// Stand-in for the AdMob plug-in's AdMobManager (the ad service is not rebuilt): it keeps whether the banner is shown and prints each call.
using System;

public class AdMobManager
{
	public static AdMobManager instance = new AdMobManager();
	public bool shown;

	public void show()
	{
		shown = true;
		Console.WriteLine("ad: banner shown");
	}

	public void hide()
	{
		shown = false;
		Console.WriteLine("ad: banner hidden");
	}

	public void refresh()
	{
		Console.WriteLine("ad: banner refreshed");
	}
}
