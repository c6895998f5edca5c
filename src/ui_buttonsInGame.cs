/// <summary>
/// The in-game button flags that the finished and game-over screens set.
/// </summary>
public class ui_buttonsInGame {
	public static bool isFinish;
	public static bool isOver;
}
