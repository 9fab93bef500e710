/*
 * Drives the level selection screen built from GUITexture buttons. Start sizes every texture
 * against a 1280x800 layout, hides the lock over each level that the saved "unlockLevels" count
 * allows, and plays the entry tweens. Update shows an unlock-all offer on every third visit until
 * the purchase flag is set. It also shrinks a pressed button on mouse down, and on release acts on
 * whatever is under the pointer and restores the button scales. Choosing an open level stores its
 * number in static fields and loads the "Loading" scene, which reads the scene name from
 * Loading.LevelToLoad.
 */
using UnityEngine;

public class SelectLevel : MonoBehaviour {	
	public GUITexture SelectLevelTitle;
	public GUITexture HomeBtn;
	public GUITexture MGBtn;
	public GUITexture unlockAllLevelsBtn;
	public GUITexture[] Level;
	public GUITexture[] LevelLock;
	/// <summary>
	/// This is static, so it keeps counting across scene loads; Start adds one on each entry and
	/// Update resets it to zero when the offer is shown.
	/// </summary>
	public static int levelVisitCount;
	
	/// <summary>
	/// These are the reference layout sizes; GuiTextureSizer scales each design size by the
	/// screen's ratio to them.
	/// </summary>
	private float buildTexPageWidth = 1280.0f;
 	private float buildTexPageHeight = 800.0f;	
	
	/// <summary>
	/// One-based number of the chosen level, taken from its array index plus one.
	/// </summary>
	public static int ClickedLevel;	
	
	void Start () {	
		levelVisitCount++;
		// Level 1 starts open because a first run stores a count of one.
		if(!PlayerPrefs.HasKey("unlockLevels"))
		{
			PlayerPrefs.SetInt("unlockLevels",1);	
		}	
		GuiTextureSizer(SelectLevelTitle,844f,568f);
		GuiTextureSizer(HomeBtn,272f,92f);
		GuiTextureSizer(unlockAllLevelsBtn,263f,53f);
		GuiTextureSizer(MGBtn,272f,92f);	
		for(int i=0;i<Level.Length;i++) {
			GuiTextureSizer(Level[i],64f,80f);
		}	
			
		for(int i=0;i<LevelLock.Length;i++) {
			GuiTextureSizer(LevelLock[i],64f,80f);
		}
				
		// Hides the first unlockLevels locks, so a count of 3 reveals levels 1 to 3 while locks 4
		// onward stay visible.
		for(int i=0;i<PlayerPrefs.GetInt("unlockLevels");i++)
		{
			LevelLock[i].enabled=false;
		}
		iTween.FadeTo(SelectLevelTitle.gameObject, iTween.Hash("alpha", 0.5f, "time", 1f,"easeType", iTween.EaseType.easeInQuart));
		// For a GUITexture, transform scale adds screen-relative size on top of pixelInset, so
		// tweening to zero leaves exactly the size set above. The times rise by 0.2 seconds per
		// tile so the tiles settle one after another.
		iTween.ScaleTo(Level[0].gameObject, iTween.Hash("x", 0f,"y",0f, "time", 1.2f,"easeType", iTween.EaseType.easeInOutElastic));
		iTween.ScaleTo(Level[1].gameObject, iTween.Hash("x", 0f,"y",0f, "time", 1.4f,"easeType", iTween.EaseType.easeInOutElastic));
		iTween.ScaleTo(Level[2].gameObject, iTween.Hash("x", 0f,"y",0f, "time", 1.6f,"easeType", iTween.EaseType.easeInOutElastic));
		iTween.ScaleTo(Level[3].gameObject, iTween.Hash("x", 0f,"y",0f, "time", 1.8f,"easeType", iTween.EaseType.easeInOutElastic));
		iTween.ScaleTo(Level[4].gameObject, iTween.Hash("x", 0f,"y",0f, "time", 2f,"easeType", iTween.EaseType.easeInOutElastic));
		iTween.ScaleTo(Level[5].gameObject, iTween.Hash("x", 0f,"y",0f, "time", 2.2f,"easeType", iTween.EaseType.easeInOutElastic));
		iTween.ScaleTo(Level[6].gameObject, iTween.Hash("x", 0f,"y",0f, "time", 2.4f,"easeType", iTween.EaseType.easeInOutElastic));
		iTween.ScaleTo(Level[7].gameObject, iTween.Hash("x", 0f,"y",0f, "time", 2.6f,"easeType", iTween.EaseType.easeInOutElastic));
		iTween.ScaleTo(Level[8].gameObject, iTween.Hash("x", 0f,"y",0f, "time", 2.8f,"easeType", iTween.EaseType.easeInOutElastic));
		iTween.ScaleTo(Level[9].gameObject, iTween.Hash("x", 0f,"y",0f, "time", 3f,"easeType", iTween.EaseType.easeInOutElastic));
		
		
		iTween.ScaleTo(LevelLock[0].gameObject, iTween.Hash("x", 0f,"y",0f, "time", 1.2f,"easeType", iTween.EaseType.easeInOutElastic));
		iTween.ScaleTo(LevelLock[1].gameObject, iTween.Hash("x", 0f,"y",0f, "time", 1.4f,"easeType", iTween.EaseType.easeInOutElastic));
		iTween.ScaleTo(LevelLock[2].gameObject, iTween.Hash("x", 0f,"y",0f, "time", 1.6f,"easeType", iTween.EaseType.easeInOutElastic));
		iTween.ScaleTo(LevelLock[3].gameObject, iTween.Hash("x", 0f,"y",0f, "time", 1.8f,"easeType", iTween.EaseType.easeInOutElastic));
		iTween.ScaleTo(LevelLock[4].gameObject, iTween.Hash("x", 0f,"y",0f, "time", 2f,"easeType", iTween.EaseType.easeInOutElastic));
		iTween.ScaleTo(LevelLock[5].gameObject, iTween.Hash("x", 0f,"y",0f, "time", 2.2f,"easeType", iTween.EaseType.easeInOutElastic));
		iTween.ScaleTo(LevelLock[6].gameObject, iTween.Hash("x", 0f,"y",0f, "time", 2.4f,"easeType", iTween.EaseType.easeInOutElastic));
		iTween.ScaleTo(LevelLock[7].gameObject, iTween.Hash("x", 0f,"y",0f, "time", 2.6f,"easeType", iTween.EaseType.easeInOutElastic));
		iTween.ScaleTo(LevelLock[8].gameObject, iTween.Hash("x", 0f,"y",0f, "time", 2.8f,"easeType", iTween.EaseType.easeInOutElastic));
		iTween.ScaleTo(LevelLock[9].gameObject, iTween.Hash("x", 0f,"y",0f, "time", 3f,"easeType", iTween.EaseType.easeInOutElastic));

		iTween.ScaleTo(HomeBtn.gameObject, iTween.Hash("x", 0f,"y",0f, "time", 3f,"easeType", iTween.EaseType.easeInOutElastic));
		iTween.ScaleTo(MGBtn.gameObject, iTween.Hash("x", 0f,"y",0f, "time", 3f,"easeType", iTween.EaseType.easeInOutElastic));
	}

	void Update () {
		Debug.Log("levelVisitCount"+levelVisitCount);
        // GetInt returns 0 when the flag was never saved. Visits 1 and 2 do nothing; on the third
        // the offer appears and the counter returns to zero, so it comes back every third visit.
        if(levelVisitCount>2 && PlayerPrefs.GetInt("isUnlockAllLevelsSuccessful")==0)
        {
            MobileNativeDialog dialogWindow =
	               new MobileNativeDialog (
               			"Unlock All Levels",
               			 "Do you want to Unlock All Levels?"
                 );
   			// OnDialogClose handles the player's answer.
   			dialogWindow.OnComplete += OnDialogClose;
   			Debug.Log("show native popoup");
   			levelVisitCount=0;
        }
		
		
	// A release first acts on the button under the pointer, then returns both buttons to full
	// size.
	if(Input.GetMouseButtonUp(0))
		{
			ButtonClickEvent();
			ButtonClickEventUp();
		}
		if(Input.GetMouseButtonDown(0))
		{
			if(HomeBtn.guiTexture.GetScreenRect().Contains (Input.mousePosition))
			{
				// A negative scale takes 2% of the screen off the texture's size, giving a pressed
				// look until release.
				iTween.ScaleTo(HomeBtn.gameObject, iTween.Hash("x", -0.02f,"y",-0.02f, "time", 0.1f,"easeType", iTween.EaseType.easeInOutElastic));
			}
			if(MGBtn.guiTexture.GetScreenRect().Contains (Input.mousePosition))
			{
				iTween.ScaleTo(MGBtn.gameObject, iTween.Hash("x", -0.02f,"y",-0.02f, "time", 0.1f,"easeType", iTween.EaseType.easeInOutElastic));
			}
		}
	}	
	void ButtonClickEventUp()
	{
		iTween.ScaleTo(HomeBtn.gameObject, iTween.Hash("x", 0f,"y",0f, "time", 0.1f,"easeType", iTween.EaseType.easeInOutElastic));	
		iTween.ScaleTo(MGBtn.gameObject, iTween.Hash("x", 0f,"y",0f, "time", 0.1f,"easeType", iTween.EaseType.easeInOutElastic));	
	}
	/// <summary>
	/// Only tiles below the unlock count are tested, so tapping a locked level does nothing.
	/// </summary>
	void ButtonClickEvent()
	{
		for(int i=0;i<PlayerPrefs.GetInt("unlockLevels");i++)
		{
	        if(Level[i].guiTexture.GetScreenRect().Contains (Input.mousePosition))
			{
				Debug.Log("the selected level is"+Level[i]);
				// Index 0 becomes level 1, so the tile at index 4 loads the scene named "Level5".
				ClickedLevel=i+1;
				Application.LoadLevel("Loading");
				Loading.LevelToLoad="Level"+ClickedLevel;
			}
		}	
		
		if(HomeBtn.guiTexture.GetScreenRect().Contains (Input.mousePosition))
		{			
			Application.LoadLevel("Menu");	
		}
		
		if(unlockAllLevelsBtn.guiTexture.GetScreenRect().Contains (Input.mousePosition))
		{
			Debug.Log("The unlockAllLevelsBtn Is Clicked");						
			// Asks for the third SKU in the in-app product list; the dialog's Yes answer makes the
			// same request.
			GoogleIAB.purchaseProduct(OBMENOInApps.Instance.allSkus[2]);	
		}
		
		if(MGBtn.guiTexture.GetScreenRect().Contains (Input.mousePosition))
		{
			GameConfigs2015.moreGames();	
			Debug.Log("The MGBtn Is Clicked");				
		}
	}	
		
	/// <summary>
	/// Sets only the inset size, anchored at the origin. On a 1920x1200 screen, a 272x92 design
	/// becomes 408x138.
	/// </summary>
	void GuiTextureSizer(GUITexture texture,float textureWidth,float textureHeight)
	{
		texture.pixelInset = new Rect(0,0f,Screen.width * ( textureWidth/ buildTexPageWidth), Screen.height*(textureHeight/buildTexPageHeight)) ;
	}
	
	/// <summary>
	/// Only Yes starts a purchase; No only logs, and any other result is ignored.
	/// </summary>
	void OnDialogClose( MNDialogResult result  )
    {
        switch( result )
        {
            case MNDialogResult.YES:                                      
				GoogleIAB.purchaseProduct (OBMENOInApps.Instance.allSkus[2]);
                Debug.Log( "Yes button pressed" );                						               
            break;

            case MNDialogResult.NO:
                Debug.Log( "No button pressed" );
            break;
        }
    }
}
