/*
 * Fades an object hierarchy out and then deactivates it; FadeActivationScript enables this
 * component when a platform root leaves its trigger without static children. Start collects the
 * game objects, plus the renderers that have a _Color property. Update sets their alpha to the
 * remaining share of fadeTimePeriod and, at zero, deactivates everything and disables itself.
 */
using UnityEngine;
using System.Collections.Generic;

public class DespawnScript : MonoBehaviour {

	List<Renderer> rendererList;
	List<GameObject> gameObjectList;
	public float fadeTimePeriod;
	
	float remainingFadeTime;

	// Use this for initialization
	void Start () {
		rendererList = new List<Renderer>();
		gameObjectList = new List<GameObject>();

		if(renderer != null && renderer.material.HasProperty("_Color")) //get parent object's renderer
		{
			rendererList.Add(renderer);
		}

		gameObjectList.Add(gameObject);

		// The lists are built once and cover only children and grandchildren; deeper descendants
		// are neither faded nor deactivated.
		foreach(Transform childTransform in transform)
		{
			if(childTransform.renderer != null && childTransform.renderer.material.HasProperty("_Color")) //get child object's renderer
			{
				rendererList.Add(childTransform.renderer);

			}

			gameObjectList.Add(childTransform.gameObject);

			foreach(Transform grandchildTransform in childTransform)
			{
				if(grandchildTransform.renderer != null && grandchildTransform.renderer.material.HasProperty("_Color")) //get child object's renderer
				{
					rendererList.Add(grandchildTransform.renderer);
				}

				gameObjectList.Add(grandchildTransform.gameObject);
			}
		}

		remainingFadeTime = fadeTimePeriod;
	}
	
	// Update is called once per frame
	void Update () {
		remainingFadeTime -= Time.deltaTime;

		Color _tempColor;
		// With fadeTimePeriod 2 and 0.5 s gone, every collected renderer gets alpha 0.75.
		float _percent = remainingFadeTime/fadeTimePeriod;

		for(int i = 0; i < rendererList.Count; i++) {
			_tempColor = rendererList[i].material.color;
			_tempColor.a = _percent;
			rendererList[i].material.color = _tempColor;
		}

		if(_percent <= 0)
		{
			for(int i = 0; i < gameObjectList.Count; i++)
			{
				gameObjectList[i].active = false;
				if(gameObjectList[i].tag != "DeathObject" && gameObjectList[i].GetComponent<ColorScript>() != null)
				{
					gameObjectList[i].GetComponent<ColorScript>().SetFade(ColorScript.FadeState.Hidden);
				}
			}

			// Resetting the timer before disabling lets a later enable run a full new fade.
			remainingFadeTime = fadeTimePeriod;
			enabled = false;

			//keep death objects visible for particle effects
			for(int i = 0; i < rendererList.Count; i++) {
				if(rendererList[i].tag == "DeathObject")
				{
					_tempColor = rendererList[i].material.color;
					_tempColor.a = 1;
					rendererList[i].material.color = _tempColor;
				}
			}
		}
	}
}
