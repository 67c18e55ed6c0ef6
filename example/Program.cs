/*
 * Runs one scene picked by the first argument and prints what it does. CarShop reads standard
 * input one line per frame. Each line names a key to hold or a shop or arrow method to call, and
 * each frame prints the shown objects, the cash label, the OPPONENT_CAR pref and the clips
 * started. Loading runs half-second frames until a level is asked for. Race runs one frame and
 * prints what that frame placed.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

// Does the host's part: dotnet run --project example -- CarShop | Loading | Race
switch (args.FirstOrDefault ()) {
case "CarShop":
	CarShop shop = Scenes.CarShop ();
	AnimationPlayer arrows = GameObject.Find ("ArrowButtons").GetComponent<AnimationPlayer> ();
	Animation clips = arrows.GetComponent<Animation> ();
	// DeclaredOnly stops a typed word from calling inherited public methods such as Invoke and
	// GetComponent.
	BindingFlags clicks = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;
	// Empty at first, so the first pass runs a frame, and with it Start, before any input is read.
	string line = "";
	while (line != null) {
		// A key's name holds it for one frame; another word clicks the button of that name.
		line = line.Trim ();
		MethodInfo click = typeof (CarShop).GetMethod (line, clicks) ?? typeof (AnimationPlayer).GetMethod (line, clicks);
		if (Enum.IsDefined (typeof (KeyCode), line))
			Input.HoldKey (Enum.Parse<KeyCode> (line));
		else if (click != null)
			click.Invoke (click.DeclaringType == typeof (CarShop) ? shop : arrows, null);
		else if (line != "")
			Console.WriteLine ("unknown: " + line);
		Engine.Frame (1f / 60);
		Console.WriteLine ("shown: " + string.Join (" ", Engine.objects.Where (o => o.activeInHierarchy).Select (o => o.name))
			+ " | cash: " + shop.CashTExt.text + " | OPPONENT_CAR: " + PlayerPrefs.GetInt ("OPPONENT_CAR", 0)
			+ " | clips: " + string.Join (" ", clips.playing));
		clips.playing.Clear ();
		// The loop ends at the end of input or once any level has been requested.
		line = Application.requestedLevel == null ? Console.ReadLine () : null;
	}
	break;
case "Loading":
	FakeLoadingAds loading = Scenes.Loading ();
	for (float seconds = 0.5f; Application.requestedLevel == null; seconds += 0.5f) {
		Engine.Frame (0.5f);
		Console.WriteLine (seconds + " s: " + loading.LoadingText.text);
	}
	break;
case "Race":
	testing car = Scenes.Race ();
	// Objects past this count are the ones created during the coming frame.
	int scenery = Engine.objects.Count;
	Engine.Frame (1f / 60);
	foreach (GameObject placed in Engine.objects.Skip (scenery))
		Console.WriteLine (placed.name + " " + placed.transform.position);
	Console.WriteLine ("Car " + car.transform.position);
	break;
default:
	Console.Error.WriteLine ("usage: dotnet run --project example -- CarShop | Loading | Race");
	return 1;
}
if (Application.requestedLevel != null)
	Console.WriteLine ("load " + Application.requestedLevel);
return 0;
