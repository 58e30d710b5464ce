/// <summary>
/// One high-score entry: a player's name and integer score.
/// </summary>
public class Scores {

	public string name;
	public int score;
}
