/*
 * Shared game flags, reached through a static Instance that each Awake overwrites, so the newest
 * wins.
 */
using UnityEngine;
using System.Collections;

public class GameManager : MonoBehaviour {

	public static GameManager Instance;
	public int bigbowl2;
	public bool bg_sond;
	public bool formini;

	void Awake () {
		Instance = this;
		DontDestroyOnLoad (gameObject);
	}
}
