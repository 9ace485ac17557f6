/*
 * Holds app-wide strings for store links, analytics and ad unit identifiers as static fields. The
 * static constructor assigns them all before any field is first read.
 */
using UnityEngine;

public static class GameConstants {

	public static string RATE_US;
	
	public static string MORE_APP;
	
	public static string FLURRY_API_KEY;
	
	public static string ADMOB_BANNER_ID;
	
	public static string ADMOB_INTERSETITIAL_ID;

	static GameConstants()
	{
		RATE_US = "market://details?id=com.example.runpandarun3d";
		
		MORE_APP = "";
		
		FLURRY_API_KEY = "xxxxxxxxxxxxxxxxxxxx";
		
		ADMOB_BANNER_ID = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
		
		ADMOB_INTERSETITIAL_ID = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
	}
}
