// Plays the engine's part: creates the components, runs Awake and Start, and buys each product named.
var screen = new MainScreen();
var store = new InAppController();
screen.SendMessage("Awake");
store.SendMessage("Awake");
store.SendMessage("Start");
foreach (string productIdentifier in args)
	store.PurchaseProduct(productIdentifier);
