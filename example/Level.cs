/*
 * Builds one of two dish setups, ketchup or chicken, as named GameObjects wired to the game's
 * scripts, and drives them as a player would. Obj registers every object in the objects map that
 * the indexer, Drop and State read. Drop drags an item onto a target and, when they meet, fires
 * the target's trigger inside Changes, which compares State snapshots taken before, during and
 * after. Construct first: State reads GameManager.Instance, set by the GameManager made in the
 * constructor.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using System.Collections.Generic;
using System.Linq;

public class Level {

	/// <summary>
	/// Keyed by object name, children as "parent/index" such as "wrap/0"; a repeated name replaces
	/// the earlier entry.
	/// </summary>
	public readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject> ();

	public GameObject this [string name] { get { return objects [name]; } }

	public Level (bool ketchup) {
		SceneManager.LoadScene (ketchup ? "ketchup" : "chicken");
		// formini is set after AddComponent has run Awake, so Instance already points at this
		// component.
		Obj ("GameManager").AddComponent<GameManager> ().formini = ketchup;
		GameObject bowl = Obj ("bowl");
		bowl.AddComponent<BoxCollider2D> ();
		Children (Piece ("spoon", "dot", -2.27f, 0.1f, true), 1, true);
		// Wrap and box have no Drag; their children start hidden.
		GameObject wrap = Children (Target ("wrap", "tac", 0f, -1f), 3, false);
		GameObject box = Children (Target ("box", "box", -12f, -0.93f), 2, false);
		// Taco starts inactive and locked, on the wrap's spot with the wrap's tag.
		GameObject taco = Piece ("taco", "tac", 0f, -1f, true, false);
		LunchBoxTrigger lunch = box.AddComponent<LunchBoxTrigger> ();
		lunch.next = Obj ("next");
		lunch.next.transform.position = new Vector3 (12f, -2.61f, 0f);
		lunch.comp = Add<ParticleSystem> ("boxSparkle");
		lunch.foodpart = Add<ParticleSystem> ("foodSparkle");
		lunch.done = Add<AudioSource> ("boxSound");
		lunch.end = Add<AudioSource> ("endSound");
		Obj ("welldone").AddComponent<Weldone> ();
		if (ketchup) {
			TacoTrgger fill = wrap.AddComponent<TacoTrgger> ();
			fill.bowlfood = bowl;
			fill.ind1 = Obj ("bowlHint", false);
			fill.ind2 = Obj ("wrapHint");
			fill.luncbox = box;
			fill.ket1 = Piece ("ket1", "ket1", 12f, -0.93f, false);
			TrigersForKetchupBottle pour = wrap.AddComponent<TrigersForKetchupBottle> ();
			pour.enabled = false;
			pour.ind4 = fill.ind4 = Obj ("ketHint", false);
			pour.ket1 = Obj ("pour1", false);
			pour.ket2 = Obj ("pour2", false);
			pour.tacke1 = Obj ("tacke1", false);
			pour.tacke2 = Obj ("tacke2", false);
			pour.ket22 = Piece ("ket22", "ket2", 12f, -0.93f, false);
			pour.luncbox = box;
			pour.tacooo = taco;
			pour.comp = Add<ParticleSystem> ("ketSparkle");
			pour.done = Add<AudioSource> ("ketSound");
		} else {
			Piece ("chic", "chic", -6f, 2f, true);
			TriggerForChickenPlace place = Target ("slot", "chic2", 0f, 2f).AddComponent<TriggerForChickenPlace> ();
			place.GetComponent<MeshRenderer> ().enabled = false;
			place.comp = Add<ParticleSystem> ("slotSparkle");
			place.done = Add<AudioSource> ("slotSound");
			place.ind1 = Obj ("chicHint");
			place.ind2 = Obj ("kniHint", false);
			place.line1 = Obj ("line1", false);
			place.kni = Piece ("kni", "Untagged", 5f, 2f, false);
			TacooTriggerForChic fill = wrap.AddComponent<TacooTriggerForChic> ();
			fill.bowlfood = bowl;
			fill.ind1 = Obj ("bowlHint", false);
			fill.ind2 = Obj ("wrapHint");
			fill.luncbox = box;
			fill.othertaco = taco;
		}
	}

	GameObject Obj (string name, bool active = true) {
		GameObject obj = new GameObject (name);
		obj.SetActive (active);
		objects [name] = obj;
		return obj;
	}

	T Add<T> (string name) where T : Component, new () {
		return Obj (name).AddComponent<T> ();
	}

	GameObject Target (string name, string tag, float x, float y) {
		GameObject obj = Obj (name);
		obj.tag = tag;
		obj.transform.position = new Vector3 (x, y, 0f);
		obj.AddComponent<MeshRenderer> ();
		obj.AddComponent<BoxCollider2D> ();
		return obj;
	}

	/// <summary>
	/// A locked piece has both Drag and collider off: SendMessage skips the disabled Drag, and Drop
	/// sees the disabled collider.
	/// </summary>
	GameObject Piece (string name, string tag, float x, float y, bool unlocked, bool active = true) {
		GameObject obj = Target (name, tag, x, y);
		obj.SetActive (active);
		obj.GetComponent<BoxCollider2D> ().enabled = unlocked;
		obj.AddComponent<Drag> ().enabled = unlocked;
		return obj;
	}

	/// <summary>
	/// Adds count children at the origin, renderers shown or hidden, and returns the parent so
	/// calls chain.
	/// </summary>
	GameObject Children (GameObject parent, int count, bool shown) {
		for (int i = 0; i < count; i++) {
			GameObject child = Obj (parent.name + "/" + i);
			child.transform.SetParent (parent.transform);
			child.AddComponent<MeshRenderer> ().enabled = shown;
		}
		return parent;
	}

	public List<string> Drop (string item, string target) {
		GameObject moved = objects [item], onto = objects [target];
		// ScreenToWorldPoint passes this through, so Drag copies it exactly: spoon at (-2.27, 0.1)
		// dropped on wrap lands on (0, -1) and the float match below holds.
		Input.mousePosition = onto.transform.position;
		moved.SendMessage ("OnMouseDrag");
		Vector3 a = moved.transform.position, b = onto.transform.position;
		BoxCollider2D col = moved.GetComponent<BoxCollider2D> ();
		bool touches = a.x == b.x && a.y == b.y && col.enabled && onto.GetComponent<BoxCollider2D> ().enabled;
		// The move happens before the first snapshot, so only the trigger's effects are reported.
		return Changes (() => {
			if (touches) onto.SendMessage ("OnTriggerEnter2D", col);
		});
	}

	/// <summary>
	/// Snapshots before act, at each coroutine yield during it and after it; only keys present in
	/// the first snapshot are compared.
	/// </summary>
	public List<string> Changes (Action act) {
		List<Dictionary<string, string>> states = new List<Dictionary<string, string>> { State () };
		Action snap = () => states.Add (State ());
		GameObject.coroutineYielded += snap;
		act ();
		GameObject.coroutineYielded -= snap;
		snap ();
		List<string> changes = new List<string> ();
		foreach (string key in states [0].Keys) {
			List<string> values = states.Select (s => s [key]).ToList ();
			// Drops consecutive repeats: False, False, True, False becomes False -> True -> False,
			// reported since more than one value remains.
			values = values.Where ((v, i) => i == 0 || v != values [i - 1]).ToList ();
			if (values.Count > 1)
				changes.Add (key + ": " + string.Join (" -> ", values));
		}
		return changes;
	}

	Dictionary<string, string> State () {
		Dictionary<string, string> state = new Dictionary<string, string> {
			{ "scene", SceneManager.GetActiveScene ().name },
			{ "bigbowl2", GameManager.Instance.bigbowl2 + "" },
			{ "bg_sond", GameManager.Instance.bg_sond + "" },
			{ "formini", GameManager.Instance.formini + "" }
		};
		foreach (KeyValuePair<string, GameObject> o in objects) {
			state [o.Key + " active"] = o.Value.activeSelf + "";
			state [o.Key + " at"] = o.Value.transform.position + "";
			// Sound wins over particles; neither gives an empty, unchanging value.
			state [o.Key + " playing"] = (o.Value.GetComponent<AudioSource> ()?.isPlaying ?? o.Value.GetComponent<ParticleSystem> ()?.isPlaying) + "";
			foreach (Behaviour c in o.Value.GetComponents<Behaviour> ())
				state [o.Key + " " + c.GetType ().Name] = c.enabled + "";
		}
		return state;
	}
}
