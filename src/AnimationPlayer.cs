using UnityEngine;

public class AnimationPlayer : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	/// <summary>
	/// Needs an Animation component on this same GameObject holding both clips.
	/// </summary>
	public void buttonAnim () 
	{
		GetComponent<Animation> ().Play ("RightButton");
		// A layer of its own, so that this Play leaves the right clip playing.
		GetComponent<Animation> ()["LeftButton"].layer = 1;
		GetComponent<Animation> ().Play ("LeftButton");
	}
}
