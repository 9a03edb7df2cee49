/*
 * Draws four menu buttons with immediate-mode GUI on a 1920x1080 virtual canvas. Each button picks
 * a scene and starts a coroutine that shows the loading screen and loads that scene
 * asynchronously. Progress is shown as a percentage that jumps to 100 once the real value reaches
 * 80.
 */
using UnityEngine;
using System.Collections;

public class SL_menu : MonoBehaviour
{
	public GUIStyle customBox_menu;

	public GameObject background;
	public GameObject text;
	public GameObject progressBar;
	public GameObject border;
	public GameObject radar; 
	private float loadProgress = 0;
	private float loadProgressFake = 0;
	private float loadProgressScaled = 0;
	private string levelToLoad;

	public Texture2D button_anim_01_texture;
	public Texture2D button_anim_02_texture;
	public Texture2D button_anim_03_texture;
	public Texture2D button_anim_04_texture;
	public Texture2D button_pressed;

	public float native_width = 1920;
	public float native_height = 1080;

	void Start()
	{
		background.SetActive(false);
		text.SetActive(false);
		progressBar.SetActive(false);
		border.SetActive(false);
	}


	public void OnGUI () {
		
		
		
		// Scaling GUI.matrix by screen size over native size keeps the fixed rects in 1920x1080
		// coordinates. On a 960x540 screen both factors are 0.5, so the button at 96,96 is drawn
		// at 48,48.
		float scaleX = Screen.width / native_width;
		float scaleY = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(scaleX, scaleY, 1));
		
		GUI.Box(new Rect(96,96, 132, 132), string.Empty , customBox_menu);

		// GUI.Button reports a click only once, so each branch starts its loading coroutine once
		// per click.
		if (GUI.Button(new Rect(96,96, 132, 132), button_anim_01_texture , customBox_menu)) {
			levelToLoad = "fairy_escape";
			GUI.Button(new Rect(96,96, 132, 132), button_pressed , customBox_menu);
			StartCoroutine(DisplayLoadingScreen(levelToLoad));
		}
		
		if (GUI.Button(new Rect(96,296, 132, 132), button_anim_02_texture , customBox_menu)) {
			levelToLoad = "fairy_flyby";
			StartCoroutine(DisplayLoadingScreen(levelToLoad));
		}
		
		if (GUI.Button(new Rect(96,496, 132, 132), button_anim_03_texture , customBox_menu)) {
			levelToLoad = "fairy_flyby_coin";
			StartCoroutine(DisplayLoadingScreen(levelToLoad));
		}
		
		if (GUI.Button(new Rect(96,696, 132, 132), button_anim_04_texture , customBox_menu)) {
			levelToLoad = "fairy_reaction";
			StartCoroutine(DisplayLoadingScreen(levelToLoad));
		}
		

		
	}
	
	IEnumerator DisplayLoadingScreen (string level) {
		GUI.Button(new Rect(96,96, 132, 132), button_pressed , customBox_menu);
		background.SetActive(true);
		text.SetActive(true);
		progressBar.SetActive(true);
		
		if (loadProgress < 0.8f) {
			loadProgressFake = loadProgress;
		}
		
		if (loadProgress >= 0.8f) {
			loadProgressFake = 1f;
		}
		
		
		progressBar.transform.localScale = new Vector3(loadProgressFake , progressBar.transform.localScale.y , progressBar.transform.localScale.z);

		text.GetComponent<GUIText>().text = "Loading Progress "+ loadProgressFake +"%";
		
		
		AsyncOperation async = Application.LoadLevelAsync(level);
		while(!async.isDone){
			// async.progress runs from 0 to 1 and is turned into a whole percentage: 0.45 shows as
			// 45%, while 0.9 reaches 80 and shows as 100%.
			loadProgress = (int)(async.progress * 100);
			
			if (loadProgress < 80f) {
				loadProgressFake = loadProgress;
			}
			if (loadProgress >= 80f) {
				loadProgressFake = 100f;
			}
			
			// Dividing by 83 gives the bar width, so 45% gives about 0.54 and 100% gives about
			// 1.2.
			loadProgressScaled = (loadProgressFake / 83) ;

			text.GetComponent<GUIText>().text = "Loading Progress "+ loadProgressFake +"%";
			progressBar.transform.localScale = new Vector3(loadProgressScaled , progressBar.transform.localScale.y , progressBar.transform.localScale.z);
			yield return null;
		}
	}
}
