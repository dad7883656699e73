/*
 * Shows a TextMesh and fades its material's alpha in, out, or in then out through coroutines,
 * optionally turning it to the main camera's rotation each frame. Awake caches the renderer, this
 * transform and the transform of the object tagged MainCamera, so Update and the fades rely on
 * Awake having run. Fade-out and fade-in-out end by hiding the renderer and deactivating the game
 * object.
 */
using UnityEngine;
using System.Collections;

public class Text3DScript : MonoBehaviour {

	public TextMesh			textMesh;
	public Color			color;
	private Renderer 		cRenderer;
	public bool				orientToCamera;
	private Transform 		cameraTransform;
	private Transform		cTransform;
	/// <summary>
	/// Seconds FadeInOut waits between its two halves; zero or less skips the wait.
	/// </summary>
	public float			totalTimeOpaqueDuringFadeInOut;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		if(orientToCamera) {
			cTransform.rotation	= cameraTransform.rotation;
		}
	}

	public void SetText(string _text) {
		textMesh.text	= _text;
	}

	public void SetTextColor(Color _color) {
		textMesh.renderer.material.color	= _color;
	}



	public void Awake() {
		cRenderer			= renderer;
		cTransform			= transform;
		cameraTransform		= GameObject.FindGameObjectWithTag("MainCamera").transform;
	}

	public void FadeInText() {
		StartCoroutine(FadeIn());
	}

	public void FadeOutText() {
		StartCoroutine(FadeOut());
	}

	public void FadeInOutText() {
		StartCoroutine(FadeInOut());
	}

	IEnumerator FadeInOut() {
		float	_fadePeriod		= 1f;
		Color	_transparentColor;
		Color	_opaqueColor;

		_transparentColor	= color;
		_opaqueColor		= color;

		_transparentColor.a	= 0f;
		_opaqueColor.a		= 1f;

		float	_timer			= _fadePeriod;

		if(orientToCamera) {
			cTransform.rotation	= cameraTransform.rotation;
		}

		textMesh.renderer.material.color	= _transparentColor;
		cRenderer.enabled	= true;

		while(_timer > _fadePeriod / 2) {
			_timer	-= Time.deltaTime;
			// The timer runs from 1 down to 0.5, so the lerp factor goes from 1 to 0 and the color
			// moves from transparent to opaque; at timer 0.75 the factor is 0.5.
			cRenderer.material.color	= Color.Lerp(_opaqueColor, _transparentColor, (_timer - _fadePeriod / 2) / (_fadePeriod / 2));
			yield return null;
		}

		float	_visibleTimer	= totalTimeOpaqueDuringFadeInOut;

		while(_visibleTimer > 0) {
			_visibleTimer	-= Time.deltaTime;
			yield return null;
		}

		while(_timer > 0) {
			_timer	-= Time.deltaTime;
			// Reuses the timer left near 0.5, so the factor timer / 0.5 goes from 1 to 0 and the
			// color fades from opaque to transparent.
			cRenderer.material.color	= Color.Lerp(_transparentColor, _opaqueColor, _timer / (_fadePeriod / 2));
			yield return null;
		}

		cRenderer.enabled	= false;
		gameObject.active	= false;
	}

	IEnumerator FadeIn() {
		float	_fadePeriod		= 1f;
		Color	_transparentColor;
		Color	_opaqueColor;

		_transparentColor	= color;
		_opaqueColor		= color;

		_transparentColor.a	= 0f;
		_opaqueColor.a		= 1f;

		float	_timer			= _fadePeriod;

		if(orientToCamera) {
			cTransform.rotation	= cameraTransform.rotation;
		}

		textMesh.renderer.material.color	= _transparentColor;
		cRenderer.enabled	= true;

		while(_timer > 0) {
			_timer	-= Time.deltaTime;
			cRenderer.material.color	= Color.Lerp(_opaqueColor, _transparentColor, _timer / _fadePeriod);
			yield return null;
		}
	}
	
	IEnumerator FadeOut() {
		float	_fadePeriod		= 1f;
		Color	_transparentColor;
		Color	_opaqueColor;

		// Starts from the material's current color, not the color field, keeping whatever hue is
		// showing.
		_transparentColor	= cRenderer.material.color;
		_opaqueColor		= cRenderer.material.color;
		
		_transparentColor.a	= 0f;
		_opaqueColor.a		= 1f;

		float	_timer			= _fadePeriod;

		while(_timer > 0) {
			_timer	-= Time.deltaTime;
			cRenderer.material.color	= Color.Lerp(_transparentColor, _opaqueColor, _timer / _fadePeriod);
			yield return null;
		}

		cRenderer.enabled	= false;
		gameObject.active	= false;
	}
}
