/// <summary>
/// Values that outlive a scene load.
/// </summary>
public class StaticVariables
{
	/// <summary>
	/// The scene that LoadingScene opens next.
	/// </summary>
	public static string _SceneToLoad = "";
	public static InGameState eGameState;
	public static int levelSelectionOpenedCount;
	public static bool Unlocked_Bike2;
	public static bool Unlocked_Bike5;
}
