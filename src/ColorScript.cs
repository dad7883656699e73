/*
 * Drives this object's material color from ball contacts, color changes and fade requests, and
 * writes the blended result to the material in Update. A ball contact sets hitColor at once, and
 * when the last contact ends the color blends back to defaultColor over colorTransitionPeriod.
 * TransitionColor instead blends from the current color to defaultColor over the same period.
 * SetFade runs a separate alpha fade over fadePeriod: In ends as Inactive, and Out ends as Hidden
 * with the object and its direct children deactivated.
 */
using UnityEngine;
using System.Collections;

public class ColorScript : MonoBehaviour {

	public enum FadeState {In, Out, Inactive, Hidden};

	Renderer cRenderer;
	/// <summary>
	/// Number of open ball contacts; the return to defaultColor starts only when it drops to zero
	/// or below.
	/// </summary>
	int hitCount;
	bool isRevertingBackToDefaultColor;
	
	public float colorTransitionPeriod; //Set manually =(
	float colorTransitionTimer;

	Color previousColor;
	bool isTransitioningToNewColor;

	public bool spawnTransparent;
	Color tempColor;

	public FadeState fadeState;
	public float fadePeriod;
	float fadeTimer;

	public Color defaultColor;
	public Color hitColor;

	public GameObject particleSystemObject;
	ParticleSystem pSystem;

	/// <summary>
	/// Start also calls this. The period is scaled from the value held at call time (Low halves it,
	/// High multiplies it by 1.5), so a second call scales an already scaled period.
	/// </summary>
	public void Initialize () {
		switch(GameStateScript.platformChargeModifier)
		{
		case GameStateScript.PlatformChargeModifier.Low:
			colorTransitionPeriod /= 2;
			break;
		case GameStateScript.PlatformChargeModifier.Medium:
			//do nothing
			break;
		case GameStateScript.PlatformChargeModifier.High:
			colorTransitionPeriod *= 1.5f;
			break;
		}

		if(cRenderer == null)
		{
			cRenderer = renderer;
			tempColor = new Color();
		}

		// Without spawnTransparent only the RGB channels are replaced and the current alpha is
		// kept.
		if(!spawnTransparent)
		{
			cRenderer.material.color = new Color(defaultColor.r, defaultColor.g, defaultColor.b, cRenderer.material.color.a);
		}
		else
		{
			cRenderer.material.color = new Color(defaultColor.r, defaultColor.g, defaultColor.b, 0);
		}

		if(particleSystemObject != null)
		{
			pSystem = particleSystemObject.particleSystem;
			pSystem.enableEmission = false;
		}

		isRevertingBackToDefaultColor = false;
		isTransitioningToNewColor = false;
		hitCount = 0;

		fadeTimer = fadePeriod;
	}

	// Use this for initialization
	void Start () {
		Initialize();
	}
	
	// Update is called once per frame
	void Update () {
		if(fadeState == FadeState.Hidden)
		{
			return;
		}

		// The timer falls every frame even with no blend active. Color.Lerp clamps t to 0..1, so a
		// negative ratio below simply yields defaultColor.
		colorTransitionTimer -= Time.deltaTime;
		
		if(isTransitioningToNewColor)
		{
			if(colorTransitionTimer <= 0)
			{
				tempColor = defaultColor;
				isTransitioningToNewColor = false;
			}
			else
			{
				// The ratio falls from 1 to 0; with a period of 1 and 0.25 s left, the color sits
				// 0.25 of the way from defaultColor toward previousColor.
				tempColor = Color.Lerp(defaultColor, previousColor, colorTransitionTimer/colorTransitionPeriod);
			}
		}
		else if(isRevertingBackToDefaultColor)
		{
			// The flag stays set after the timer runs out, so defaultColor is written every frame
			// until a new ball contact clears it.
			tempColor = Color.Lerp(defaultColor, hitColor, colorTransitionTimer/colorTransitionPeriod);
		}
		else
		{
			// With no blend active, the material's own color, including any alpha set elsewhere,
			// passes into the fade step.
			tempColor = cRenderer.material.color;
		}

		//fadeout
		if(fadeState != FadeState.Inactive)
		{
			fadeTimer -= Time.deltaTime;
			if(fadeTimer <= 0)
			{
				if(fadeState == FadeState.Out)
				{
					fadeState = FadeState.Hidden;
					tempColor = new Color(tempColor.r, tempColor.g, tempColor.b, 0);
					gameObject.active = false;

					//deactivate child objects
					foreach(Transform childTransform in transform)
					{
						childTransform.gameObject.active = false;
					}
				}
				else
				{
					fadeState = FadeState.Inactive;
				}
			}
			else
			{
				// The fade replaces the alpha of the blended color. In raises alpha from 0 to 1 as
				// fadeTimer falls, so with fadePeriod 2 and 0.5 s gone, t is 0.75 and alpha is
				// 0.25; Out does the reverse.
				switch(fadeState)
				{
				case FadeState.In:
					tempColor = Color.Lerp(new Color(tempColor.r, tempColor.g, tempColor.b, 1), new Color(tempColor.r, tempColor.g, tempColor.b, 0), fadeTimer/fadePeriod);
					break;
				case FadeState.Out:
					tempColor = Color.Lerp(new Color(tempColor.r, tempColor.g, tempColor.b, 0), new Color(tempColor.r, tempColor.g, tempColor.b, 1), fadeTimer/fadePeriod);
					break;
				}
			}
		}

		cRenderer.material.color = tempColor;
	}

	void OnCollisionEnter(Collision _collision) {
		if(_collision.collider.tag == "Ball")
		{
			ActivateHitColor();
			hitCount++;
			isRevertingBackToDefaultColor = false;
		}
	}

	void OnCollisionExit(Collision _collision) {
		// A null collider is treated like a ball leaving, so hitCount still drops when a touching
		// ball is despawned.
		if(_collision.collider == null) //in case the ball gets deactivated/despawned to invalidate OnCollisionExit
		{
			hitCount--;
			// The return to defaultColor does not start while a TransitionColor blend is running.
			if(hitCount <= 0 && !isTransitioningToNewColor)
			{
				colorTransitionTimer = colorTransitionPeriod;
				isRevertingBackToDefaultColor = true;
			}
		}
		else if(_collision.collider.tag == "Ball")
		{
			hitCount--;
			if(hitCount <= 0 && !isTransitioningToNewColor)
			{
				colorTransitionTimer = colorTransitionPeriod;
				isRevertingBackToDefaultColor = true;
			}
		}
	}

	public void TransitionColor () {
		isTransitioningToNewColor = true;
		previousColor = cRenderer.material.color;
		colorTransitionTimer = colorTransitionPeriod;
	}

	public void Clear () {
		defaultColor = new Color(0.25f, 0.25f, 0.25f, 0.5f);
		hitColor = new Color(0.8f, 0.8f, 0.8f, 1);
		colorTransitionPeriod = 1;
	}

	/// <summary>
	/// Sets the color at once without blending; the next Update overwrites it if a blend flag is
	/// still set.
	/// </summary>
	public void RefreshColor () {
		if(hitCount > 0)
		{
			cRenderer.material.color = hitColor;
		}
		else
		{
			cRenderer.material.color = defaultColor;
		}
	}

	/// <summary>
	/// Restarts fadeTimer. Emission changes only when particleSystemObject's
	/// ParticleIntensityModifierScript reports it enabled: on for In, off for Hidden, and unchanged
	/// for Out and Inactive.
	/// </summary>
	public void SetFade (FadeState _fadeState) {
		fadeTimer = fadePeriod;
		fadeState = _fadeState;

		if(pSystem != null)
		{
			ParticleIntensityModifierScript particleIntensityModifierScript = particleSystemObject.GetComponent<ParticleIntensityModifierScript>();
			if(particleIntensityModifierScript.particleSystemEnabled)
			{
				if(fadeState == FadeState.In)
				{
					pSystem.enableEmission = true;
				}
				else if (fadeState == FadeState.Hidden)
				{
					pSystem.enableEmission = false;
				}
			}
		}
	}

	public void SetVisible (bool _isVisible) {
		if(_isVisible)
		{
			cRenderer.material.color = new Color(defaultColor.r, defaultColor.g, defaultColor.b, 1);
			fadeState = FadeState.Inactive;
		}
		else
		{
			fadeState = FadeState.Hidden;
			cRenderer.material.color = new Color(defaultColor.r, defaultColor.g, defaultColor.b, 0);
		}
	}

	public void ActivateHitColor () {
		cRenderer.material.color = hitColor;
	}

	public void FadeInOutObject () {
		StartCoroutine(FadeInOut());
	}

	/// <summary>
	/// Alpha rises from 0 to 0.25 over 0.5 s, holds for fadePeriod seconds, then falls back to 0
	/// over 0.5 s; RGB stays the material color read at the start.
	/// </summary>
	IEnumerator FadeInOut ()
	{
		float _fadePeriod = 1f;

		Color _transparentColor = cRenderer.material.color;
		Color _opaqueColor = cRenderer.material.color;

		_transparentColor.a = 0;
		_opaqueColor.a = 0.25f;


		float _timer = _fadePeriod;
		cRenderer.enabled = true;

		//start transition
		while(_timer > _fadePeriod/2)
		{
			_timer -= Time.deltaTime;

			// t falls from 1 to 0 as _timer drops from 1 to 0.5, moving from transparent to alpha
			// 0.25.
			cRenderer.material.color = Color.Lerp(_opaqueColor, _transparentColor, (_timer - _fadePeriod/2)/(_fadePeriod/2));

			yield return null;
		}

		float _visibleTimer = fadePeriod;
		while(_visibleTimer > 0)
		{
			_visibleTimer -= Time.deltaTime;
			yield return null;
		}
		
		while(_timer > 0)
		{
			_timer -= Time.deltaTime;

			// The second half mirrors the first: t falls from 1 to 0 as _timer reaches 0, ending
			// transparent.
			cRenderer.material.color = Color.Lerp(_transparentColor, _opaqueColor, _timer/(_fadePeriod/2));

			yield return null;
		}

		cRenderer.enabled = false;
		gameObject.active = false;
	}
}
