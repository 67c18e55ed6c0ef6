/*
 * xUnit tests that build a scene with Scenes, set prefs, run frames or call button methods. They
 * then check the shown object names, the prefs file, the requested level or placed positions. All
 * tests share static engine state and one prefs file, so parallel runs are turned off and the
 * constructor removes the file before each test. Prefs set before a scene's first frame are in
 * place when that frame runs.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts share the prefs file, the input and the scene.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class ScriptTests {

	const string Prefs = "PlayerPrefs.txt";

	public ScriptTests () {
		// xUnit builds a new instance for each test, so each begins with no prefs file;
		// File.Delete does nothing when the file is missing.
		File.Delete (Prefs);
	}

	// The showroom after its first frame, as the player first sees it.
	static CarShop Load () {
		CarShop shop = Scenes.CarShop ();
		Engine.Frame (0.1f);
		return shop;
	}

	// Names of the shown objects the shop switches: those with no component on them.
	static string Shown () {
		// Any component counts, so the shop object, CashText and ArrowButtons drop out; names come
		// in creation order, like "Car2 Car2Stats NextBtn".
		return string.Join (" ", Engine.objects.Where (o => o.activeInHierarchy && o.GetComponent<Component> () == null).Select (o => o.name));
	}

	static int Pref (string key) {
		return PlayerPrefs.GetInt (key, 0);
	}

	[Fact]
	public void NextGoesFromCarOneToFourAndBack () {
		// A value of 1 marks a car bought, as the purchase test shows, so car 3, left at 0, shows
		// its lock and purchase button.
		PlayerPrefs.SetInt ("IS_CAR2_LOCKED", 1);
		PlayerPrefs.SetInt ("IS_CAR4_LOCKED", 1);
		CarShop shop = Load ();
		shop.NextCarButton ();
		Assert.Equal ("Car2 Car2Stats NextBtn", Shown ());
		Assert.Equal (2, Pref ("OPPONENT_CAR"));
		Input.HoldKey (KeyCode.RightArrow);
		Engine.Frame (0.1f);
		Assert.Equal ("Car3 Car3Stats Car3LockImg PurchaseButton", Shown ());
		// Landing on locked car 3 keeps OPPONENT_CAR at 2, the last owned car shown.
		Assert.Equal (2, Pref ("OPPONENT_CAR"));
		shop.NextCarButton ();
		Assert.Equal ("Car4 Car4Stats NextBtn", Shown ());
		Assert.Equal (4, Pref ("OPPONENT_CAR"));
		shop.NextCarButton ();
		Assert.Equal ("Car1 Car1Stats NextBtn", Shown ());
		Assert.Equal (1, Pref ("OPPONENT_CAR"));
	}

	[Fact]
	public void PreviousGoesFromCarOneToFourThreeTwoOnTheCopies () {
		PlayerPrefs.SetInt ("IS_CAR3_LOCKED", 1);
		CarShop shop = Load ();
		shop.PreviousCarButton ();
		// Previous from Car1 goes to the copies, starting at Car4Copy; locked cars leave
		// OPPONENT_CAR as it was.
		Assert.Equal ("Car4Copy Car4Stats Car4LockImg PurchaseButton", Shown ());
		Assert.Equal (1, Pref ("OPPONENT_CAR"));
		Input.HoldKey (KeyCode.LeftArrow);
		Engine.Frame (0.1f);
		Assert.Equal ("Car3Copy Car3Stats NextBtn", Shown ());
		Assert.Equal (3, Pref ("OPPONENT_CAR"));
		shop.PreviousCarButton ();
		Assert.Equal ("Car2Copy Car2Stats Car2LockImg PurchaseButton", Shown ());
		Assert.Equal (3, Pref ("OPPONENT_CAR"));
		shop.PreviousCarButton ();
		Assert.Equal ("Car1Copy Car1Stats NextBtn", Shown ());
		Assert.Equal (1, Pref ("OPPONENT_CAR"));
	}

	[Fact]
	public void CashBuysEachCarAtItsPrice () {
		PlayerPrefs.SetInt ("TOTAL_CASH", 80000);
		CarShop shop = Load ();
		// 80000 - 10000 - 20000 - 50000 leaves exactly 0, so the last buy succeeds with cash equal
		// to the price.
		int[] prices = { 10000, 20000, 50000 };
		int cash = 80000;
		for (int car = 2; car <= 4; car++) {
			shop.NextCarButton ();
			shop.OnPurchaseButtonPressed ();
			cash -= prices[car - 2];
			Assert.Equal (cash, Pref ("TOTAL_CASH"));
			Assert.Equal (1, Pref ("IS_CAR" + car + "_LOCKED"));
			Assert.Equal (car, Pref ("OPPONENT_CAR"));
			Assert.Equal ("Car" + car + " Car" + car + "Stats NextBtn", Shown ());
		}
	}

	[Fact]
	public void TooLittleCashOnlyWarns () {
		// 9999 is one under the cheapest price, 10000.
		PlayerPrefs.SetInt ("TOTAL_CASH", 9999);
		CarShop shop = Load ();
		string prefs = File.ReadAllText (Prefs);
		for (int car = 4; car >= 2; car--) {
			shop.PreviousCarButton ();
			// The warning is hidden before each press, so the assertion proves that this press
			// showed it.
			shop.InsuffCashImg.SetActive (false);
			shop.OnPurchaseButtonPressed ();
			Assert.Equal ("Car" + car + "Copy Car" + car + "Stats Car" + car + "LockImg PurchaseButton InsuffCashImg", Shown ());
		}
		Assert.Equal (prefs, File.ReadAllText (Prefs));
	}

	[Fact]
	public void Car2UnlockOwnsCar2WithoutCash () {
		PlayerPrefs.SetInt ("TOTAL_CASH", 5000);
		CarShop shop = Load ();
		string prefs = File.ReadAllText (Prefs);
		shop.Car2Unlock ();
		Assert.Equal (prefs, File.ReadAllText (Prefs));
		shop.NextCarButton ();
		// 5000 is short, so this only warns; Car2Unlock then owns car 2 while TOTAL_CASH stays
		// 5000.
		shop.OnPurchaseButtonPressed ();
		shop.Car2Unlock ();
		Assert.Equal ("Car2 Car2Stats NextBtn", Shown ());
		Assert.Equal (1, Pref ("IS_CAR2_LOCKED"));
		Assert.Equal (2, Pref ("OPPONENT_CAR"));
		Assert.Equal (5000, Pref ("TOTAL_CASH"));

		// Already owned: the first Update unlocks car 2's copy shown, and no later one does.
		shop = Scenes.CarShop ();
		// The new scene keeps IS_CAR2_LOCKED at 1 from above; Car2Copy is index 6, shown here with
		// its lock.
		shop.cars[0].SetActive (false);
		shop.cars[6].SetActive (true);
		shop.Car2LockImg.SetActive (true);
		Engine.Frame (0.1f);
		Assert.Equal ("Car2Copy Car1Stats NextBtn", Shown ());
		Assert.Equal (2, Pref ("OPPONENT_CAR"));
		shop.Car2LockImg.SetActive (true);
		Engine.Frame (0.1f);
		Assert.True (shop.Car2LockImg.activeInHierarchy);
	}

	[Fact]
	public void StartChoosesCarOneAndTheLabelShowsCash () {
		PlayerPrefs.SetInt ("OPPONENT_CAR", 3);
		PlayerPrefs.SetInt ("TOTAL_CASH", 25000);
		CarShop shop = Load ();
		// The saved 3 is replaced by 1 on the first frame.
		Assert.Equal (1, Pref ("OPPONENT_CAR"));
		Assert.Equal ("25000", shop.CashTExt.text);
	}

	[Fact]
	public void LeavingAsksForTheMenuOrLevelSelection () {
		CarShop shop = Load ();
		Input.HoldKey (KeyCode.Escape);
		Engine.Frame (0.1f);
		Assert.Equal ("DummyMenu", Application.requestedLevel);
		shop.AppScene ();
		Assert.Equal ("LevelSelectionScene", Application.requestedLevel);
		shop.MainMenu ();
		Assert.Equal ("DummyMenu", Application.requestedLevel);
	}

	[Fact]
	public void LoadingRisesEighteenAWholeSecondThenLoadsPastSix () {
		FakeLoadingAds loading = Scenes.Loading ();
		Engine.Frame (1f);
		// 18 for each whole second: 5.5 s in reads 5 × 18 = 90%.
		Assert.Equal ("18%", loading.LoadingText.text);
		Engine.Frame (4.5f);
		Assert.Equal ("90%", loading.LoadingText.text);
		Engine.Frame (0.5f);
		// At 6 s nothing is requested; at 6.5 s NextScene is.
		Assert.Null (Application.requestedLevel);
		Engine.Frame (0.5f);
		Assert.Equal (loading.NextScene, Application.requestedLevel);
	}

	[Fact]
	public void PickupsArePlacedAtTheirWaypoints () {
		Scenes.Race ();
		PickUpManager pickups = GameObject.Find ("PickUpManager").GetComponent<PickUpManager> ();
		// Objects made after this count are the ones placed during the frame.
		int scenery = Engine.objects.Count;
		Engine.Frame (0.1f);
		// Kinds are listed in the order the placed copies are expected, each going through its
		// points in order.
		var kinds = new[] {
			(pickups.Stars, pickups.StarPoints), (pickups.Cash, pickups.CashPoints), (pickups.Fuel, pickups.FuelPoints),
			(pickups.HealthPack, pickups.HealthPoints), (pickups.SlowMotion, pickups.SlowMPoints),
			(pickups.Boost, pickups.BoostPoints), (pickups.Revive, pickups.RevivePoints) };
		GameObject[] placed = Engine.objects.Skip (scenery).ToArray ();
		int n = 0;
		foreach (var (kind, points) in kinds) {
			foreach (int point in points) {
				Vector3 waypoint = pickups.PathParent.transform.GetChild (point).position;
				Vector3 position = placed[n++].transform.position;
				Assert.Equal (kind.name, placed[n - 1].name);
				// x may be off the waypoint by -14 to 15, but y and z must match exactly; for
				// example, a star at waypoint 2 sits at y 2, z 200.
				Assert.InRange (position.x - waypoint.x, -14, 15);
				Assert.Equal ((waypoint.y, waypoint.z), (position.y, position.z));
			}
		}
		// 3 + 2 + 1 + 1 + 1 + 2 + 0 = 10 copies, and no more.
		Assert.Equal (n, placed.Length);
	}

	[Fact]
	public void TestingMovesTheCarToWaypointPos () {
		testing car = Scenes.Race ();
		Engine.Frame (0.1f);
		Assert.Equal (GameObject.Find ("Waypoint Manager/Player").transform.GetChild (car.pos).position, car.transform.position);
	}

	[Fact]
	public void ButtonAnimPlaysBothArrows () {
		Load ();
		AnimationPlayer arrows = GameObject.Find ("ArrowButtons").GetComponent<AnimationPlayer> ();
		arrows.buttonAnim ();
		// Both clips stay playing, so they must sit on different layers: Play stops the others on
		// its clip's layer.
		Assert.Equal (new[] { "RightButton", "LeftButton" }, arrows.GetComponent<Animation> ().playing);
	}

	[Fact]
	public void NextAndPreviousFromEachOfTheEightCars () {
		CarShop shop = Load ();
		// For example, index 4, Car4Copy, goes next to 0, Car1, and previous to 7, Car3Copy.
		int[] next = { 1, 2, 3, 0, 0, 1, 2, 3 };
		int[] previous = { 4, 5, 6, 7, 7, 4, 5, 6 };
		for (int i = 0; i < 8; i++) {
			foreach (bool forward in new[] { true, false }) {
				for (int j = 0; j < 8; j++)
					shop.cars[j].SetActive (j == i);
				if (forward)
					shop.NextCarButton ();
				else
					shop.PreviousCarButton ();
				string car = shop.cars[forward ? next[i] : previous[i]].name;
				// "Car3Copy" gives "Car3", so the view must start "Car3Copy Car3Stats "; the lock
				// and button vary, hence StartsWith.
				Assert.StartsWith (car + " " + car.Substring (0, 4) + "Stats ", Shown ());
			}
		}
	}

	[Fact]
	public void PurchaseWithCarOneAndButtonsWithNoCarDoNothing () {
		PlayerPrefs.SetInt ("TOTAL_CASH", 80000);
		CarShop shop = Load ();
		string prefs = File.ReadAllText (Prefs);
		shop.OnPurchaseButtonPressed ();
		Assert.Equal ("Car1 Car1Stats NextBtn", Shown ());
		// With no car shown, next, previous and purchase change neither the view nor the prefs.
		shop.cars[0].SetActive (false);
		shop.NextCarButton ();
		shop.PreviousCarButton ();
		shop.OnPurchaseButtonPressed ();
		Assert.Equal ("Car1Stats NextBtn", Shown ());
		Assert.Equal (prefs, File.ReadAllText (Prefs));
	}

	[Fact]
	public void WaypointOutOfRangeMakesPickupStartThrow () {
		Scenes.Race ();
		// Index 5 is past the five waypoints; Engine passes DoNotWrapExceptions, so the list's
		// ArgumentOutOfRangeException reaches the test unwrapped.
		GameObject.Find ("PickUpManager").GetComponent<PickUpManager> ().FuelPoints = new int[] { 5 };
		Assert.Throws<ArgumentOutOfRangeException> (() => Engine.Frame (0.1f));
	}
}
