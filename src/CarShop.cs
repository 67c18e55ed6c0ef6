/*
 * Runs a car-selection shop screen where four cars are stepped through by buttons or arrow keys,
 * with unlock state, cash and the chosen car kept in PlayerPrefs. The eight entries of cars hold
 * each car twice. NextCarButton and PreviousCarButton find the first active entry, activate one
 * other entry and set the matching stats panel, lock image, Next and Purchase buttons. The keys
 * IS_CAR2_LOCKED, IS_CAR3_LOCKED and IS_CAR4_LOCKED hold 1 once a car may be used;
 * OnPurchaseButtonPressed and Car2Unlock write them, and the navigation methods read them each
 * time a car is shown. OPPONENT_CAR takes the shown car's number, 1 to 4, only when that car is
 * usable, so showing a locked car leaves the earlier value in place.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarShop : MonoBehaviour {

	public Text CashTExt;
	/// <summary>
	/// Shown when a purchase fails for lack of cash, and hidden after a successful purchase or a
	/// Car2Unlock that acts.
	/// </summary>
	public GameObject InsuffCashImg;
	/// <summary>
	/// Indexes 0 to 3 show cars 1 to 4 and are reached by NextCarButton; indexes 4 to 7 show cars
	/// 4, 1, 2 and 3 and are reached by PreviousCarButton. The code indexes 0 through 7 directly,
	/// so the array needs at least eight entries. For example, car 2 sits at index 1 and at index
	/// 6, which is why every car-2 check tests both.
	/// </summary>
	public GameObject[] cars;
	private int counter;
	/// <summary>
	/// Stats panels for cars 1 to 4; each navigation branch leaves exactly one active, chosen by
	/// the car number rather than by the array index.
	/// </summary>
	public GameObject car1Stats;
	public GameObject car2Stats;
	public GameObject car3Stats;
	public GameObject car4Stats;
	/// <summary>
	/// Lock overlays exist only for cars 2 to 4; car 1 is always usable, and every branch that
	/// shows it hides all three.
	/// </summary>
	public GameObject Car2LockImg;
	public GameObject Car3LockImg;
	public GameObject Car4LockImg;
	/// <summary>
	/// In every branch that sets both, NextBtn and PurchaseButton are set opposite each other: Next
	/// for a usable car, Purchase for a locked one.
	/// </summary>
	public GameObject NextBtn;
	public GameObject PurchaseButton;
	/// <summary>
	/// Keeps Update from calling Car2Unlock more than once per scene load; it is set even when
	/// Car2Unlock changes nothing because car 2 is not on screen.
	/// </summary>
	private bool Once = false;



	// Use this for initialization
	void Start () {
		// Each visit to the shop starts with car 1 as the chosen car, overwriting whatever an
		// earlier visit stored.
		PlayerPrefs.SetInt ("OPPONENT_CAR",1);
	}

	// Update is called once per frame
	void Update () {
		// When IS_CAR2_LOCKED reads 1, the first frame that sees it runs Car2Unlock, which updates
		// the lock UI only if car 2 is the car shown.
		if((PlayerPrefs.GetInt ("IS_CAR2_LOCKED",0) == 1) && !Once){
			Car2Unlock ();
			Once = true;
		}

		// GetKey is true on every frame the key is held, so the load is requested on each of those
		// frames until the scene changes.
		if (Input.GetKey (KeyCode.Escape)) {
			Application.LoadLevel ("DummyMenu");
		}

		// Refreshed every frame so a purchase shows the reduced cash at once; a missing key shows
		// 0.
		CashTExt.text = ""+ PlayerPrefs.GetInt ("TOTAL_CASH", 0);

		// The arrow keys call the same methods as the on-screen buttons, so keyboard and button
		// navigation give the same result.
		if (Input.GetKeyDown (KeyCode.RightArrow)) {
			NextCarButton();
		}

		if(Input.GetKeyDown(KeyCode.LeftArrow)){
			PreviousCarButton();
		}
	}


	//////////// For NEXT Car button ////////////////
	public void NextCarButton(){
		// The branches test entries in index order, and only the first active one is acted on; if
		// none is active, nothing changes. From index i in 0 to 3 the next entry is (i+1) mod 4.
		// From a duplicate in 4 to 7 the step lands back in 0 to 3; for example, index 5 (car 1)
		// goes to index 1 (car 2).
		if(cars[0].activeInHierarchy == true ){
			cars[0].SetActive(false);
			cars[1].SetActive(true);
			cars[2].SetActive(false);
			cars[3].SetActive(false);
			cars[4].SetActive(false);
			cars[5].SetActive(false);
			cars[6].SetActive(false);
			cars[7].SetActive(false);
			car1Stats.SetActive(false);
			car2Stats.SetActive(true);
			car3Stats.SetActive(false);
			car4Stats.SetActive(false);

			// A value of 1 makes car 2 usable: its lock is hidden, Next is offered instead of
			// Purchase, and it becomes the chosen car.
			if(PlayerPrefs.GetInt("IS_CAR2_LOCKED",0) == 1){
				Car2LockImg.SetActive(false);
				Car3LockImg.SetActive(false);
				Car4LockImg.SetActive(false);
				NextBtn.SetActive(true);
				PurchaseButton.SetActive(false);
				PlayerPrefs.SetInt("OPPONENT_CAR",2);
			}

			else if(PlayerPrefs.GetInt("IS_CAR2_LOCKED",0) == 0){
				// With the key at 0 or missing, the lock and the Purchase button are shown and
				// OPPONENT_CAR keeps its last value, so the previously chosen usable car stays
				// selected.
				Car2LockImg.SetActive(true);
				Car3LockImg.SetActive(false);
				Car4LockImg.SetActive(false);
				NextBtn.SetActive(false);
				PurchaseButton.SetActive(true);
				// Only the car-2 locked branches schedule WatchVideo. Invoke finds the method by
				// name after 2 seconds, so this string must keep matching the method name.
				Invoke("WatchVideo",2.0f);
			}

		}

		else if(cars[1].activeInHierarchy == true ){
			cars[0].SetActive(false);
			cars[1].SetActive(false);
			cars[2].SetActive(true);
			cars[3].SetActive(false);
			cars[4].SetActive(false);
			cars[5].SetActive(false);
			cars[6].SetActive(false);
			cars[7].SetActive(false);
			car1Stats.SetActive(false);
			car2Stats.SetActive(false);
			car3Stats.SetActive(true);
			car4Stats.SetActive(false);

			if(PlayerPrefs.GetInt("IS_CAR3_LOCKED",0) == 1){
				Car2LockImg.SetActive(false);
				Car3LockImg.SetActive(false);
				Car4LockImg.SetActive(false);
				NextBtn.SetActive(true);
				PurchaseButton.SetActive(false);
				PlayerPrefs.SetInt("OPPONENT_CAR",3);
			}
			
			else if(PlayerPrefs.GetInt("IS_CAR3_LOCKED",0) == 0){
				Car2LockImg.SetActive(false);
				Car3LockImg.SetActive(true);
				Car4LockImg.SetActive(false);
				NextBtn.SetActive(false);
				PurchaseButton.SetActive(true);
			}
		}

		else if(cars[2].activeInHierarchy == true ){
			cars[0].SetActive(false);
			cars[1].SetActive(false);
			cars[2].SetActive(false);
			cars[3].SetActive(true);
			cars[4].SetActive(false);
			cars[5].SetActive(false);
			cars[6].SetActive(false);
			cars[7].SetActive(false);
			car1Stats.SetActive(false);
			car2Stats.SetActive(false);
			car3Stats.SetActive(false);
			car4Stats.SetActive(true);

			if(PlayerPrefs.GetInt("IS_CAR4_LOCKED",0) == 1){
				Car2LockImg.SetActive(false);
				Car3LockImg.SetActive(false);
				Car4LockImg.SetActive(false);
				NextBtn.SetActive(true);
				PurchaseButton.SetActive(false);
				PlayerPrefs.SetInt("OPPONENT_CAR",4);
			}

			else if(PlayerPrefs.GetInt("IS_CAR4_LOCKED",0) == 0){
				Car2LockImg.SetActive(false);
				Car3LockImg.SetActive(false);
				Car4LockImg.SetActive(true);
				NextBtn.SetActive(false);
				PurchaseButton.SetActive(true);
			}
		}

		else if(cars[3].activeInHierarchy == true ){
			// Wrapping from car 4 back to car 1 needs no lock check, so this branch sets the whole
			// UI for an always-usable car.
			cars[0].SetActive(true);
			cars[1].SetActive(false);
			cars[2].SetActive(false);
			cars[3].SetActive(false);
			cars[4].SetActive(false);
			cars[5].SetActive(false);
			cars[6].SetActive(false);
			cars[7].SetActive(false);
			PlayerPrefs.SetInt("OPPONENT_CAR",1);
			car1Stats.SetActive(true);
			car2Stats.SetActive(false);
			car3Stats.SetActive(false);
			car4Stats.SetActive(false);
			Car2LockImg.SetActive(false);
			Car3LockImg.SetActive(false);
			Car4LockImg.SetActive(false);
			PurchaseButton.SetActive(false);
			NextBtn.SetActive(true);
		}

		//// duplicated cars ////////////

		else if(cars[4].activeInHierarchy == true ){
			// Entries 4 to 7 are activated only by PreviousCarButton; stepping Next from them
			// returns to entries 0 to 3, so index 4 (car 4) wraps to car 1 just as index 3 does.
			cars[0].SetActive(true);
			cars[1].SetActive(false);
			cars[2].SetActive(false);
			cars[3].SetActive(false);
			cars[4].SetActive(false);
			cars[5].SetActive(false);
			cars[6].SetActive(false);
			cars[7].SetActive(false);
			PlayerPrefs.SetInt("OPPONENT_CAR",1);
			car1Stats.SetActive(true);
			car2Stats.SetActive(false);
			car3Stats.SetActive(false);
			car4Stats.SetActive(false);
			Car2LockImg.SetActive(false);
			Car3LockImg.SetActive(false);
			Car4LockImg.SetActive(false);
			PurchaseButton.SetActive(false);
			NextBtn.SetActive(true);
		}

		else if(cars[5].activeInHierarchy == true ){
			cars[0].SetActive(false);
			cars[1].SetActive(true);
			cars[2].SetActive(false);
			cars[3].SetActive(false);
			cars[4].SetActive(false);
			cars[5].SetActive(false);
			cars[6].SetActive(false);
			cars[7].SetActive(false);
			car1Stats.SetActive(false);
			car2Stats.SetActive(true);
			car3Stats.SetActive(false);
			car4Stats.SetActive(false);
			
			if(PlayerPrefs.GetInt("IS_CAR2_LOCKED",0) == 1){
				Car2LockImg.SetActive(false);
				Car3LockImg.SetActive(false);
				Car4LockImg.SetActive(false);
				NextBtn.SetActive(true);
				PurchaseButton.SetActive(false);
				PlayerPrefs.SetInt("OPPONENT_CAR",2);
			}
			
			else if(PlayerPrefs.GetInt("IS_CAR2_LOCKED",0) == 0){
				Car2LockImg.SetActive(true);
				Car3LockImg.SetActive(false);
				Car4LockImg.SetActive(false);
				NextBtn.SetActive(false);
				PurchaseButton.SetActive(true);
				Invoke("WatchVideo",2.0f);
			}
		}
		
		else if(cars[6].activeInHierarchy == true ){
			cars[0].SetActive(false);
			cars[1].SetActive(false);
			cars[2].SetActive(true);
			cars[3].SetActive(false);
			cars[4].SetActive(false);
			cars[5].SetActive(false);
			cars[6].SetActive(false);
			cars[7].SetActive(false);
			car1Stats.SetActive(false);
			car2Stats.SetActive(false);
			car3Stats.SetActive(true);
			car4Stats.SetActive(false);
			
			if(PlayerPrefs.GetInt("IS_CAR3_LOCKED",0) == 1){
				Car2LockImg.SetActive(false);
				Car3LockImg.SetActive(false);
				Car4LockImg.SetActive(false);
				NextBtn.SetActive(true);
				PurchaseButton.SetActive(false);
				PlayerPrefs.SetInt("OPPONENT_CAR",3);
			}
			
			else if(PlayerPrefs.GetInt("IS_CAR3_LOCKED",0) == 0){
				Car2LockImg.SetActive(false);
				Car3LockImg.SetActive(true);
				Car4LockImg.SetActive(false);
				NextBtn.SetActive(false);
				PurchaseButton.SetActive(true);
			}
		}
		
		else if(cars[7].activeInHierarchy == true ){
			cars[0].SetActive(false);
			cars[1].SetActive(false);
			cars[2].SetActive(false);
			cars[3].SetActive(true);
			cars[4].SetActive(false);
			cars[5].SetActive(false);
			cars[6].SetActive(false);
			cars[7].SetActive(false);
			car1Stats.SetActive(false);
			car2Stats.SetActive(false);
			car3Stats.SetActive(false);
			car4Stats.SetActive(true);
			
			if(PlayerPrefs.GetInt("IS_CAR4_LOCKED",0) == 1){
				Car2LockImg.SetActive(false);
				Car3LockImg.SetActive(false);
				Car4LockImg.SetActive(false);
				NextBtn.SetActive(true);
				PurchaseButton.SetActive(false);
				PlayerPrefs.SetInt("OPPONENT_CAR",4);
			}
			
			else if(PlayerPrefs.GetInt("IS_CAR4_LOCKED",0) == 0){
				Car2LockImg.SetActive(false);
				Car3LockImg.SetActive(false);
				Car4LockImg.SetActive(true);
				NextBtn.SetActive(false);
				PurchaseButton.SetActive(true);
			}
		}
	}

	////////////////////// For PREAVIOUS Car Button ////////////////////////////
	public void PreviousCarButton () {
		// Mirrors NextCarButton but moves one car back and always lands in entries 4 to 7. Index 0
		// (car 1) goes to index 4 (car 4) and index 1 (car 2) to index 5 (car 1). Within 4 to 7 it
		// steps 5 to 4, 6 to 5, 7 to 6 and 4 to 7.
		if(cars[0].activeInHierarchy == true ){
			cars[0].SetActive(false);
			cars[1].SetActive(false);
			cars[2].SetActive(false);
			cars[3].SetActive(false);
			cars[4].SetActive(true);
			cars[5].SetActive(false);
			cars[6].SetActive(false);
			cars[7].SetActive(false);
			car1Stats.SetActive(false);
			car2Stats.SetActive(false);
			car3Stats.SetActive(false);
			car4Stats.SetActive(true);
			
			if(PlayerPrefs.GetInt("IS_CAR4_LOCKED",0) == 1){
				Car2LockImg.SetActive(false);
				Car3LockImg.SetActive(false);
				Car4LockImg.SetActive(false);
				NextBtn.SetActive(true);
				PurchaseButton.SetActive(false);
				PlayerPrefs.SetInt("OPPONENT_CAR",4);
			}
			
			else if(PlayerPrefs.GetInt("IS_CAR4_LOCKED",0) == 0){
				Car2LockImg.SetActive(false);
				Car3LockImg.SetActive(false);
				Car4LockImg.SetActive(true);
				NextBtn.SetActive(false);
				PurchaseButton.SetActive(true);
			}
		}
		
		else if(cars[1].activeInHierarchy == true ){
			// Car 1 needs no lock check, so it is chosen straight away; the stats panel follows
			// the car number, not index 5.
			PlayerPrefs.SetInt("OPPONENT_CAR",1);
			cars[0].SetActive(false);
			cars[1].SetActive(false);
			cars[2].SetActive(false);
			cars[3].SetActive(false);
			cars[4].SetActive(false);
			cars[5].SetActive(true);
			cars[6].SetActive(false);
			cars[7].SetActive(false);
			car1Stats.SetActive(true);
			car2Stats.SetActive(false);
			car3Stats.SetActive(false);
			car4Stats.SetActive(false);
			Car2LockImg.SetActive(false);
			Car3LockImg.SetActive(false);
			Car4LockImg.SetActive(false);
			PurchaseButton.SetActive(false);
			NextBtn.SetActive(true);
		}
		
		else if(cars[2].activeInHierarchy == true ){
			cars[0].SetActive(false);
			cars[1].SetActive(false);
			cars[2].SetActive(false);
			cars[3].SetActive(false);
			cars[4].SetActive(false);
			cars[5].SetActive(false);
			cars[6].SetActive(true);
			cars[7].SetActive(false);
			car1Stats.SetActive(false);
			car2Stats.SetActive(true);
			car3Stats.SetActive(false);
			car4Stats.SetActive(false);
			
			if(PlayerPrefs.GetInt("IS_CAR2_LOCKED",0) == 1){
				Car2LockImg.SetActive(false);
				Car3LockImg.SetActive(false);
				Car4LockImg.SetActive(false);
				NextBtn.SetActive(true);
				PurchaseButton.SetActive(false);
				PlayerPrefs.SetInt("OPPONENT_CAR",2);
			}
			
			else if(PlayerPrefs.GetInt("IS_CAR2_LOCKED",0) == 0){
				Car2LockImg.SetActive(true);
				Car3LockImg.SetActive(false);
				Car4LockImg.SetActive(false);
				NextBtn.SetActive(false);
				PurchaseButton.SetActive(true);
				Invoke("WatchVideo",2.0f);
			}
		}
		
		else if(cars[3].activeInHierarchy == true ){
			cars[0].SetActive(false);
			cars[1].SetActive(false);
			cars[2].SetActive(false);
			cars[3].SetActive(false);
			cars[4].SetActive(false);
			cars[5].SetActive(false);
			cars[6].SetActive(false);
			cars[7].SetActive(true);
			car1Stats.SetActive(false);
			car2Stats.SetActive(false);
			car3Stats.SetActive(true);
			car4Stats.SetActive(false);
			
			if(PlayerPrefs.GetInt("IS_CAR3_LOCKED",0) == 1){
				Car2LockImg.SetActive(false);
				Car3LockImg.SetActive(false);
				Car4LockImg.SetActive(false);
				NextBtn.SetActive(true);
				PurchaseButton.SetActive(false);
				PlayerPrefs.SetInt("OPPONENT_CAR",3);
			}
			
			else if(PlayerPrefs.GetInt("IS_CAR3_LOCKED",0) == 0){
				Car2LockImg.SetActive(false);
				Car3LockImg.SetActive(true);
				Car4LockImg.SetActive(false);
				NextBtn.SetActive(false);
				PurchaseButton.SetActive(true);
			}
		}
		
		else if(cars[4].activeInHierarchy == true ){
			cars[0].SetActive(false);
			cars[1].SetActive(false);
			cars[2].SetActive(false);
			cars[3].SetActive(false);
			cars[4].SetActive(false);
			cars[5].SetActive(false);
			cars[6].SetActive(false);
			cars[7].SetActive(true);
			car1Stats.SetActive(false);
			car2Stats.SetActive(false);
			car3Stats.SetActive(true);
			car4Stats.SetActive(false);
			
			if(PlayerPrefs.GetInt("IS_CAR3_LOCKED",0) == 1){
				Car2LockImg.SetActive(false);
				Car3LockImg.SetActive(false);
				Car4LockImg.SetActive(false);
				NextBtn.SetActive(true);
				PurchaseButton.SetActive(false);
				PlayerPrefs.SetInt("OPPONENT_CAR",3);
			}
			
			else if(PlayerPrefs.GetInt("IS_CAR3_LOCKED",0) == 0){
				Car2LockImg.SetActive(false);
				Car3LockImg.SetActive(true);
				Car4LockImg.SetActive(false);
				NextBtn.SetActive(false);
				PurchaseButton.SetActive(true);
			}
		}
		
		else if(cars[5].activeInHierarchy == true ){
			cars[0].SetActive(false);
			cars[1].SetActive(false);
			cars[2].SetActive(false);
			cars[3].SetActive(false);
			cars[4].SetActive(true);
			cars[5].SetActive(false);
			cars[6].SetActive(false);
			cars[7].SetActive(false);
			car1Stats.SetActive(false);
			car2Stats.SetActive(false);
			car3Stats.SetActive(false);
			car4Stats.SetActive(true);
			
			if(PlayerPrefs.GetInt("IS_CAR4_LOCKED",0) == 1){
				Car2LockImg.SetActive(false);
				Car3LockImg.SetActive(false);
				Car4LockImg.SetActive(false);
				NextBtn.SetActive(true);
				PurchaseButton.SetActive(false);
				PlayerPrefs.SetInt("OPPONENT_CAR",4);
			}
			
			else if(PlayerPrefs.GetInt("IS_CAR4_LOCKED",0) == 0){
				Car2LockImg.SetActive(false);
				Car3LockImg.SetActive(false);
				Car4LockImg.SetActive(true);
				NextBtn.SetActive(false);
				PurchaseButton.SetActive(true);
			}
		}
		
		else if(cars[6].activeInHierarchy == true ){
			PlayerPrefs.SetInt("OPPONENT_CAR",1);
			cars[0].SetActive(false);
			cars[1].SetActive(false);
			cars[2].SetActive(false);
			cars[3].SetActive(false);
			cars[4].SetActive(false);
			cars[5].SetActive(true);
			cars[6].SetActive(false);
			cars[7].SetActive(false);
			car1Stats.SetActive(true);
			car2Stats.SetActive(false);
			car3Stats.SetActive(false);
			car4Stats.SetActive(false);
			Car2LockImg.SetActive(false);
			Car3LockImg.SetActive(false);
			Car4LockImg.SetActive(false);
			PurchaseButton.SetActive(false);
			NextBtn.SetActive(true);
		}
		
		else if(cars[7].activeInHierarchy == true ){
			cars[0].SetActive(false);
			cars[1].SetActive(false);
			cars[2].SetActive(false);
			cars[3].SetActive(false);
			cars[4].SetActive(false);
			cars[5].SetActive(false);
			cars[6].SetActive(true);
			cars[7].SetActive(false);
			car1Stats.SetActive(false);
			car2Stats.SetActive(true);
			car3Stats.SetActive(false);
			car4Stats.SetActive(false);
			
			if(PlayerPrefs.GetInt("IS_CAR2_LOCKED",0) == 1){
				Car2LockImg.SetActive(false);
				Car3LockImg.SetActive(false);
				Car4LockImg.SetActive(false);
				NextBtn.SetActive(true);
				PurchaseButton.SetActive(false);
				PlayerPrefs.SetInt("OPPONENT_CAR",2);
			}
			
			else if(PlayerPrefs.GetInt("IS_CAR2_LOCKED",0) == 0){
				Car2LockImg.SetActive(true);
				Car3LockImg.SetActive(false);
				Car4LockImg.SetActive(false);
				NextBtn.SetActive(false);
				PurchaseButton.SetActive(true);
			  Invoke("WatchVideo",2.0f);
			}
		}
	}

	/// <summary>
	/// Shows only car 2's lock overlay, then schedules WatchVideo after 3 seconds; it sets neither
	/// the buttons nor PlayerPrefs.
	/// </summary>
	private void ShowCar2LockImage(){
		Car2LockImg.SetActive (true);
		Car3LockImg.SetActive (false);
		Car4LockImg.SetActive (false);
		Invoke ("WatchVideo", 3.0f);
	}

	void WatchVideo(){
	}

	/// <summary>
	/// Application.LoadLevel loads by scene name, so these names must match scenes in the build
	/// settings.
	/// </summary>
	public void AppScene(){
		Application.LoadLevel ("LevelSelectionScene");
	}

	public void MainMenu(){
		Application.LoadLevel ("DummyMenu");
	}


	///////////////////////// For Car2 Unlock Button //////////////////////////
	public void Car2Unlock(){

		// Acts only while car 2 is on screen at index 1 or 6. It records car 2 as usable without
		// spending cash and leaves the UI as a successful purchase would.
		if(cars[1].activeInHierarchy == true || cars[6].activeInHierarchy == true){
			PlayerPrefs.SetInt ("IS_CAR2_LOCKED", 1);
			Car2LockImg.SetActive(false);
			InsuffCashImg.SetActive(false);
			NextBtn.SetActive(true);
			PurchaseButton.SetActive(false);
			PlayerPrefs.SetInt("OPPONENT_CAR",2);
		}
	}



	/////////////////////// For Purchase Button (Cash) ///////////////////
	public void OnPurchaseButtonPressed(){
		// The shown entry picks the car to buy, checked at both of its indexes; with car 1 shown
		// (index 0 or 5), no branch matches and nothing happens.
		if(cars[1].activeInHierarchy == true || cars[6].activeInHierarchy == true){
			// Example: with 12000 cash, 10000 is taken, leaving 2000, and car 2 is marked usable
			// and chosen. With 9999, nothing is spent or unlocked.
			if(PlayerPrefs.GetInt ("TOTAL_CASH",0) >= 10000){
				PlayerPrefs.SetInt("TOTAL_CASH",PlayerPrefs.GetInt ("TOTAL_CASH",0) - 10000);
				PlayerPrefs.SetInt("IS_CAR2_LOCKED",1);
				Car2LockImg.SetActive(false);
				InsuffCashImg.SetActive(false);
				NextBtn.SetActive(true);
				PurchaseButton.SetActive(false);
				PlayerPrefs.SetInt("OPPONENT_CAR",2);
			}
			else{
				// Only purchases and Car2Unlock set this image; moving to another car leaves it as
				// it was until a later purchase succeeds or Car2Unlock acts.
				InsuffCashImg.SetActive(true);
			}
		}


		else if(cars[2].activeInHierarchy == true || cars[7].activeInHierarchy == true){
			// Car 3 costs 20000, and cash equal to the price is enough, leaving 0.
			if(PlayerPrefs.GetInt ("TOTAL_CASH",0) >= 20000){
				PlayerPrefs.SetInt("TOTAL_CASH",PlayerPrefs.GetInt ("TOTAL_CASH",0) - 20000);
				PlayerPrefs.SetInt("IS_CAR3_LOCKED",1);
				Car3LockImg.SetActive(false);
				InsuffCashImg.SetActive(false);
				NextBtn.SetActive(true);
				PurchaseButton.SetActive(false);
				PlayerPrefs.SetInt("OPPONENT_CAR",3);
			}
			else{
				InsuffCashImg.SetActive(true);
			}
		}


		else if(cars[3].activeInHierarchy == true || cars[4].activeInHierarchy == true){
			// Car 4 costs 50000 and is checked at index 3 or at its duplicate, index 4.
			if(PlayerPrefs.GetInt ("TOTAL_CASH",0) >= 50000){
				PlayerPrefs.SetInt("TOTAL_CASH",PlayerPrefs.GetInt ("TOTAL_CASH",0) - 50000);
				PlayerPrefs.SetInt("IS_CAR4_LOCKED",1);
				Car4LockImg.SetActive(false);
				InsuffCashImg.SetActive(false);
				NextBtn.SetActive(true);
				PurchaseButton.SetActive(false);
				PlayerPrefs.SetInt("OPPONENT_CAR",4);
			}
			else{
				InsuffCashImg.SetActive(true);
			}
		}
	}
}
