/*
 * Holds static game state shared across classes; SaveGameSettings stores coins as a string and the
 * theme flag as an int.
 */
using UnityEngine;

public class Game {

	internal static bool isReadyForAppStore = true;
	internal static int isAllThemeUnlocked = 0;
	internal static long noOfCoinsLeft = 0;

	internal static void SaveGameSettings(){
		PlayerPrefs.SetString("No Of Coins Left", noOfCoinsLeft.ToString());
		PlayerPrefs.SetInt("Is All Theme Unlocked", isAllThemeUnlocked);
	}
}
