/*
 * Checks cutting in Scene3 through the same Run and Show commands. The cutter must first be
 * dragged into place; only then do its clicks cut, one slice per click, and the next button
 * appears only after the twelfth cut.
 */
using Xunit;

/// <summary>Cutting the crust (Scene3).</summary>
public class CuttingTests : Play
{
	[Fact]
	public void PlacedCutterMakesTwelveCutsThenOffersNext()
	{
		Run("load Scene3", "wait 4");
		Assert.Contains("position=(2.97, -0.07, 0.00)", Show("Cutter_top"));
		Run("drag Cutter_top -1 -1");
		Assert.Contains("position=(-2.00, -1.33, 0.00)", Show("Cutter_top"));
		Assert.Equal("Cursor visible=True", Show("Cursor"));
		Assert.Contains("button=Cutter_1_Fun enabled=True", Show("Cutter_top"));
		Assert.Contains("position=(0.00, -1.07, 0.00)", Show("Hand_2"));
		// For each cut, P_n shows slice sprite sn and the back crust shows tn, except after the
		// last cut. Reading Cutter_Bottom twice, 0.1 s apart, must give the same text, which shows
		// the cutter has stopped between cuts.
		for (int cut = 1; cut <= 12; cut++)
		{
			Run("wait 3", "click Cutter_top", "wait 2.8");
			Assert.Contains("sprite=s" + cut + " ", Show("P_" + cut));
			if (cut < 12) Assert.Contains("sprite=t" + cut + " ", Show("Cruist_Back"));
			string stopped = Show("Cutter_Bottom");
			Run("wait 0.1");
			Assert.Equal(stopped, Show("Cutter_Bottom"));
		}
		// Three seconds after the twelfth cut, the back crust and the guide line are emptied, P_13
		// appears and the cutter returns to its start position.
		Run("wait 3");
		Assert.Contains("sprite=Empty_Obj", Show("Cruist_Back"));
		Assert.Contains("position=(0.06, 0.20, 0.00)", Show("Cruist_Back"));
		Assert.Contains("sprite=Empty_Obj", Show("line"));
		Assert.Contains("sprite=s13", Show("P_13"));
		Assert.Contains("position=(2.97, -0.07, 0.00)", Show("Cutter_top"));
		Assert.Contains("position=(4.01, -2.11, 0.00)", Show("next_btn"));
		Assert.Contains("next Button\nAd: ShowIntestitial\nLoaded scene scene4", Run("send Scene3 Next", "wait 0.6"));
	}

	[Fact]
	public void ClickOnTheCutterBeforeItIsPlacedCutsNothing()
	{
		// Clicks made before the cutter is dragged into place create no slice; P_1 only appears
		// after the drag.
		Run("load Scene3", "click Cutter_top", "wait 4", "click Cutter_top", "wait 3");
		Assert.Contains("position=(2.97, -0.07, 0.00)", Show("Cutter_top"));
		Assert.Equal("P_1 not found", Show("P_1"));
		Run("drag Cutter_top -1 -1", "click Cutter_top", "wait 3");
		Assert.Contains("sprite=s1 ", Show("P_1"));
	}
}
