// Stand-in for the game's ad service: it shows no ads and prints which one was asked for.
using System;

public class AdsHandler
{
	public static AdsHandler Instance { get; } = new AdsHandler();

	public void ShowChartbost() => Console.WriteLine("Ad: ShowChartbost");

	public void ShowIntestitial() => Console.WriteLine("Ad: ShowIntestitial");

	public void ShowUnityAd() => Console.WriteLine("Ad: ShowUnityAd");
}
