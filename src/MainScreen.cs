/*
 * Awake publishes the instance statically; UpdateGUI prints Game's coin count.
 */
using UnityEngine;

public class MainScreen : MonoBehaviour {

	internal static MainScreen instance;

	void Awake(){
		instance = this;
	}

	internal void UpdateGUI(){
		print("Lobby coins: " + Game.noOfCoinsLeft);
	}
}
