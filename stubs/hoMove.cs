// Stand-in for the mover of an outside waypoint package, which can't be had here: called members only.
using UnityEngine;

public class hoMove : MonoBehaviour {

	/// <summary>
	/// The object whose children are the waypoints, like "Waypoint Manager/Player".
	/// </summary>
	public GameObject path;

	/// <summary>
	/// Puts this object at waypoint index of the path.
	/// </summary>
	public void moveTo (int index) {
		transform.position = path.transform.GetChild (index).position;
	}
}
