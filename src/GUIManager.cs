/*
 * Awake publishes the instance statically; UpdateGUI prints Game's coin count.
 */
using UnityEngine;

public class GUIManager : MonoBehaviour {

	internal static GUIManager instance;

	void Awake(){
		instance = this;
	}

	internal void UpdateGUI(){
		print("Coins left: " + Game.noOfCoinsLeft);
	}
}
