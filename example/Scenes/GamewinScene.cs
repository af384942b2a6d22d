// The old front end's "Gamewin" scene, which Finishblast loads after the last level (13): the same result
// screen as "NewLevelComplete".
public static class GamewinScene
{
	public static void Build()
	{
		UserlevelcompleteScene.Build();
	}
}
