/*
 * Turns on multitouch at start and, when forMobile is set, reads the current touches each frame.
 */
using System;
using UnityEngine;

[Serializable]
public class mobilebuttons : MonoBehaviour
{
	public bool forMobile;

	public GUITexture focus;

	public GUITexture shoot;

	public virtual void Start()
	{
		Input.multiTouchEnabled = true;
	}

	public virtual void Update()
	{
		if (forMobile)
		{
			Touch[] touches = Input.touches;
		}
	}

	public virtual void Main()
	{
		GUI.Box(new Rect(10, 10, 100, 90), "Loader Menu");
	}
}
