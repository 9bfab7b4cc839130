/*
 * xUnit checks of both dish flows, each building a fresh Level, playing spoonfuls and asserting
 * object states or the change lists Drop returns. Parallel runs are off because
 * GameManager.Instance, the active scene, Input.mousePosition and the coroutine event are static
 * and shared by every test.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class LevelTests {

	/// <summary>
	/// A new Level replaces GameManager.Instance, so counters start fresh; each spoonful is a
	/// spoon-onto-wrap drop whose changes are discarded.
	/// </summary>
	static Level Play (bool ketchup, int spoonfuls) {
		Level level = new Level (ketchup);
		for (int i = 0; i < spoonfuls; i++)
			level.Drop ("spoon", "wrap");
		return level;
	}

	/// <summary>
	/// Three spoonfuls show all three wrap slots and leave bigbowl2 at 3.
	/// </summary>
	static void AssertFilled (Level level) {
		for (int i = 0; i < 3; i++)
			Assert.True (level ["wrap/" + i].GetComponent<MeshRenderer> ().enabled);
		Assert.Equal (3, GameManager.Instance.bigbowl2);
	}

	[Fact]
	public void ChickenGoesOntoItsSlot () {
		Level level = Play (false, 0);
		level.Drop ("chic", "slot");
		Assert.False (level ["chic"].activeSelf);
		Assert.True (level ["slot"].GetComponent<MeshRenderer> ().enabled);
		Assert.True (level ["line1"].activeSelf && level ["kniHint"].activeSelf);
		Assert.True (level ["kni"].GetComponent<Drag> ().enabled);
	}

	[Fact]
	public void ChickenWrapRollsIntoTheTaco () {
		Level level = Play (false, 3);
		AssertFilled (level);
		// The box slides from x = -12 to -2.55, y unchanged.
		Assert.Equal (new Vector3 (-2.55f, -0.93f, 0f), level ["box"].transform.position);
		Assert.True (level ["taco"].activeSelf);
		Assert.False (level ["wrap"].activeSelf);
	}

	[Fact]
	public void KetchupWrapHandsOverToTheBottles () {
		Level level = Play (true, 3);
		AssertFilled (level);
		// ket1 moves from its start at (12, -0.93) into the same spot.
		Assert.Equal (new Vector3 (-2.55f, -0.93f, 0f), level ["ket1"].transform.position);
		Assert.True (level ["ket1"].GetComponent<Drag> ().enabled && level ["ketHint"].activeSelf);
		Assert.True (level ["wrap"].GetComponent<TrigersForKetchupBottle> ().enabled);
		Assert.False (level ["wrap"].GetComponent<TacoTrgger> ().enabled);
	}

	[Fact]
	public void BottlesPourInTurn () {
		Level level = Play (true, 3);
		// pour1 is True only in a mid-coroutine snapshot, so the change list shows it shown and
		// hidden within one drop.
		Assert.Contains ("pour1 active: False -> True -> False", level.Drop ("ket1", "wrap"));
		Assert.True (level ["tacke1"].activeSelf && level ["ketHint"].activeSelf);
		Assert.True (level ["ket22"].GetComponent<Drag> ().enabled);
		Assert.Contains ("pour2 active: False -> True -> False", level.Drop ("ket22", "wrap"));
		Assert.True (level ["tacke2"].activeSelf && level ["taco"].activeSelf);
		Assert.Equal (new Vector3 (-2.55f, -0.93f, 0f), level ["box"].transform.position);
		Assert.False (level ["wrap"].activeSelf);
	}

	[Fact]
	public void TacoGoesIntoTheLunchBox () {
		Level level = Play (false, 3);
		level.Drop ("taco", "box");
		Assert.True (level ["box/1"].GetComponent<MeshRenderer> ().enabled);
		Assert.False (level ["taco"].activeSelf);
		// next moves from x = 12 to 3.95.
		Assert.Equal (new Vector3 (3.95f, -2.61f, 0f), level ["next"].transform.position);
		Assert.True (level ["boxSound"].GetComponent<AudioSource> ().isPlaying && level ["endSound"].GetComponent<AudioSource> ().isPlaying);
		Assert.True (level ["boxSparkle"].GetComponent<ParticleSystem> ().isPlaying);
	}

	[Theory]
	[InlineData (false, "1_MainScene")]
	[InlineData (true, "Game20")]
	public void HomeButtonLeavesForTheRightScene (bool formini, string scene) {
		Level level = Play (formini, 0);
		level ["welldone"].GetComponent<Weldone> ().HomeBtn ();
		Assert.Equal (scene, SceneManager.GetActiveScene ().name);
		Assert.True (GameManager.Instance.bg_sond);
		Assert.False (GameManager.Instance.formini);
	}

	[Theory]
	[InlineData (false, 0, "spoon", "slot")]
	[InlineData (false, 0, "chic", "wrap")]
	[InlineData (false, 3, "chic", "box")]
	[InlineData (true, 3, "spoon", "wrap")]
	[InlineData (true, 3, "ket22", "wrap")]
	public void WrongOrLockedItemChangesNothing (bool ketchup, int spoonfuls, string item, string target) {
		Assert.Empty (Play (ketchup, spoonfuls).Drop (item, target));
	}
}
