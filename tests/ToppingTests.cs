/*
 * Checks toppings. In Scene6 a syrup is chosen, then a tap on the pie places it and a ring is
 * picked; Scene6 also has a pause menu. FrameScript turns and scales Syrup_1 within limits, and
 * its X button removes the frame. In Scene7 a fruit is placed the same way. Placed counts clones
 * under apple-pie, which shows what was placed and that it survives the next scene load. A tap
 * places something only after a choice, on the pie, and not on an existing topping.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Toppings: syrup and ring (Scene6), the topping frame (FrameScript), fruit (Scene7).</summary>
public class ToppingTests : Play
{
	/// <summary>
	/// Counts only objects named with "(Clone)" whose parent is apple-pie, so a clone placed
	/// anywhere else is not counted.
	/// </summary>
	private static int Placed(string name) => Engine.Objects.Count(o => o.name == name + "(Clone)" && o.transform.parent?.name == "apple-pie");

	[Fact]
	public void ChosenSyrupIsPlacedOnThePieAndTheRingIsShown()
	{
		// Menu option 3 makes the Scene6 pie show the cherry pie sprite.
		Run("load Scene1", "send Scene1 Main_Menu 3", "wait 0.2", "load Scene6");
		Assert.Contains("sprite=2-charry-pie", Show("apple-pie"));
		Assert.Contains("active=False", Show("panel0"));
		Run("send Scene6 T_Ing_Select 2");
		Assert.Contains("position=(1.69, 1.73, 0.00)", Show("hand"));
		// A tap places the syrup clone at the tap point, parks the hand at (6, 7) and brings in
		// the next button.
		Run("tap 0.5 0.5");
		Assert.Contains("Srup_Item2(Clone) position=(0.50, 0.50, 0.00)", Show("Srup_Item2(Clone)"));
		Assert.Equal(1, Placed("Srup_Item2"));
		Assert.Contains("position=(6.00, 7.00, 0.00)", Show("hand"));
		Assert.Contains("position=(3.82, 1.56, 0.00)", Show("next_btn"));
		Run("send Scene6 Selection_of_ring 2");
		Assert.Contains("sprite=ring2", Show("ring"));
		Assert.Equal(2, GameManager.Instance.Ring_Selection);
		// Pause disables the pause button, enables resume and moves panel1 to y = -500. Resume
		// shrinks P_Bg to zero and restores both.
		Run("send Scene6 Paused_Fun", "wait 0.2");
		Assert.Contains("button= enabled=False", Show("Paused_Menu"));
		Assert.Contains("button= enabled=True", Show("P_Resume_X"));
		Assert.Contains("position=(0.00, -500.00, 0.00)", Show("panel1"));
		Run("send Scene6 Resume_Fun", "wait 0.6");
		Assert.Contains("scale=(0.00, 0.00, 0.00)", Show("P_Bg"));
		Assert.Contains("button= enabled=True", Show("Paused_Menu"));
		Assert.Contains("position=(0.00, -250.00, 0.00)", Show("panel1"));
		// After Scene7 loads, panel0 is active again and the placed syrup is still on the pie.
		Assert.Contains("Loaded scene Scene7", Run("send Scene6 next", "wait 0.6"));
		Assert.DoesNotContain("active=False", Show("panel0"));
		Assert.Equal(1, Placed("Srup_Item2"));
	}

	[Fact]
	public void TapsBeforeAChoiceOutsideThePieOrOnAToppingPlaceNothing()
	{
		// No tap places anything before a choice is made. After the choice, taps at (3, 0) and (0,
		// -1.6), which are off the pie, place nothing either.
		Run("load Scene6", "tap 0.5 0.5", "send Scene6 T_Ing_Select 1", "tap 3 0", "tap 0 -1.6");
		Assert.Equal(0, Placed("Srup_Item1"));
		// The second and third taps land on the first syrup and add nothing. A tap elsewhere on
		// the pie places a second one.
		Run("tap 0.5 0.5", "tap 0.5 0.5", "tap 0.7 0.6");
		Assert.Equal(1, Placed("Srup_Item1"));
		Run("tap -1.5 1.5");
		Assert.Equal(2, Placed("Srup_Item1"));
	}

	[Fact]
	public void NextWithoutAToppingStaysAndParksTheButton()
	{
		Run("load Scene6", "send Scene6 Selection_of_ring 1");
		Assert.Contains("position=(3.82, 1.56, 0.00)", Show("next_btn"));
		// Next with only a ring chosen loads nothing, moves next_btn to x = 6 and hides panel1.
		Assert.DoesNotContain("Loaded scene", Run("send Scene6 next", "wait 1"));
		Assert.Contains("position=(6.00, 1.56, 0.00)", Show("next_btn"));
		Assert.DoesNotContain("active=False", Show("panel0"));
		Assert.Contains("active=False", Show("panel1"));
	}

	[Fact]
	public void FrameTurnsAndScalesTheSyrupWithinItsLimitsAndXRemovesIt()
	{
		// Syrup_1 exists before FrameScript is added, and the wait lets the frame act on it.
		new GameObject("Syrup_1");
		new GameObject("frame").AddComponent<FrameScript>();
		Run("wait 0.1", "send frame RtBttn_Fun_Down", "wait 1", "send frame RtBttn_Fun_Up", "wait 1");
		Assert.Contains("rotation=30.50", Show("Syrup_1"));
		Run("send frame ScBttn_Fun_Down", "wait 1");
		// Scale grows 0.3 per second while held: 1.0 becomes 1.3 after one second. Four more
		// seconds would pass 2.0, but it stops at 2.0.
		Assert.Contains("scale=(1.30, 1.30, 1.00)", Show("Syrup_1"));
		Run("wait 4", "send frame ScBttn_Fun_Up");
		Assert.Contains("scale=(2.00, 2.00, 1.00)", Show("Syrup_1"));
		// Ten seconds of scaling down stop at the lower limit of 0.5.
		Run("send frame ScDwnFun_Down", "wait 10", "send frame ScUpFun_Up", "wait 1");
		Assert.Contains("scale=(0.50, 0.50, 1.00)", Show("Syrup_1"));
		Run("send frame XBttn_Fun");
		Assert.Equal("frame not found", Show("frame"));
	}

	[Fact]
	public void ChosenFruitIsPlacedOnThePieAndNextGoesToTheDrink()
	{
		// A tap before a fruit is chosen places nothing.
		Run("load Scene7", "tap -0.5 0.8");
		Assert.Equal(0, Placed("fruit_Item1"));
		Run("send Scene7 T_Ing_Select 1", "tap -0.5 0.8");
		Assert.Equal(1, Placed("fruit_Item1"));
		Assert.Contains("position=(6.00, 7.00, 0.00)", Show("hand"));
		// Placing the fruit plays calling_Obj and shows the next button.
		Assert.Contains("audio=playing", Show("calling_Obj"));
		Assert.Contains("position=(3.82, 1.48, 0.00)", Show("next_btn"));
		Assert.Contains("Loaded scene Scene8", Run("send Scene7 next", "wait 0.6"));
		Assert.Equal(1, Placed("fruit_Item1"));
		// In Scene8 the pie keeps its fruit and sits at (1.86, 0.5).
		Assert.Contains("position=(1.86, 0.50, 0.00)", Show("apple-pie"));
	}
}
