/*
 * Tracks a static lock flag; setting it true hides and locks the cursor, while false shows and
 * frees it.
 */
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

			if(Cursor.visible)
			{
				Cursor.lockState = CursorLockMode.None;
			}else{
				Cursor.lockState = CursorLockMode.Locked;
			}
		}
	}

}
