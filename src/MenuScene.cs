/*
 * Draws the main menu with immediate-mode GUI laid out at 480x800 and scaled to the screen, and
 * routes presses to scene loads, a store page, a rating flag and a sound controller driven by
 * string messages. Start must find a StartUpSoundController_Script in the scene, since every later
 * SendMessage goes through it. The static fields keep their values across scene loads. So the mute
 * toggle keeps its state, and sceneChange and RateUs carry over until Start resets them.
 */
using UnityEngine;

[System.Serializable]
public class MenuScene : MonoBehaviour {
    
    [System.NonSerialized]
    public static bool AllowAdd = false;
    private float originalWidth = 480.0f;  // define here the original resolution
    private float originalHeight = 800.0f; // you used to create the GUI contents 
    private Vector3 scale;

    [System.NonSerialized] public static bool isPlayingBtn = false;
    [System.NonSerialized] public static int sceneChange = 0;

    public StartUpSoundController_Script startUpSoundController;

    public GUISkin mySkin,LoadingSkin;
    public AudioClip clickSoundClip;
    public AudioSource clickSound;
    public bool click;
    [System.NonSerialized] public static bool RateUs = false;
    
    void Start () {      
        // Play sets sceneChange to 1 to show the loading overlay; if it were not cleared here,
        // coming back to the menu would keep drawing that overlay over the buttons.
        if(sceneChange == 1)
        {
            sceneChange = 0;
        }
        startUpSoundController = (StartUpSoundController_Script)FindObjectOfType(typeof(StartUpSoundController_Script));
        RateUs = false;
        // GetInt returns 0 when the key is missing, so this runs only on first launch, and writing
        // 1 keeps it from running again.
        if(PlayerPrefs.GetInt("sound") == 0)
		{
				PlayerPrefs.SetInt("sound",1);
				print("First time Call");
            startUpSoundController.SendMessage("soundVolumeInc");
            startUpSoundController.SendMessage("FXVolumeInc");
		}
        startUpSoundController.SendMessage("setMainMenuBGMusic");
    }
    void Update () {
		// On Android the back button arrives as Escape, so back quits from the menu.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
	}
    void OnGUI()
    {
        // Buttons are laid out for 480x800 and stretched to the screen, e.g. on 1080x1920 x
        // scales by 2.25 and y by 2.4.
        scale.x = Screen.width / originalWidth; // calculate hor scale
        scale.y = Screen.height / originalHeight; // calculate vert scale
        scale.z = 1;
        // OnGUI code drawn after this method must not inherit the scaled matrix, so it is restored
        // at the end.
        var svMat = GUI.matrix; // save current matrix
        // substitute matrix - only scale is altered from standard
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
        GUI.skin = mySkin;
        GUI.Box(new Rect(0,0,originalWidth,originalHeight),string.Empty);

        // Once Rate is pressed every button is hidden, and within this class only Start sets
        // RateUs back to false.
        if (!RateUs)
        {
            if (GUI.Button(new Rect(185,595,300,85), string.Empty))
            {
                AllowAdd = true;
                sceneChange = 1;
                startUpSoundController.SendMessage("playButtonSound");
                Application.LoadLevel("Select_Scene");
            }
                   
            if (GUI.Button(new Rect(30, originalHeight-100, 83, 83), string.Empty, GUI.skin.GetStyle("HighScore")))
            {
                AllowAdd = true;
                startUpSoundController.SendMessage("playButtonSound");
                Application.LoadLevel("HighScore");
            }
            if(GUI.Button(new Rect(256, originalHeight - 100, 83, 83),string.Empty, GUI.skin.GetStyle("Rate")))
            {
                startUpSoundController.SendMessage("playButtonSound");
                RateUs = true;
              
            }
            if(GUI.Button(new Rect(369, originalHeight - 100, 83, 83),string.Empty, GUI.skin.GetStyle("MoreGame")))
            {
                startUpSoundController.SendMessage("playButtonSound");
                Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
            }
            // GUI.Toggle returns the checked state on every frame, so the isPlayingBtn checks make
            // the volume messages fire only on the frame the state flips. Checked lowers the
            // volumes and unchecked raises them again.
            if (GUI.Toggle(new Rect(143, originalHeight - 100, 83, 83), isPlayingBtn, string.Empty))
            {
                if (!isPlayingBtn)
                {
                    isPlayingBtn = true;
                    startUpSoundController.SendMessage("playButtonSound");
                    startUpSoundController.SendMessage("soundVolumeDec");
                    startUpSoundController.SendMessage("FXVolumeDec");
                }
            }
            else
            {
                if (isPlayingBtn)
                {
                    isPlayingBtn = false;
                    startUpSoundController.SendMessage("playButtonSound");
                    startUpSoundController.SendMessage("soundVolumeInc");
                    startUpSoundController.SendMessage("FXVolumeInc");
                }
            }
        }
        // The level load finishes after this frame, so the loading skin is drawn last to cover the
        // buttons on the frame Play is pressed.
        if(sceneChange == 1)
        {
            GUI.skin = LoadingSkin;
            GUI.Box(new Rect(0, 0, originalWidth, originalHeight), string.Empty);
        }
        GUI.matrix = svMat; // restore matrix before returning
    }
	
}
