/*
 * Draws a high-score screen laid out for a 480x800 design size and scaled to the real screen. The
 * on-screen back button and the Escape key both load the main menu. Each GUI pass fetches the
 * score list from the HighScoreManager singleton and lays out one row per entry, with a name
 * column and a score column.
 */
using UnityEngine;
using System.Collections.Generic;

public class HighScoreTest : MonoBehaviour {

	public GameObject car;
	private bool called_mainMenu = false;

	public GUISkin skin;
	
	private string name= string.Empty;
	private string score = string.Empty;
	
	private List<Scores> highscore;
	
	private float originalWidth = 480.0f;
	private float originalHeight = 800.0f;
	
	private int i;
	private float incHeight = 10.0f;
	private Vector3 scale;

	void Start ()
	{
		highscore = new List<Scores>(); 
		i =0;
	}
	
	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape))
		{	
			Application.LoadLevel("mainMenu");
		}
	}

	private void OnGUI()
	{
			
		// Maps design units to pixels: on a 960x1600 screen the scale is (2,2), so the 136x52
		// button is drawn at 272x104.
		scale.x = Screen.width / originalWidth;
		scale.y = Screen.height / originalHeight;
        scale.z = 1;
		
		// Saved here and restored at the end, so later GUI drawing is not scaled twice.
		Matrix4x4 svMat = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);
		
		GUI.skin = skin;
		GUI.skin.button.fontSize = 30;
	
		GUI.Box(new Rect(0,0,originalWidth,originalHeight),string.Empty);								//		::::		Draw out BG of the screen

				
		if(GUI.Button(new Rect(35,65,136,52),string.Empty))												//Back to the main menu
		{
			called_mainMenu = true;
		}
		
		if (called_mainMenu)
		{
			Application.LoadLevel("mainMenu");
			called_mainMenu = false;
		}
		
		// Fetched again on every OnGUI call, so the rows follow the manager's current contents.
		highscore = HighScoreManager._instance.GetHighScore();

		
		// Moves the rows down 230 design units, below the button area.
		GUILayout.Space(230.0f);
		
		GUILayout.BeginHorizontal();
		
		GUILayout.Label(string.Empty, GUILayout.Width(originalWidth/5.0f));
		GUILayout.Label(string.Empty, GUILayout.Width(originalWidth/2.0f));
		GUILayout.Label(string.Empty, GUILayout.Width(originalWidth /2.0f));
		
		GUILayout.EndHorizontal();
		
		foreach (Scores sc in highscore)
		{
			print(sc.score);
			GUILayout.BeginHorizontal();
			
			GUILayout.Label(string.Empty, GUILayout.Width(originalWidth/8.0f));
			GUILayout.Label(sc.name, GUILayout.Width(originalWidth/2.0f));
			// Joining with an empty string turns the numeric score into label text.
			GUILayout.Label("" + sc.score, GUILayout.Width(originalWidth /2.0f));
		
			GUILayout.EndHorizontal();

		}
		GUI.matrix = svMat;
	}
}
