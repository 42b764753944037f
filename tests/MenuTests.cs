/*
 * Checks the menus. The main menu's intro is shown without any load, so Main_Menu is the starting
 * scene. The pie-choice carousel in Scene1 wraps buttons to the left end and snaps the panel to
 * the nearest button. A second carousel built by hand wraps only past 1000. Each step's Back_Fun
 * and Escape return to the scene before it.
 */
using UnityEngine;
using Xunit;

/// <summary>Main menu, pie choice, the other carousel, and the build order that Back_Fun rests on.</summary>
public class MenuTests : Play
{
	[Fact]
	public void MainMenuPlaysItsIntroThenPlayLoadsThePieChoice()
	{
		Assert.Contains("audio=playing", Show("bg1_cooking"));
		Run("wait 1");
		// One second in, Play_Btn is not yet at its end position; after two seconds and
		// Callaing_PlayBtn, the intro items are in place.
		Assert.DoesNotContain("(1.59, 0.13", Show("Play_Btn"));
		Run("wait 1", "send Main_Menu Callaing_PlayBtn");
		Assert.StartsWith("chef-eye-open position=(-3.20, 0.30, 0.00)", Show("chef-eye-open"));
		Assert.StartsWith("Play_Btn position=(1.59, 0.13, 0.00)", Show("Play_Btn"));
		Assert.StartsWith("More_Btn position=(-3.62, -2.62, 0.00)", Show("More_Btn"));
		Assert.Contains("sprite=play ", Show("play"));
		string output = Run("send Main_Menu MoreBtn", "wait 0.2", "send Main_Menu Play", "wait 0.2");
		Assert.Contains("Open URL: https://play.google.com/store/apps/developer?id=Example+Studio\nPlay Button\nLoaded scene Scene1", output);
	}

	[Fact]
	public void PieChoiceSnapsToTheNearestButtonThenLoadsTheChosenMixing()
	{
		Run("load Scene1");
		// Buttons 4 and 5 are more than 800 right of the centre, so they wrap to the left end.
		Assert.Contains("position=(-600.00, 0.00, 0.00)", Show("Button4"));
		Assert.Contains("position=(-300.00, 0.00, 0.00)", Show("Button5"));
		// Worked snap: the panel is dragged to x = -400 and released, and it settles on -300, the
		// nearest button step.
		Run("send Scene1 StartDrag", "move panel -400 0", "wait 0.5");
		Assert.Contains("panel position=(-400.00,", Show("panel"));
		Run("send Scene1 EndDrag", "wait 2");
		Assert.Contains("panel position=(-300.00,", Show("panel"));
		Assert.Contains("Apple\nAd: ShowIntestitial\nLoaded scene Scene2", Run("send Scene1 Main_Menu 1", "wait 0.2"));
		Assert.Equal(1, GameManager.Instance.Selection_Of_MainMenu);
		Run("load Scene1");
		// Option 4 loads Blueberry_Scene instead of Scene2 and is stored as the menu selection.
		Assert.Contains("Loaded scene Blueberry_Scene", Run("send Scene1 Main_Menu 4", "wait 0.2"));
		Assert.Equal(4, GameManager.Instance.Selection_Of_MainMenu);
	}

	[Fact]
	public void OtherCarouselWrapsOnlyPast1000AndStoresAnyChoice()
	{
		// ScrollRectSnap_cs is built here and given the panel, buttons and center from
		// Player.Carousel.
		var snap = new GameObject("snap").AddComponent<ScrollRectSnap_cs>();
		(snap.panel, snap.bttn, snap.center) = Player.Carousel();
		Run("wait 0.1");
		// Here Button4 at 900 stays put because it is not past 1000, while Button5 wraps to -300.
		Assert.Contains("position=(900.00, 0.00, 0.00)", Show("Button4"));
		Assert.Contains("position=(-300.00, 0.00, 0.00)", Show("Button5"));
		snap.StartDrag();
		Run("move panel -700 0", "wait 0.1");
		snap.EndDrag();
		Run("wait 2");
		// Released at x = -700, the panel snaps to -600.
		Assert.Contains("panel position=(-600.00,", Show("panel"));
		snap.Main_Menu(7);
		Assert.Equal(7, GameManager.Instance.Selection_Of_MainMenu);
		// Main_Menu 2 on this carousel only prints the pie name and loads no scene.
		Assert.Equal("blue-berry\n", Run("send snap Main_Menu 2"));
	}

	[Fact]
	public void EachBackAndEscapeReturnsToTheStepBefore()
	{
		// Each tuple gives the scene to load, the object that receives Back_Fun and the scene
		// expected to load after it.
		foreach (var (scene, controller, before) in new[] { ("Scene2", "Scene2", "Scene1"), ("Scene5", "Scene5", "scene4"), ("Scene6", "Scene6", "Scene5"), ("Scene7", "Scene7", "Scene6"), ("Scene8", "Scene8", "Scene7"), ("Scene10", "Scene10", "Scene8") })
		{
			Run("load " + scene);
			Assert.Contains("Loaded scene " + before, Run("send " + controller + " Back_Fun", "wait 1.2"));
		}
		Run("load Scene6");
		Assert.Contains("Loaded scene Scene5", Run("key Escape"));
		// Held, Escape goes back one step only, and the pie stays.
		Run("load Scene7");
		// Escape held for 0.5 s goes back only one step, from Scene7 to Scene6. The apple-pie
		// object still exists afterwards.
		string held = Run("key Escape 0.5");
		Assert.Contains("Loaded scene Scene6", held);
		Assert.DoesNotContain("Loaded scene Scene5", held);
		Assert.DoesNotContain("not found", Show("apple-pie"));
	}
}
