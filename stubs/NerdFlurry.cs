// Stand-in for the Flurry analytics plug-in: prints what it gets instead of sending it.
using System;

public class NerdFlurry {
	public void StartSession (string apiKey) { Console.WriteLine("Flurry StartSession " + apiKey); }

	public void LogEvent (string eventName, bool timed) { Console.WriteLine("Flurry LogEvent " + eventName); }

	public void EndSession () { Console.WriteLine("Flurry EndSession"); }
}
