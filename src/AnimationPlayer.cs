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
		GetComponent<Animation> ().Play ("LeftButton");
	}
}
