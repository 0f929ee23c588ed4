/*
 * The level window's component on the LevelWindow prefab; it opens and closes as every other window.
 */
public class LevelSelect : GameWindowInterface
{
}
