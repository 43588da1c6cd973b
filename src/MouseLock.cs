using UnityEngine;

public static class MouseLock
{
	static bool mouseLocked = false;


	public static bool MouseLocked
	{
		get{return mouseLocked;}
		set
		{
			mouseLocked = value;
			Cursor.visible = !value;

			// Only showing the cursor releases its lock; hiding it leaves lockState unchanged.
			if(Cursor.visible)
			{
				Cursor.lockState = CursorLockMode.None;
			}else{

			}
		}
	}

}
