/*
 * Draws a fixed text notice every GUI pass, 400 pixels wide, centred horizontally and 125 pixels
 * above the bottom of the screen.
 */
using UnityEngine;

public class SignatureTextScript : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{
	
	}
	public SignatureTextScript()
	{
	
	}

	void OnGUI()
	{
		GUI.Label(new Rect(Screen.width * 0.5f - 200f, Screen.height - 125f, 400f, 50), "Press build. Property of Sam Rivers. Do not share this link or distribute this game!");
	}
}
