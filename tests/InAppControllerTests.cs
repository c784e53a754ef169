/*
 * Runs InAppController's purchase paths against the stubbed engine and checks coins, saved prefs
 * and printed output. xUnit builds a fresh class instance per test, but Game, PlayerPrefs and the
 * controller's statics carry over between tests, so each test compares against values it reads
 * first.
 */
using System;
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;
using static InAppController;

public class InAppControllerTests {

	InAppController store = new InAppController();
	StringWriter output = new StringWriter();

	public InAppControllerTests(){
		// print reaches Debug.Log and then Console.WriteLine, so everything printed lands in this
		// writer.
		Console.SetOut(output);
		new MainScreen().SendMessage("Awake");
		new GUIManager().SendMessage("Awake");
		store.SendMessage("Awake");
		store.SendMessage("Start");
	}

	[Fact]
	public void PurchaseInAppStoreBuildIsRefusedByBilling(){
		long coins = Game.noOfCoinsLeft;
		store.PurchaseProduct(coinPack1IAPIdentifier);
		// The billing stub always reports a failure.
		Assert.Contains("purchase failed", output.ToString());
		Assert.Equal(coins, Game.noOfCoinsLeft);
	}

	[Fact]
	public void PaidCoinPacksCreditTheirCoins(){
		// Starts at zero so the check after the loop proves that a paid pack sets the flag.
		PlayerPrefs.SetInt("Has Done IAP", 0);
		string[] packs = { coinPack1IAPIdentifier, coinPack2IAPIdentifier, coinPack3IAPIdentifier, coinPack4IAPIdentifier, coinPack5IAPIdentifier };
		// Matched to packs by index, so the third pack must add 80000 coins.
		long[] amounts = { 10000, 30000, 80000, 250000, 550000 };
		for (int i = 0; i < packs.Length; i++) {
			long coins = Game.noOfCoinsLeft;
			store.OnPurchaseSuccessful(packs[i], string.Empty, 1);
			Assert.Equal(coins + amounts[i], Game.noOfCoinsLeft);
		}
		Assert.Equal(1, PlayerPrefs.GetInt("Has Done IAP", 0));
	}

	[Fact]
	public void UnlockAllThemesIsSavedAndReloadsTheLevel(){
		long coins = Game.noOfCoinsLeft;
		Application.loadedLevelName = "Level";
		store.OnPurchaseSuccessful(unlockAllThemeIdentifier, string.Empty, 1);
		Assert.Equal(1, PlayerPrefs.GetInt("Is All Theme Unlocked", 0));
		// Unlocking must leave the coin count unchanged and still print GUIManager's line.
		Assert.Contains("Coins left: " + coins, output.ToString());
		Assert.Contains("Loaded level", output.ToString());
	}

	[Fact]
	public void TestingBuildCompletesDummyPurchaseAfterDelay(){
		long coins = Game.noOfCoinsLeft;
		// Reset so the wait below detects this purchase and not an earlier one.
		hasDoneIap = 0;
		store.isTesting = true;
		store.PurchaseProduct(coinPack2IAPIdentifier);
		Assert.Equal(coins, Game.noOfCoinsLeft);
		// The purchase is credited only after a delay, so this waits up to 10 seconds for the
		// flag.
		Assert.True(SpinWait.SpinUntil(() => hasDoneIap == 1, 10000));
		Assert.Equal(coins + 30000, Game.noOfCoinsLeft);
	}
}
