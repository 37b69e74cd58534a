/// <summary>
/// The pages that CrashlyticsHandler reports reaching.
/// </summary>
public enum ReachedPage
{
	Menu,
	InGame,
	LevelComplete,
	LevelFail
}
