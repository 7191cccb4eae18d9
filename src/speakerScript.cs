/*
 * Toggles a saved "sound" flag in PlayerPrefs (1 on, 0 off) on click, swaps the icon to match, and
 * sends set_music to the object named Music on each change.
 */
using UnityEngine;


public class speakerScript : MonoBehaviour {
	public GUITexture guitexture;
	/// <summary>
	/// Index 0 shows while sound is on, index 1 while off.
	/// </summary>
	public Texture2D[] level_tex2d;	
	public AudioClip click_BtnSound; 
	// Use this for initialization
	public void  Start (){
		// First run defaults the flag to on.
		if(!PlayerPrefs.HasKey("sound")){
			PlayerPrefs.SetInt("sound",1);
			GameObject.Find("Music").SendMessage("set_music");
			}
		if ( PlayerPrefs.GetInt("sound") == 1){
			guitexture.texture = level_tex2d[0];
			Debug.Log("soundonn");
		}
		else{
			guitexture.texture = level_tex2d[1];
			Debug.Log("soundoff");
		}
			
	}
	
	public void Bg_MusicPlay(){
		if ( PlayerPrefs.GetInt("sound") == 1)
		audio.Play();
		else
		audio.Stop();

	}
	
	public void  OnMouseUp (){
		// The else pairs with the inner if, so clicks do nothing while a child window is shown.
		if(!menubtns.is_child_window_show)
			if ( PlayerPrefs.GetInt("sound") == 1){
				guitexture.texture = level_tex2d[1];
				PlayerPrefs.SetInt("sound",0);
				GameObject.Find("Music").SendMessage("set_music");
				audio.Stop();
		}
		else{
		guitexture.texture = level_tex2d[0];
		PlayerPrefs.SetInt("sound",1);
		// The click sound plays only when turning sound on.
		audio.PlayOneShot(click_BtnSound);
		GameObject.Find("Music").SendMessage("set_music");
		}
	}
}
