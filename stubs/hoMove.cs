// Stand-in for the waypoint mover hoMove and its tween library HOTween.
using UnityEngine;

namespace Holoville.HOTween {
}

public class hoMove : MonoBehaviour {
	public bool paused;
	public void Pause() => paused = true;
	public void Resume() => paused = false;
}
