/// <summary>
/// Enums shared across the game; ManagerCartas uses CartaState and starts a board at Playing.
/// </summary>
public enum GameScene
{
	MainScreen,
	OptionsGame,
	QuitApp,
	SelectionStage,
	ComicScreen,
	GamePlay,
}

public enum GameState
{
	MainMenu,		//Meini Menu
	Intro,			//Va a la animacion del Intro
	Tutorial,		//Va a la instrucciones de juego
	GetReady,		//Te envia al nivel
	LevelRunning,	//Corre el nivel
	LostLife,		//Morido
	GameOver,		//Ganaste
	HighScore,
	Credits,
}

public enum MenuScreen
{
	Failed,
	Victory,
	Pause,
	None
}

public enum PowerUp
{
	/// <summary>
	/// DoubleJump is 1, so Boost, Lives and Shield follow as 2, 3 and 4.
	/// </summary>
	None	=	-1,
	DoubleJump=	1,
	Boost,
	Lives,
	Shield
}

public enum CartaState
{
    PopUp,
    Playing,
    Descubierta
}
