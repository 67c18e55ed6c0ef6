using UnityEngine;

public class testing : MonoBehaviour {

	public hoMove h;
	/// <summary>
	/// Waypoint index handed to h when the scene starts.
	/// </summary>
	public int pos;

	// Use this for initialization
	void Start () {
		h.moveTo(pos);
	}
}
