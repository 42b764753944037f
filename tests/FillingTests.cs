/*
 * Checks filling in scene4, where the chosen bowl pours and the strips are dropped onto the plate.
 * It also checks the generic drag components Drag2 and Drag5 on objects created inside the test.
 * The shared helper FollowsThePointer feeds synthetic pointer positions frame by frame. It checks
 * the position each component leaves behind, how many events it raises and the grab position
 * recorded in GameManager.
 */
using UnityEngine;
using Xunit;

/// <summary>Filling the crust and laying the strips (scene4), and the free drags Drag2 and Drag5.</summary>
public class FillingTests : Play
{
	[Fact]
	public void ChosenBowlPoursThenElevenStripsOnThePlateOfferNext()
	{
		// Menu option 3 picks the cherry pie, so the cherrypie_bowl is the one that pours.
		Run("load Scene1", "send Scene1 Main_Menu 3", "wait 0.2", "load scene4", "wait 1.2", "drag cherrypie_bowl -1 0");
		Assert.Contains("position=(-1.00, 0.50, 0.00)", Show("cherrypie_bowl"));
		Assert.Equal("Cursor visible=True", Show("Cursor"));
		Run("wait 1");
		Assert.Contains("particles=playing", Show("filling_particle"));
		Run("wait 3");
		Assert.Contains("scale=(1.00, 1.00, 1.00)", Show("L_filling"));
		Assert.Contains("position=(-7.44, 0.11, 0.00) scale=(0.70, 0.70, 1.00)", Show("cherrypie_bowl"));
		// Drags strips P_2 to P_11, which is ten strips. The next button must still be hidden
		// after these; P_12, the eleventh strip, is what brings it in.
		Run(Each(2, 11, "drag P_# -1 0"));
		Run("wait 1.5");
		Assert.DoesNotContain("(4.11, -2.09", Show("next_btn"));
		Run("drag P_12 -1 0", "wait 1.5");
		Assert.Contains("position=(-1.55, -0.05, 0.00) scale=(1.00, 1.00, 1.00) rotation=0.00 parent=plate", Show("P_2"));
		Assert.Contains("position=(0.11, 1.64, 0.00) scale=(1.00, 1.00, 1.00) rotation=0.00 parent=plate", Show("P_12"));
		Assert.Equal("Hand_2 not found", Show("Hand_2"));
		Assert.Contains("position=(4.11, -2.09, 0.00)", Show("next_btn"));
		Assert.Contains("Loaded scene Scene5", Run("send Scene4 next_Btn", "wait 0.6"));
		// A second round starts counting again.
		Run("load scene4", "wait 1.5");
		Assert.DoesNotContain("(4.11, -2.09", Show("next_btn"));
	}

	[Fact]
	public void StripLetGoOutsideTheFoodAreaGoesBack()
	{
		// P_3 is first moved to (2, -1) and then let go outside the food area, so it returns to
		// (2, -1), gets no parent and adds nothing to count.
		Run("load scene4", "drag apple_bowl -1 0", "wait 5", "move P_3 2 -1", "drag P_3 1 2.5");
		Assert.Contains("P_3 position=(2.00, -1.00, 0.00) scale=(1.00, 1.00, 1.00) rotation=0.00", Show("P_3"));
		Assert.DoesNotContain("parent", Show("P_3"));
		Assert.Equal(0, GameManager.Instance.count);
	}

	[Fact]
	public void Drag2FollowsThePointerAndRecordsTheGrab()
	{
		FollowsThePointer<Drag2>();
		// apple_in_bowl let into its box tips the apple bowl in scene4.
		Run("load scene4");
		// apple_in_bowl is created at runtime with Drag2; dropping it into its box tips apple_bowl
		// to 50 degrees.
		new GameObject("apple_in_bowl").AddComponent<Drag2>().transform.position = new Vector3(2f, 1f);
		Run("drag apple_in_bowl -2 1", "wait 0.5");
		Assert.Contains("rotation=50.00", Show("apple_bowl"));
	}

	[Fact]
	public void Drag5StaysWhereItIsLetGo() => FollowsThePointer<Drag5>();

	/// <summary>Grabbed off its centre, the object keeps that offset under the pointer, raises
	/// each event once and stays where it is let go.</summary>
	private void FollowsThePointer<T>() where T : MonoBehaviour
	{
		var spoon = new GameObject("spoon");
		spoon.transform.position = new Vector3(1f, 1f);
		// dynamic lets one helper subscribe to the same three events on both Drag2 and Drag5
		// without a shared type.
		dynamic drag = spoon.AddComponent<T>();
		int down = 0, move = 0, up = 0;
		drag.ActionDownEvent += (System.Action)(() => down++);
		drag.ActionMoveEvent += (System.Action)(() => move++);
		drag.ActionUpEvent += (System.Action)(() => up++);
		// Worked offset: the object is at (1, 1) and is grabbed at (1.2, 0.9), so it sits (-0.2,
		// 0.1) from the pointer. After the pointer moves to (-1.8, 0.4), the object is at (-2.0,
		// 0.5).
		Input.mousePosition = Camera.main.WorldToScreenPoint(new Vector3(1.2f, 0.9f));
		Engine.PressOn(spoon);
		Engine.Frame();
		Input.mousePosition = Camera.main.WorldToScreenPoint(new Vector3(-1.8f, 0.4f));
		Engine.Frame();
		Engine.Release();
		Engine.Frame();
		Assert.Contains("position=(-2.00, 0.50, 0.00)", Show("spoon"));
		Assert.Equal((1, 1, 1), (down, move, up));
		// GameManager.Position holds the object's position at the grab, (1, 1), not the pointer
		// position.
		Assert.Equal((1f, 1f), (GameManager.Instance.Position.x, GameManager.Instance.Position.y));
	}
}
