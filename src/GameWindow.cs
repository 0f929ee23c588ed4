/*
 * The popup windows that GameWindowInterface opens by name; None means that no window is current.
 */
public enum GameWindow
{
	None,
	Shop,
	DailyBonus,
	LevelSelect,
	FirstPurchase,
	FirstPurchaseTip,
	Setting,
	Help
}
