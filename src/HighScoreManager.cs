using UnityEngine;
using System.Collections.Generic;

public class HighScoreManager {

	// Needs no scene object: the scores live in PlayerPrefs.
	public static HighScoreManager _instance = new HighScoreManager();

	// Entry i is stored under "HighScore" + i + "name" and "HighScore" + i + "score"; the list
	// ends at the first i with no score.
	public List<Scores> GetHighScore ()
	{
		List<Scores> scores = new List<Scores>();
		for (int i = 0; PlayerPrefs.HasKey("HighScore" + i + "score"); i++)
		{
			scores.Add(new Scores { name = PlayerPrefs.GetString("HighScore" + i + "name"), score = PlayerPrefs.GetInt("HighScore" + i + "score") });
		}
		scores.Sort((a, b) => b.score.CompareTo(a.score));
		return scores;
	}
}
