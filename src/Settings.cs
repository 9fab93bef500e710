/*
 * Runs the settings screen. Start sizes the textures from a 1280x800 layout, tweens them in, and
 * shows either the sound button or the muted button to match AudioListener.volume. In Update, a
 * press on the sound button flips Soundbool, swaps which of the two sound textures is enabled and
 * sets the global volume to 0 or 1, while a press on any other button only shrinks it. On release,
 * Home returns to the Menu scene and all four buttons are scaled back.
 */
using UnityEngine;

public class Settings : MonoBehaviour {

	public GUITexture SettingsTitle;
	public GUITexture Home;
	public GUITexture SoundBtn;
	public GUITexture ShareBtn;	
	public GUITexture MGBtn;	
	public GUITexture SoundOff;
	/// <summary>
	/// True while audio is muted.
	/// </summary>
	public bool Soundbool;
		
	private float buildTexPageWidth = 1280.0f;
 	private float buildTexPageHeight = 800.0f;
 	
	void Start () {
		
		GuiTextureSizer(SettingsTitle,844f,568f);
		GuiTextureSizer(Home,272f,92f);
		GuiTextureSizer(SoundBtn,272f,92f);
		GuiTextureSizer(ShareBtn,272f,92f);
		GuiTextureSizer(MGBtn,272f,92f);
		GuiTextureSizer(SoundOff,272f,92f);		
		
		// Fades the title to half opacity. The scale tweens bring each button to its pixelInset
		// size, ending with Home at three seconds.
		iTween.FadeTo(SettingsTitle.gameObject, iTween.Hash("alpha", 0.5f, "time", 1f,"easeType", iTween.EaseType.easeInQuart));			
		iTween.ScaleTo(Home.gameObject, iTween.Hash("x", 0f,"y",0f, "time", 3f,"easeType", iTween.EaseType.easeInOutElastic));		
		iTween.ScaleTo(SoundBtn.gameObject, iTween.Hash("x", 0f,"y",0f, "time", 2.5f,"easeType", iTween.EaseType.easeInOutElastic));  
		iTween.ScaleTo(ShareBtn.gameObject, iTween.Hash("x", 0f,"y",0f, "time", 2f,"easeType", iTween.EaseType.easeInOutElastic));
		iTween.ScaleTo(MGBtn.gameObject, iTween.Hash("x", 0f,"y",0f, "time", 1.5f,"easeType", iTween.EaseType.easeInOutElastic));
		iTween.ScaleTo(SoundOff.gameObject, iTween.Hash("x", 0f,"y",0f, "time", 2.5f,"easeType", iTween.EaseType.easeInOutElastic));			
		// Only one of SoundBtn and SoundOff is shown at a time. The screen opens showing the
		// button that matches the volume, which stays muted after leaving this scene.
		Soundbool=AudioListener.volume==0;
		SoundBtn.enabled=!Soundbool;
		SoundOff.enabled=Soundbool;		
	}

	void Update () {
		if(Input.GetMouseButtonUp(0))
		{
			ButtonClickEvent();
			ButtonClickEventUp();
		}
		// Sound is toggled here on press, not on release like the Home button.
		if(Input.GetMouseButtonDown(0))
		{
			if(Home.guiTexture.GetScreenRect().Contains (Input.mousePosition))
			{
				iTween.ScaleTo(Home.gameObject, iTween.Hash("x", -0.02f,"y",-0.02f, "time", 0.1f,"easeType", iTween.EaseType.easeInOutElastic));
			}
			if(SoundBtn.guiTexture.GetScreenRect().Contains (Input.mousePosition))
			{
				iTween.ScaleTo(SoundBtn.gameObject, iTween.Hash("x", -0.02f,"y",-0.02f, "time", 0.1f,"easeType", iTween.EaseType.easeInOutElastic));
				// The two checks below read Soundbool after the flip, so exactly one of them runs.
				// Muted gives volume 0 with SoundOff shown, and unmuted gives volume 1 with
				// SoundBtn shown.
				Soundbool=!Soundbool;
				
				if(Soundbool==true)
				{
					SoundBtn.enabled=false;
					SoundOff.enabled=true;
					AudioListener.volume=0;
				}
			
				if(Soundbool==false)
				{
					SoundBtn.enabled=true;
					SoundOff.enabled=false;
					AudioListener.volume=1;
				}						
			}
			if(ShareBtn.guiTexture.GetScreenRect().Contains (Input.mousePosition))
			{
				iTween.ScaleTo(ShareBtn.gameObject, iTween.Hash("x", -0.02f,"y",-0.02f, "time", 0.1f,"easeType", iTween.EaseType.easeInOutElastic));
			}
			if(MGBtn.guiTexture.GetScreenRect().Contains (Input.mousePosition))
			{
				iTween.ScaleTo(MGBtn.gameObject, iTween.Hash("x", -0.02f,"y",-0.02f, "time", 0.1f,"easeType", iTween.EaseType.easeInOutElastic));
			}
		}
	}
	
	/// <summary>
	/// Returns the four buttons that Update can shrink to scale zero; SoundOff gets no press tween,
	/// so it is not listed.
	/// </summary>
	void ButtonClickEventUp()
	{
		iTween.ScaleTo(Home.gameObject, iTween.Hash("x", 0f,"y",0f, "time", 0.1f,"easeType", iTween.EaseType.easeInOutElastic));
		iTween.ScaleTo(SoundBtn.gameObject, iTween.Hash("x", 0f,"y",0f, "time", 0.1f,"easeType", iTween.EaseType.easeInOutElastic));
		iTween.ScaleTo(ShareBtn.gameObject, iTween.Hash("x", 0f,"y",0f, "time", 0.1f,"easeType", iTween.EaseType.easeInOutElastic));
		iTween.ScaleTo(MGBtn.gameObject, iTween.Hash("x", 0f,"y",0f, "time", 0.1f,"easeType", iTween.EaseType.easeInOutElastic));
	}
	/// <summary>
	/// Only the Home rectangle changes scene, loading "Menu".
	/// </summary>
	void ButtonClickEvent()
	{
		if(Home.guiTexture.GetScreenRect().Contains (Input.mousePosition))
		{
			Debug.Log("The Play Button Is clicked");			
			Application.LoadLevel("Menu");		
		}
		if(SoundBtn.guiTexture.GetScreenRect().Contains (Input.mousePosition))
		{
			Debug.Log("The SoundBtn Button Is clicked");						
		}
		if(ShareBtn.guiTexture.GetScreenRect().Contains (Input.mousePosition))
		{
			Debug.Log("The ShareBtn Button Is clicked");						
		}
		if(MGBtn.guiTexture.GetScreenRect().Contains (Input.mousePosition))
		{
			Debug.Log("The MGBtn Button Is clicked");						
		}
	}
	
	/// <summary>
	/// Same sizing as the level screen: a 272x92 design keeps that size on a 1280x800 screen and
	/// becomes 544x184 on a 2560x1600 screen.
	/// </summary>
	void GuiTextureSizer(GUITexture texture,float textureWidth,float textureHeight)
	{
		texture.pixelInset = new Rect(0,0f,Screen.width * ( textureWidth/ buildTexPageWidth), Screen.height*(textureHeight/buildTexPageHeight)) ;
	}	
}
