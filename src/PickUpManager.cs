/*
 * Spawns copies of seven pickup prefabs beside chosen waypoints when the scene starts. Start looks
 * up the waypoint parent first, then each Instantiate method walks its own index array and places
 * one prefab copy per entry. Spawned copies are not kept in any field.
 */
using UnityEngine;

public class PickUpManager : MonoBehaviour {

	public GameObject PathParent;
	public GameObject Stars;
	public GameObject Cash;
	public GameObject Fuel;
	public GameObject HealthPack;
	public GameObject SlowMotion;
	public GameObject Boost;
	public GameObject Revive;

	/// <summary>
	/// Each entry is a child index under PathParent, and every entry spawns one copy, so a repeated
	/// index spawns two. An empty array spawns nothing, and an index past the child count makes
	/// GetChild throw.
	/// </summary>
	public int[] StarPoints;
	public int[] CashPoints;
	public int[] FuelPoints;
	public int[] HealthPoints;
	public int[] SlowMPoints;
	public int[] BoostPoints;
	public int[] RevivePoints;


	// Use this for initialization
	void Start () {
		
		// Replaces any inspector value and must run before the spawn calls, which all read
		// PathParent's children.
		PathParent = GameObject.Find("Waypoint Manager/Player");

		InstantiateStars();
		InstantiateCash();
		InstantiateFuel();
		InstantiateHealth();
		InstantiateSlowMo();
		InstantiateBoost();
		InstantiateRevive();


	}
	
	// Update is called once per frame
	void Update () {
		
	}


	void InstantiateStars(){
		// For example, StarPoints {2, 5} spawns two stars at the positions of children 2 and 5.
		// Each star gets its own integer x offset from Random.Range(15, -15), with y and z
		// unchanged.
		for (int i = 0; i <= StarPoints.Length-1; i++) {
			Instantiate(Stars, (PathParent.transform.GetChild(StarPoints[i])).transform.position + new Vector3( Random.Range(15, -15),0,0 ) , Quaternion.identity);	
		}
	}

	void InstantiateCash(){
		for (int i = 0; i <= CashPoints.Length-1; i++) {
			Instantiate(Cash, (PathParent.transform.GetChild(CashPoints[i])).transform.position + new Vector3( Random.Range(15, -15),0,0 ) , Quaternion.identity);	
		}
	}

	void InstantiateFuel(){
		for (int i = 0; i <= FuelPoints.Length-1; i++) {
			Instantiate(Fuel, (PathParent.transform.GetChild(FuelPoints[i])).transform.position + new Vector3( Random.Range(15, -15),0,0 ) , Quaternion.identity);	
		}
	}

	void InstantiateHealth(){
		for (int i = 0; i <= HealthPoints.Length-1; i++) {
			Instantiate(HealthPack, (PathParent.transform.GetChild(HealthPoints[i])).transform.position + new Vector3( Random.Range(15, -15),0,0 ) , Quaternion.identity);	
		}
	}

	void InstantiateSlowMo(){
		for (int i = 0; i <= SlowMPoints.Length-1; i++) {
			Instantiate(SlowMotion, (PathParent.transform.GetChild(SlowMPoints[i])).transform.position + new Vector3( Random.Range(15, -15),0,0 ) , Quaternion.identity);	
		}
	}

	void InstantiateBoost(){
		for (int i = 0; i <= BoostPoints.Length-1; i++) {
			Instantiate(Boost, (PathParent.transform.GetChild(BoostPoints[i])).transform.position + new Vector3( Random.Range(15, -15),0,0 ) , Quaternion.identity);	
		}
	}

	void InstantiateRevive(){
		for (int i = 0; i <= RevivePoints.Length-1; i++) {
			Instantiate(Revive, (PathParent.transform.GetChild(RevivePoints[i])).transform.position + new Vector3( Random.Range(15, -15),0,0 ) , Quaternion.identity);	
		}
	}
}
