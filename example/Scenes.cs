/*
 * Builds each scene afresh in code, wiring the fields a scene file would set, and returns the
 * script a host or test drives. Each builder starts with Engine.NewScene, which clears objects,
 * behaviours, pending invokes, held keys and the requested level. PlayerPrefs.txt is not cleared,
 * so saved prefs carry into the next scene.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene in code, as its scene file would: objects, parents, components and the
/// values set in the Inspector.
/// </summary>
public static class Scenes {

	static GameObject Create (string name, bool shown) {
		GameObject o = new GameObject (name);
		o.SetActive (shown);
		return o;
	}

	public static CarShop CarShop () {
		Engine.NewScene ();
		CarShop shop = new GameObject ("CarShop").AddComponent<CarShop> ();
		// Index order matters: the tests expect next from index 3 or 4 to reach index 0, and
		// previous from index 0 to reach Car4Copy at index 4.
		string[] cars = { "Car1", "Car2", "Car3", "Car4", "Car4Copy", "Car1Copy", "Car2Copy", "Car3Copy" };
		shop.cars = new GameObject[cars.Length];
		for (int i = 0; i < cars.Length; i++)
			shop.cars[i] = Create (cars[i], i == 0);
		// Car 1's stats are shown, the locks and purchase button hidden and NextBtn shown, giving
		// the first view "Car1 Car1Stats NextBtn".
		shop.car1Stats = Create ("Car1Stats", true);
		shop.car2Stats = Create ("Car2Stats", false);
		shop.car3Stats = Create ("Car3Stats", false);
		shop.car4Stats = Create ("Car4Stats", false);
		shop.Car2LockImg = Create ("Car2LockImg", false);
		shop.Car3LockImg = Create ("Car3LockImg", false);
		shop.Car4LockImg = Create ("Car4LockImg", false);
		shop.NextBtn = Create ("NextBtn", true);
		shop.PurchaseButton = Create ("PurchaseButton", false);
		shop.InsuffCashImg = Create ("InsuffCashImg", false);
		shop.CashTExt = new GameObject ("CashText").AddComponent<Text> ();
		// Nothing links ArrowButtons to the shop; it is found by name, which needs it active and
		// at the root.
		GameObject arrows = new GameObject ("ArrowButtons");
		arrows.AddComponent<Animation> ();
		arrows.AddComponent<AnimationPlayer> ();
		return shop;
	}

	public static FakeLoadingAds Loading () {
		Engine.NewScene ();
		FakeLoadingAds loading = new GameObject ("Loading").AddComponent<FakeLoadingAds> ();
		loading.LoadingText = new GameObject ("LoadingText").AddComponent<Text> ();
		loading.NextScene = "DummyMenu";
		return loading;
	}

	/// <summary>
	/// Five waypoints under "Waypoint Manager/Player"; cash twice at waypoint 1, no revive.
	/// </summary>
	public static testing Race () {
		Engine.NewScene ();
		GameObject path = new GameObject ("Player");
		path.transform.SetParent (new GameObject ("Waypoint Manager").transform);
		for (int i = 0; i < 5; i++) {
			GameObject waypoint = new GameObject ("Waypoint" + i);
			// Waypoint i sits at (10i, i, 100i), so Waypoint3 is at (30, 3, 300); y and z tell the
			// waypoints apart.
			waypoint.transform.position = new Vector3 (i * 10, i, i * 100);
			waypoint.transform.SetParent (path.transform);
		}

		PickUpManager pickups = new GameObject ("PickUpManager").AddComponent<PickUpManager> ();
		pickups.Stars = new GameObject ("Star");
		pickups.Cash = new GameObject ("Cash");
		pickups.Fuel = new GameObject ("Fuel");
		pickups.HealthPack = new GameObject ("HealthPack");
		pickups.SlowMotion = new GameObject ("SlowMotion");
		pickups.Boost = new GameObject ("Boost");
		pickups.Revive = new GameObject ("Revive");
		// Every index must be below 5, the waypoint count; Cash lists waypoint 1 twice, so two
		// Cash copies go there.
		pickups.StarPoints = new int[] { 0, 2, 4 };
		pickups.CashPoints = new int[] { 1, 1 };
		pickups.FuelPoints = new int[] { 3 };
		pickups.HealthPoints = new int[] { 2 };
		pickups.SlowMPoints = new int[] { 4 };
		pickups.BoostPoints = new int[] { 0, 3 };
		pickups.RevivePoints = new int[] { };

		GameObject car = new GameObject ("Car");
		testing test = car.AddComponent<testing> ();
		test.h = car.AddComponent<hoMove> ();
		test.h.path = path;
		// The tests expect the car at Waypoint3, (30, 3, 300), after one frame.
		test.pos = 3;
		return test;
	}
}
