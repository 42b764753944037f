/*
 * Checks the last steps: drink choice in Scene8, background choice in Scene10, and the final
 * Scene9, where the juice is drunk and the pie eaten. The choices are made in one scene and then
 * checked again after loading the next. This shows they are stored in GameManager rather than kept
 * per scene.
 */
using Xunit;

/// <summary>Drink (Scene8), background (Scene10) and the final screen (Scene9).</summary>
public class FinalTests : Play
{
	[Fact]
	public void DrinkUpToTenFillsTheGlassAndAboveTenIsItsOwnGlass()
	{
		// Choice 10 keeps the plain glass sprite and shows juice d10. Any choice above 10 swaps
		// the glass itself to dN, scaled (0.9, 0.7), and uses juice dN-1.
		Run("load Scene8", "send Scene8 Selection_of_Drink 10");
		Assert.Contains("scale=(1.00, 1.00, 0.00) rotation=0.00 sprite=glass ", Show("d1_glass"));
		Assert.Contains("sprite=d10 ", Show("d1_juice"));
		Assert.Contains("position=(4.08, 1.56, 0.00)", Show("next_btn"));
		Run("send Scene8 Selection_of_Drink 11");
		Assert.Contains("scale=(0.90, 0.70, 0.00) rotation=0.00 sprite=d11 ", Show("d1_glass"));
		Assert.Contains("sprite=d11-1 ", Show("d1_juice"));
		Assert.Contains("Loaded scene Scene10", Run("send Scene8 next", "wait 0.6"));
		// The drink chosen in Scene8 still shows after Scene10 loads and again in Scene9.
		Run("wait 0.1");
		Assert.Contains("sprite=d11 ", Show("d1_glass"));
		Run("load Scene9");
		Assert.Contains("sprite=d11-1 ", Show("d1_juice"));
	}

	[Fact]
	public void ChosenBackgroundShowsHereAndOnTheFinalScreen()
	{
		Run("load Scene10", "send Scene10 Background_change 3");
		Assert.Contains("sprite=bg3 ", Show("bg"));
		Assert.Contains("position=(4.08, 1.56, 0.00)", Show("next_btn"));
		Assert.Contains("Snap_shot", Run("send Scene10 snap_shot", "wait 0.6"));
		Assert.Contains("Loaded scene Scene9", Run("send Scene10 next", "wait 0.6"));
		Run("wait 0.1");
		Assert.Contains("sprite=bg3 ", Show("bg"));
		// bg_selection keeps the value chosen in Scene10 after Scene9 loads.
		Assert.Equal(3, GameManager.Instance.bg_selection);
	}

	[Fact]
	public void HoldingTheGlassDrinksUntilLetGoAndStopsNearEmpty()
	{
		// Holding down plays the drinking sound and shrinks the juice. After release the sound
		// stops and the scale, around 0.6, stays put for a second.
		Run("load Scene9", "send Scene9 MouseDown", "wait 0.1");
		Assert.Contains("audio=playing", Show("drinking_S"));
		Run("wait 0.5", "send Scene9 MouseUp", "wait 1");
		Assert.Contains("audio=stopped", Show("drinking_S"));
		string drunk = Show("d1_juice");
		Assert.Contains("scale=(0.6", drunk);
		Run("wait 1");
		Assert.Equal(drunk, Show("d1_juice"));
		Run("send Scene9 MouseDown", "wait 3");
		// Holding for three more seconds stops the juice at scale 0.09; it never reaches zero.
		Assert.Contains("scale=(0.09, 0.09, 0.00)", Show("d1_juice"));
	}

	[Fact]
	public void FiveBitesEatThePieAndOfferEatingAgain()
	{
		// Choosing fruit topping 2 in Scene7 and tapping at the origin puts a fruit_Item2 clone on
		// the pie, and it is carried into Scene9.
		Run("load Scene7", "send Scene7 T_Ing_Select 2", "tap 0 0", "load Scene9");
		Assert.Contains("position=(2.00, 0.00, 0.00) scale=(1.00, 1.00, 1.00)", Show("apple-pie"));
		// Worked scale: each bite takes 0.2 off, so the scale goes 1.0 to 0.6 after two bites and
		// 0.2 after four. The fifth bite removes the pie and its topping, and btn_eatagain appears
		// 1.2 s later.
		Run("click bg", "click bg");
		Assert.Contains("scale=(0.60, 0.60, 0.60)", Show("apple-pie"));
		Assert.Contains("audio=playing", Show("eating_S"));
		Run("click bg", "click bg");
		Assert.Contains("scale=(0.20, 0.20, 0.20)", Show("apple-pie"));
		Assert.Equal("btn_eatagain not found", Show("btn_eatagain"));
		Run("click bg", "wait 1.2");
		Assert.Equal("apple-pie not found", Show("apple-pie"));
		Assert.Equal("fruit_Item2(Clone) not found", Show("fruit_Item2(Clone)"));
		Assert.Contains("position=(0.00, -2.20, 0.00)", Show("btn_eatagain"));
		// The eating sound is stopped by hand so the next check can show that a click after the
		// pie is gone prints nothing and does not restart the sound.
		UnityEngine.GameObject.Find("eating_S").GetComponent<UnityEngine.AudioSource>().Stop();
		Assert.Equal("", Run("click bg", "wait 0.5"));
		Assert.Contains("audio=stopped", Show("eating_S"));
		Assert.Contains("eat again\nLoaded scene Scene9", Run("send Scene9 eat_again", "wait 0.4"));
		Assert.Contains("Open URL: https://play.google.com/store/apps/details?id=com.example.piegame", Run("send Scene9 rate_us", "wait 0.4"));
		Assert.Contains("Ad: ShowChartbost\nLoaded scene Scene1", Run("send Scene9 replay", "wait 0.4"));
		Run("load Scene9");
		Assert.Contains("Loaded scene Main_Menu", Run("send Scene9 home", "wait 0.4"));
	}
}
