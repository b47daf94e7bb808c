// A stand-in for the ad network: it writes the ad it would show.
using System;

public static class AdNetwork
{
	public static void Show(string place) => Console.WriteLine("Ad " + place);
}
