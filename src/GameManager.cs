/// <summary>
/// The enemy counts and finish flag of the round in play, shared by the spawners and the overlay.
/// </summary>
public class GameManager {
	public static int enemyOnMap;
	public static int enemyCount;
	public static int totalEnemies;
	public static bool isFinish;
}
