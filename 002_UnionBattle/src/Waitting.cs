/*
 * Shows a blocking wait indicator while registered IWaitting objects report a wait time. Awake
 * claims the singleton and registers the web request manager. Start builds the collider, textures,
 * text and background. Each Update takes the largest reported time and enables the collider while
 * one exists. Above 0.1 it shows a stepped spinning icon and the seconds left.
 */
using System.Collections.Generic;

using UnityEngine;

public class Waitting : UIPanel 
{
	#region 数据成员
	
	BoxCollider bc;


	AsyncTextureSprite bgTexture;
	AsyncTextureSprite rotateTexture;
	ImageButton Bg;
	
	SpriteText spriteText;
    ImageButton black;
	#endregion

	#region 必要接口
	
	public static Waitting instance = null;

	public void Awake()
	{
		MyDebug.Assert( instance == null );
		instance = this;

        AddWaittingObject(WebRequestManager.getInstance());
		
	}
	
	
	public override void Start()
	{
		base.Start();
	    

		name = "Waitting";
		bc = gameObject.AddComponent<BoxCollider>();
		
		bc.isTrigger = false;
		bc.size = new Vector3( 300, 500, 0 );



		bgTexture = ComUICtrl.CreateAsyncTextureSprite( gameObject, new Vector3( 0, 0, -1 ), "blackwhite/white" );
		bgTexture.transform.localScale = Vector3.one * 1.5f;
		bgTexture.Hide( true );
		bgTexture.setColor( new Color( 1f, 1f, 1f, 0 ), 0 );

		rotateTexture = ComUICtrl.CreateAsyncTextureSprite( gameObject, new Vector3( 0, 0, -5 ), "CommonBtnUI/loading_ios" );
		
        spriteText = ComUICtrl.CreatText( bgTexture.gameObject, new Vector3( 0, 0, -3 ), "WaitTime", string.Empty, Color.white, FontSize.None,
										  SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100  );
		spriteText.transform.localScale = Vector3.zero;

        Bg = ComUICtrl.CreatBlackBg(gameObject, new Vector3(0, 0, -3),20,30,0,false);
		rotateTexture.Hide(true);
		
	}
	
	#endregion


    void Update()
    {
        float? maxT = null;


        foreach ( IWaitting waitObj in mAllWaitObj )
        {
			float? tmpT = waitObj.getWaitTime();
			// Null and non-positive times never win, so maxT stays null unless some object reports
			// a positive time.
			if ((tmpT ?? 0) > (maxT ?? 0))
			{
				maxT = tmpT;
			}
        }

		bc.enabled = maxT != null;

		if (maxT != null && maxT > 0.1f)
		{
			// Shown as whole part plus one: 2.3 shows 3, 0.5 shows 1.
			spriteText.Text =  "" + (int)(maxT + 1);

            bgTexture.Hide( false );
			rotateTexture.Hide( false );
            Bg.Hide(false);
			float period = 1.2f;
			float splitTime = period / 12.0f;

			// Fraction of the current 1.2 s period, snapped down to a multiple of 0.1; e.g. at 4.5
			// s, 4.5/1.2 = 3.75, fraction 0.75, snapped to 0.7.
			float time = (Time.realtimeSinceStartup / period - (int)(Time.realtimeSinceStartup / period));
			time = (int)(time / splitTime) * splitTime;

			// The icon turns two full turns per period in steps, so 0.7 gives a z angle of 504
			// degrees.
			rotateTexture.transform.localEulerAngles = Vector3.back * (time * 360.0f) * -2;

			if (black == null)
			{
				black = ComUICtrl.CreatBlackBgFullScreen(gameObject, Vector3.zero, 0.4f);
			}
		}
		else
		{
			spriteText.Text =  string.Empty;
			bgTexture.Hide( true );
			rotateTexture.Hide(true);
            Bg.Hide(true);
			if (black != null)
				GameObject.Destroy(black.gameObject);
		}
	}

	public void AddWaittingObject( IWaitting obj )
	{
		mAllWaitObj.Add(obj);
	}
	public void RemoveWaittingObject(IWaitting obj)
	{
		// Removes every occurrence, since AddWaittingObject allows duplicates.
		mAllWaitObj.RemoveAll( x => x == obj );
	}

	List<IWaitting> mAllWaitObj = new List<IWaitting>();
}
