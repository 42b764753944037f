/*
 * Checks the mixing step in two variants. In the apple chain of Scene2, flour, sugar, cinnamon,
 * lemon and apple bowls pour one at a time, then the mixer fades every layer out. In the
 * strawberry variant, reached through menu option 5, the fruit falls as alternating halves and a
 * layer of its own is mixed. Each bowl must be dropped in turn and given time to pour before the
 * next one is accepted.
 */
using Xunit;

/// <summary>Mixing the filling: the apple chain (Scene2) and the fruit pies (Blueberry_Scene).</summary>
public class MixingTests : Play
{
	[Fact]
	public void ApplePieBowlsPourInTurnAndTheMixerFadesThemIntoTheBatter()
	{
		// Sugar dropped before flour does not pour and stays at (0, 0). Flour has to go first.
		Run("load Scene1", "send Scene1 Main_Menu 1", "wait 0.2", "drag SS-Bowl-sugar -2 0.5");
		Assert.Contains("position=(0.00, 0.00, 0.00)", Show("SS-Bowl-sugar"));
		Run("drag SS-Bowl-Flour -2 0.5", "wait 1");
		Assert.Contains("particles=playing", Show("flour_particle"));
		Assert.Contains("rotation=60.00", Show("SS-Bowl-Flour"));
		// After five seconds the flour layer has poured out and its particles have stopped. Sugar
		// has moved to (2.10, -1.00), ready to be dragged next.
		Run("wait 5");
		Assert.Contains("scale=(0.00, 0.00, 1.00)", Show("Flour"));
		Assert.Contains("particles=stopped", Show("flour_particle"));
		Assert.Contains("position=(2.10, -1.00, 0.00)", Show("SS-Bowl-sugar"));
		Run("drag SS-Bowl-sugar -2 0.5", "wait 5", "drag SS-Bowl-cinnamon -2 0.5", "wait 5", "drag SS-Bowl-lemon -2 0.5", "wait 5", "drag AS-Bowl-Apple -2 0.5", "wait 6");
		Assert.Contains("scale=(1.00, 1.00, 1.00)", Show("L_Apple"));
		Assert.Contains("position=(0.06, -0.91, 0.00)", Show("B-Bowl"));
		// The Final_Layer animation plays only while the mixer is held over the bowl and pauses
		// when it is moved away. The two 2-second holds add up and finish the mix.
		Run("drag mixer_full 0 0 2");
		Assert.Contains("animator=playing", Show("Final_Layer"));
		Run("drag mixer_full 3 3");
		Assert.Contains("animator=paused", Show("Final_Layer"));
		Run("drag mixer_full 0 0 2", "wait 1.5");
		Assert.Equal("mixer_full not found", Show("mixer_full"));
		foreach (string layer in new[] { "L_cinnamon", "L_lemon", "L_sugar", "L_Apple", "L_flour" })
			Assert.Contains("alpha=0.00", Show(layer));
		Assert.Contains("position=(4.11, -2.09, 0.00)", Show("next_btn"));
		Assert.Contains("Loaded scene Scene3", Run("send Scene2 next_Btn", "wait 0.6"));
	}

	[Fact]
	public void BowlLetGoOutsideTheDropZoneGoesBack()
	{
		// A bowl let go outside the drop zone returns to where it was moved, (2, -1), and its text
		// and hand hints stay unchanged.
		Run("load Scene2", "move SS-Bowl-Flour 2 -1", "drag SS-Bowl-Flour 1 2.5");
		Assert.Contains("position=(2.00, -1.00, 0.00)", Show("SS-Bowl-Flour"));
		Assert.Contains("sprite=flour-text", Show("Flour_text"));
		Assert.Contains("sprite=hand1", Show("hand_F"));
		Assert.Contains("sprite=Empty_Obj", Show("Hand_BB"));
		Run("drag SS-Bowl-Flour -2 0.5");
		Assert.Contains("position=(-0.54, 1.24, 0.00)", Show("SS-Bowl-Flour"));
	}

	[Fact]
	public void StrawberryPiePoursAlternateHalvesAndMixesItsOwnLayer()
	{
		Run("load Scene1", "send Scene1 Main_Menu 5", "wait 0.2", "drag SS-Bowl-Flour -2 0.5");
		Assert.Equal("Cursor visible=True", Show("Cursor"));
		Run("wait 6", "drag AS-Bowl-strawberry -2 0.5", "wait 5");
		Assert.Contains("sprite=Empty_Obj", Show("s18"));
		// Odd-numbered bb objects show half 1 and even ones half 2. For example, i = 3 gives 2 - 1
		// = 1.
		for (int i = 1; i <= 18; i++) Assert.Contains("sprite=strawberry-half" + (2 - i % 2) + " ", Show("bb" + i));
		Run("wait 4", "drag SS-Bowl-sugar -2 0.5", "wait 5", "drag SS-Bowl-cinnamon -2 0.5", "wait 5", "drag SS-Bowl-lemon -2 0.5", "wait 5", "drag mixer_full 0 0 4", "wait 1.5");
		Assert.Contains("animator=playing", Show("strawberry_Layer"));
		Assert.Contains("alpha=0.00", Show("bb9"));
		Assert.Contains("position=(3.94, -2.04, 0.00)", Show("next_btn"));
		// In this variant the next button's handler is sent to mixing_scene.
		Assert.Contains("Loaded scene Scene3", Run("send mixing_scene next_Btn", "wait 0.6"));
	}
}
