using System;
using UnityEngine;

[Serializable]
public class cameraMovement : MonoBehaviour
{
	private int rotatePosition = 1;

	public int speed = 2;

	public virtual void Start()
	{
		base.transform.Rotate(new Vector3((float)0, (float)0, (float)0));
	}

	public virtual void Update()
	{
		if (rotatePosition <= 360)
		{
			rotatePosition = (int)((float)rotatePosition + (float)speed * Time.deltaTime);
			base.transform.Rotate(new Vector3((float)0, (float)rotatePosition, (float)0));
			return;
		}
		rotatePosition = 0;
	}

	public virtual void Main()
	{
	}
}
