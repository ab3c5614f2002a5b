/// <summary>
/// Scene names that are passed to MySceneManager, and from there to Unity's SceneManager.
/// </summary>
public static class Scenes
{
	public const string MAIN_MENU_SCENE = "MainMenu";
	public const string MARKET_SCENE = "Market";
	public const string GAME_PLAY_SCENE = "GamePlay";
	public const string LOADING_SCREEN_SCENE = "LoadingScreen";
}
