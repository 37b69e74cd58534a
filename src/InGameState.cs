/// <summary>
/// Game state kept in StaticVariables.eGameState; GamePlay is its only member and its default.
/// </summary>
public enum InGameState
{
	GamePlay
}
