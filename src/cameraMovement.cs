/*
 * Spins the object about its Y axis.
 */
using System;
using UnityEngine;

[Serializable]
public class cameraMovement : MonoBehaviour
{
	private int rotatePosition = 1;

	public int speed = 2;

	public virtual void Start()
	{
		transform.Rotate(Vector3.zero);
	}

	public virtual void Update()
	{
		if (rotatePosition <= 360)
		{
			rotatePosition = (int)(rotatePosition + speed * Time.deltaTime);
			// Rotate adds to the current rotation, so rotatePosition is a per-frame step; the int
			// cast truncates, e.g. 1 + 2*0.016 = 1.03 becomes 1.
			transform.Rotate(new Vector3(0, rotatePosition, 0));
			return;
		}
		rotatePosition = 0;
	}

	public virtual void Main()
	{
	}
}
