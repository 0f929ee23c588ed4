/*
 * The shop window's component on the ShopWindow prefab; it opens and closes as every other window.
 */
public class Shop : GameWindowInterface
{
}
