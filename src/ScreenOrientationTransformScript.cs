/*
 * Moves and scales this object between two inspector-set layouts, one for landscape and one for
 * portrait. Start applies the layout for the current orientation. Update reapplies it only when
 * the reported orientation changes, so the transform is written once per change rather than every
 * frame.
 */
using UnityEngine;

public class ScreenOrientationTransformScript : MonoBehaviour 
{
	/// <summary>
	/// Holds the orientation last seen so that Update can detect a change.
	/// </summary>
	private ScreenOrientation lastScreenOrientation;
	private Transform cTransform;
	public Vector3 landscapePosition;
	public Vector3 landscapeScale;
	public Vector3 portraitPosition;
	public Vector3 portraitScale;
	// Use this for initialization
	void Start() 
	{
		cTransform = transform;
		// Orientation values other than the four listed leave the transform as authored.
		lastScreenOrientation = Screen.orientation;
		switch (lastScreenOrientation)
		{
		   case ScreenOrientation.LandscapeLeft:
				cTransform.localPosition = landscapePosition;
				cTransform.localScale = landscapeScale;
		   		break;
		   
		   case ScreenOrientation.LandscapeRight:
				cTransform.localPosition = landscapePosition;
				cTransform.localScale = landscapeScale;
		   		break;
		   
		   case ScreenOrientation.Portrait:
				cTransform.localPosition = portraitPosition;
				cTransform.localScale = portraitScale;
		   		break;
		   
		   case ScreenOrientation.PortraitUpsideDown:
				cTransform.localPosition = portraitPosition;
				cTransform.localScale = portraitScale;
		   		break;
		}
	}

	void Update()
	{
		// A change to an unlisted value is still recorded, so turning back to the previous
		// orientation counts as a new change and reapplies the layout.
		if (lastScreenOrientation == Screen.orientation)
			return;
		lastScreenOrientation = Screen.orientation;
		switch (lastScreenOrientation)
		{
		   case ScreenOrientation.LandscapeLeft:
				cTransform.localPosition = landscapePosition;
				cTransform.localScale = landscapeScale;
		   		break;
		   
		   case ScreenOrientation.LandscapeRight:
				cTransform.localPosition = landscapePosition;
				cTransform.localScale = landscapeScale;
		   		break;
		   
		   case ScreenOrientation.Portrait:
				cTransform.localPosition = portraitPosition;
				cTransform.localScale = portraitScale;
		   		break;
		   
		   case ScreenOrientation.PortraitUpsideDown:
				cTransform.localPosition = portraitPosition;
				cTransform.localScale = portraitScale;
		   		break;
		}
	}
}
