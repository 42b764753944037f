/*
 * Drives the baking scene through text commands given to Run and reads each object back as a
 * description string from Show, asserting on substrings of it. Every test loads its scene itself,
 * so the tests do not depend on each other. The commands must come in order. The oven has to be
 * opened and the plate dropped inside before the off button is enabled. The countdown only runs
 * after the oven is closed and switched on.
 */
using Xunit;

/// <summary>Baking (Scene5): the oven and "off" buttons change their ActionUp as play goes on.</summary>
public class BakingTests : Play
{
	[Fact]
	public void PlateBakesInTheOvenAndComesOutAsTheChosenPie()
	{
		// Choosing option 4 in Scene1 before Scene5 is loaded decides which finished pie sprite
		// the plate crust shows at the end of this test.
		Run("load Scene1", "send Scene1 Main_Menu 4", "wait 0.2", "load Scene5");
		Assert.Contains("sprite=crust1", Show("crust"));
		Assert.Contains("button=Oven_on enabled=False", Show("off"));
		Run("wait 3", "click oven", "wait 1");
		Assert.Contains("sprite=oven-open alpha=1.00 button=closing_oven enabled=False", Show("oven"));
		Run("drag plate 3 0.8");
		Assert.Contains("position=(3.01, 0.81, 0.00) scale=(0.20, 0.15, 0.00)", Show("plate"));
		Assert.Equal("Cursor visible=True", Show("Cursor"));
		Assert.Contains("button=Oven_on enabled=True", Show("off"));
		Run("click oven", "wait 1");
		Assert.Contains("sprite=oven-close1", Show("oven"));
		Assert.Contains("sprite=Empty_Obj", Show("P_12"));
		Run("click off", "wait 1");
		// One second after switching on, the timer reads 009, and three seconds later it reads
		// 006, so it counts down one per second.
		Assert.Contains("text=009", Show("timer"));
		Assert.Contains("sprite=on ", Show("off"));
		Run("wait 3");
		Assert.Contains("text=006", Show("timer"));
		Run("wait 6");
		// About nine seconds after switching on, the countdown has ended, the off button is
		// disabled again and the oven offers Opening_oven.
		Assert.Contains("button=Oven_on enabled=False", Show("off"));
		Assert.Contains("animator=stopped button=Opening_oven enabled=True", Show("oven"));
		Run("click oven", "wait 3");
		Assert.Contains("position=(-2.14, -1.48, 0.00) scale=(0.62, 0.62, 0.62) rotation=0.00 sprite=plate", Show("plate"));
		Assert.Contains("sprite=1-mango-pie", Show("plate_crust"));
		Assert.Contains("position=(4.11, -2.22, 0.00)", Show("next"));
		Assert.Contains("Next button\nAd: ShowIntestitial\nLoaded scene Scene6", Run("send Scene5 next_Btn", "wait 0.6"));
	}

	[Fact]
	public void SwitchingTheOvenOffPausesTheBakeAndOnGoesOnFromTheTimeLeft()
	{
		// Worked timing: three seconds on, then three seconds off, so the timer holds at 007 while
		// paused. Two more seconds on give 005 and 4.5 more give 001.
		Run("load Scene5", "wait 3", "click oven", "wait 1", "drag plate 3 0.8", "click oven", "wait 1", "click off", "wait 3", "click off", "wait 3");
		Assert.Contains("text=007", Show("timer"));
		Assert.Contains("sprite=off ", Show("off"));
		Run("click off", "wait 2");
		Assert.Contains("text=005", Show("timer"));
		Run("wait 4.5");
		Assert.Contains("text=001", Show("timer"));
		Run("wait 0.5");
		Assert.Contains("button=Opening_oven", Show("oven"));
	}

	[Fact]
	public void PlateLetGoOutsideTheOvenGoesBack()
	{
		Run("load Scene5", "wait 3", "click oven", "wait 1", "drag plate 0 1");
		Assert.Contains("position=(-1.59, -1.59, 0.00) scale=(1.00, 1.00, 1.00)", Show("plate"));
		Assert.Contains("button=Oven_on enabled=False", Show("off"));
		// A plate dropped outside the oven goes back to its start position at full scale, and
		// oven_is stays false.
		Assert.False(GameManager.Instance.oven_is);
	}
}
