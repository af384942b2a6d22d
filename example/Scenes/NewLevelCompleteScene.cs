// The old front end's "NewLevelComplete" scene, which Finishblast loads after a level: the result screen of
// Userlevelcomplete, whose Level_User (not in a daily challenge) adds the time bonus and cash, then goes on.
public static class NewLevelCompleteScene
{
	public static void Build()
	{
		UserlevelcompleteScene.Build();
	}
}
