using UnityEngine;

public class JoystickEvent : MonoBehaviour {
		public EasyJoystick playerJoyStick;
		
		public Transform player;


		// Use this for initialization
		void Start () {
		// Overwrites any Inspector value and needs an object tagged Player, or this throws.
		player = GameObject.FindGameObjectWithTag("Player").transform;

		playerJoyStick.XAxisTransform = player.transform;
		playerJoyStick.YAxisTransform = player.transform;

		playerJoyStick.yAxisGravity = 10;
		}
		
		// Update is called once per frame
		void Update () {

		}	
		// subscribe to joystick events when enabled
		public void OnEnable()
		{
	
			EasyJoystick.On_JoystickMove += On_JoystickMove;
			EasyJoystick.On_JoystickMoveEnd += On_JoystickMoveEnd;
		
			
		
		}
		
		// Don't forget to remove all events when disabled
		public void OnDisable()
		{
			EasyJoystick.On_JoystickMove -= On_JoystickMove;
			EasyJoystick.On_JoystickMoveEnd -= On_JoystickMoveEnd;
		
			
		}
		
		// Don't forget to remove all events when destroyed
		void OnDestroy()
		{
			EasyJoystick.On_JoystickMove -= On_JoystickMove;
			EasyJoystick.On_JoystickMoveEnd -= On_JoystickMoveEnd;
		}
		
		// called when joystick moves end
		public void On_JoystickMoveEnd( MovingJoystick move){
			
			
			// Both branches play idle, so releasing any joystick returns the player to idle.
			if(move.joystickName == "Move_Turn_JoyStick")
			{
		

				
				player.GetComponent<Animator>().Play("idle");
				
				

			}
			else{
   
				
				player.GetComponent<Animator>().Play("idle");
				
				
			}
			
		}
		
		//called when joystick moving
		void On_JoystickMove(MovingJoystick move){
		Debug.Log("Move");

			if(move.joystickName == "Move_Turn_JoyStick")
			{
			

				// Only the y axis is used: |y| in (0, 0.5) plays walk and |y| of 0.5 or more plays
				// run. At y = 0 neither plays, so the current animation continues.
				if(Mathf.Abs(move.joystickAxis.y) >0 && Mathf.Abs(move.joystickAxis.y) < 0.5){
				player.GetComponent<Animator>().Play("walk");
				

				}
				else if(Mathf.Abs(move.joystickAxis.y) >= 0.5){

				player.GetComponent<Animator>().Play("run");
				

				}


				
			}

		}
		
		
		
}
