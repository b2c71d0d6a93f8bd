/*
 * Draws a demo panel of small unlabeled buttons, and each click spawns one effect prefab at a
 * fixed point on the vertical axis with no rotation. A button's name is only in its tooltip, which
 * the label at the bottom shows while the pointer is over that button.
 */
using UnityEngine;

public class BL_SampleSceneGUI : MonoBehaviour 
{
	public	GUISkin	mySkin;

	public	GameObject	effect01;
	public	GameObject	effect02;
	public	GameObject	effect03;
	public	GameObject	effect04;
	public	GameObject	effect05;
	public	GameObject	effect06;
	public	GameObject	effect07;
	public	GameObject	effect08;
	public	GameObject	effect09;
	public	GameObject	effect10;
	public	GameObject	effect11;




	public void	OnGUI()
	{
	    GUI.skin = mySkin;

		GUI.Label( new Rect( 70, 10, 200, 30 ), "FT_BloodEffect_Vol01" );

		// The text is empty and the second GUIContent argument is the tooltip, so the name appears
		// only through GUI.tooltip. Buttons are 20 pixels square, spaced 30 apart.
		if( GUI.Button( new Rect( 10, 40, 20, 20 ), new GUIContent( string.Empty, "Blood_Explosion" ) ) )	
			Instantiate( effect01, new Vector3( 0.0f, 1.1f,0.0f), Quaternion.Euler( 0, 0, 0 ) );

		if( GUI.Button( new Rect( 40, 40, 20, 20 ), new GUIContent( string.Empty, "Blood_FallDown" ) ) )	
			Instantiate( effect02, new Vector3( 0.0f, 2.1f,0.0f), Quaternion.Euler( 0, 0, 0 ) );

		if( GUI.Button( new Rect( 70, 40, 20, 20 ), new GUIContent( string.Empty, "Blood_Myst_Cone" ) ) )
			Instantiate( effect03, new Vector3( 0.0f, 1.5f,0.0f), Quaternion.Euler( 0, 0, 0 ) );

		if( GUI.Button( new Rect( 100, 40, 20, 20 ), new GUIContent( string.Empty, "Blood_Myst_Sphere" ) ) )
			Instantiate( effect04, new Vector3( 0.0f, 1.5f,0.0f), Quaternion.Euler( 0, 0, 0 ) );

		// This effect spawns at the origin; the others sit between 0.5 and 2.1 units up.
		if( GUI.Button( new Rect( 130, 40, 20, 20 ), new GUIContent( string.Empty, "Blood_Object" ) ) )
			Instantiate( effect05, new Vector3( 0.0f, 0.0f,0.0f), Quaternion.Euler( 0, 0, 0 ) );

		if( GUI.Button( new Rect( 160, 40, 20, 20 ), new GUIContent( string.Empty, "Blood_Splash_Cone" ) ) )
			Instantiate( effect06, new Vector3( 0.0f, 1.5f,0.0f), Quaternion.Euler( 0, 0, 0 ) );

		if( GUI.Button( new Rect( 190, 40, 20, 20 ), new GUIContent( string.Empty, "Blood_Splash_Sphere" ) ) )
			Instantiate( effect07, new Vector3( 0.0f, 1.5f,0.0f), Quaternion.Euler( 0, 0, 0 ) );

		// The second row sits 30 pixels below the first and starts again at x 10.
		if( GUI.Button( new Rect( 10, 70, 20, 20 ), new GUIContent( string.Empty, "Blood_Splash01" ) ) )
			Instantiate( effect08, new Vector3( 0.0f, 1.5f,0.0f), Quaternion.Euler( 0, 0, 0 ) );
		
		if( GUI.Button( new Rect( 40, 70, 20, 20 ), new GUIContent( string.Empty, "Blood_Splash02" ) ) )
			Instantiate( effect09, new Vector3( 0.0f, 1.5f,0.0f), Quaternion.Euler( 0, 0, 0 ) );
		
		if( GUI.Button( new Rect( 70, 70, 20, 20 ), new GUIContent( string.Empty, "Blood_Splash03" ) ) )
			Instantiate( effect10, new Vector3( 0.0f, 1.5f,0.0f), Quaternion.Euler( 0, 0, 0 ) );
		
		if( GUI.Button( new Rect( 100, 70, 20, 20 ), new GUIContent( string.Empty, "Blood_Splash04" ) ) )
			Instantiate( effect11, new Vector3( 0.0f, 0.5f,0.0f), Quaternion.Euler( 0, 0, 0 ) );

		// GUI.tooltip holds the tooltip of the control under the pointer, so this label is empty
		// unless a button is hovered.
		GUI.Label( new Rect( 10, Screen.height - 30, 200, 30 ), GUI.tooltip );
	}
}
