/*
 * Tests two game rules: a two-key dictionary whose indexer adds a missing outer key, and six
 * mission trigger points that raise their static flags only for a collider tagged Player. Each
 * test starts from the reset state set up by Play.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class RuleTests : Play
{
	[Fact]
	public void MultiKeyDictionaryLooksUpBothKeysAndAddsAMissingOuterKey()
	{
		MultiKeyDictionary<string, int, string> map = new MultiKeyDictionary<string, int, string>();
		map["truck"][1] = "jeep";
		Assert.Equal("jeep", map["truck"][1]);
		Assert.True(map.ContainsKey("truck", 1));
		Assert.False(map.ContainsKey("truck", 2));
		Assert.False(map.ContainsKey("van", 1));
		// Indexing map["van"] on the next line adds an empty inner map, so this check must come
		// first.
		Assert.False(map.ContainsKey("van"));
		Assert.Empty(map["van"]);
		Assert.True(map.ContainsKey("van"));
	}

	[Fact]
	public void MissionPointsRaiseTheirFlagForThePlayerOnly()
	{
		// The registered builder fills the scene named "Triggers" when it is loaded.
		Engine.Register("Triggers", () =>
		{
			new GameObject("greenBox") { tag = "greenBox" }.AddComponent<Renderer>();
			GameObject points = new GameObject("points");
			points.AddComponent<LoadPoint>();
			points.AddComponent<PickPointJeep>();
			points.AddComponent<VanPickPoint>();
			points.AddComponent<DropPoint>();
			points.AddComponent<blast>();
			points.AddComponent<WaterFail>().waterDrop = new GameObject("waterDrop");
		});
		SceneManager.LoadScene("Triggers");
		Do("");
		Func<bool>[] flags = { () => LoadPoint.detected, () => PickPointJeep.jeepPickPoint, () => VanPickPoint.vanPickPoint,
			() => DropPoint.detectedDrop, () => blast.blastCounter, () => WaterFail.waterDetected };
		// An untagged collider must leave all six flags false.
		GameObject.Find("points").SendMessage("OnTriggerEnter", new GameObject("rock").AddComponent<Collider>());
		Assert.All(flags, flag => Assert.False(flag()));
		GameObject.Find("points").SendMessage("OnTriggerEnter", new GameObject("truck") { tag = "Player" }.AddComponent<Collider>());
		Assert.All(flags, flag => Assert.True(flag()));
		// After the player enters, greenBox can no longer be found by name.
		Assert.False(Shown("greenBox"));
	}
}
