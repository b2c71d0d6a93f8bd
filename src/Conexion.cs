using System;
using System.IO;
using System.Net;
using UnityEngine;
using System.Collections;
using System.Threading.Tasks;
public class Conexion :MonoBehaviour
{

	public	GUIStyle	guiStyle;
	static	public	bool	NETs = false;
	/// <summary>
	/// Reini is set from outside, and Update runs a single check when it sees it and then clears
	/// it.
	/// </summary>
	static	public	bool	Reini= false;
	bool	comprobando;
	public	GameObject bot;
	
	public	bool CheckForInternetConnection ()
	{
		WebClient	client = null;
		Stream	stream = null;
		try {
			// Any failure to open the stream, whether thrown or a timeout, lands in the catch. The
			// overlay and bot then stay visible until a later check succeeds. The check runs off the
			// main thread, so the game runs on while it waits; Update shows the bot.
			client = new WebClient (); stream = client.OpenRead ("http://www.connectivity-check.example/"); NETs = true;
			return	true;
		}  catch (Exception) { NETs = false; 
			return	false;
		} finally { 
			if (client != null) client.Dispose (); if (stream != null) stream.Dispose (); 
		}
		
	}
	
	public	void Update ()
	{
		StartCoroutine (conect());
		bot.SetActive (!NETs);
		
		if (Reini) {
			Task.Run (() => CheckForInternetConnection ());
			Reini= false;
		}
		
	}
	public	void OnGUI ()
	{
		if (NETs== false) {
			
			// The font scales from an 800-pixel-wide layout, so at 1600 wide it is 120.
			guiStyle.fontSize = 60 * Screen.width / 800;
			
			
			
			Color color = guiStyle.normal.textColor;
			color.r = 0;
			color.g = 0;
			color.b = 0;
			guiStyle.normal.textColor = color;
			// The black copy drawn one pixel off, under the white copy, acts as a drop shadow.
			// Both buttons cover the full screen.
			GUI.Button (new Rect (1, 1, Screen.width, Screen.height), "CONNECTING...", guiStyle);
			
			color = guiStyle.normal.textColor;
			color.r = 1;
			color.g = 1;
			color.b = 1;
			guiStyle.normal.textColor = color;
			GUI.Button (new Rect (0, 0, Screen.width, Screen.height), "CONNECTING...", guiStyle);
			
			
		}
		
	}
	
	
	
	/// <summary>
	/// The comprobando flag means at most one check runs per 40 seconds, even though Update starts
	/// this every frame.
	/// </summary>
	public	IEnumerator conect () {
		if (comprobando == false) {
		
		
		comprobando = true;
		
		Task check = Task.Run (() => CheckForInternetConnection ());
		while (!check.IsCompleted) yield return null;
		yield return new WaitForSeconds (40);
		
		
		
		comprobando = false;}
	}	
}
