/*
 * Plays one scripted run, ketchup if the first argument is "ketchup" and chicken otherwise,
 * printing each drop's changes or "nothing changed", then boxes the taco and presses home.
 */
using System;
using System.Collections.Generic;

bool ketchup = args.Length > 0 && args [0] == "ketchup";
Level level = new Level (ketchup);

void Show (string step, List<string> changes) {
	Console.WriteLine (step);
	foreach (string change in changes.Count > 0 ? changes : new List<string> { "nothing changed" })
		Console.WriteLine ("  " + change);
}

void Drop (string item, string target) {
	List<string> changes = level.Drop (item, target);
	Show ($"{item} dragged onto {target}, now at {level [item].transform.position}:", changes);
}

if (ketchup) {
	for (int i = 0; i < 3; i++)
		Drop ("spoon", "wrap");
	// An extra spoonful and ket22 before ket1 are steps out of turn that the tests expect to
	// change nothing.
	Drop ("spoon", "wrap");
	Drop ("ket22", "wrap");
	Drop ("ket1", "wrap");
	Drop ("ket22", "wrap");
} else {
	Drop ("spoon", "slot");
	Drop ("chic", "slot");
	for (int i = 0; i < 3; i++)
		Drop ("spoon", "wrap");
}
Drop ("taco", "box");
Show ("home button pressed:", level.Changes (level ["welldone"].GetComponent<Weldone> ().HomeBtn));
