using UnityEngine;

/// <summary>
/// Trigger volume: fades in platforms and DeathObjects on enter, turns on CollisionResolvers, and
/// starts a despawn on exit.
/// </summary>
public class FadeActivationScript : MonoBehaviour {

	public bool fadeAll;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnTriggerEnter(Collider _collider) {
		if(fadeAll || _collider.tag == "Platform")
		{
			// With fadeAll, tags other than these two get no fade.
			if(_collider.tag == "Platform" || _collider.tag == "DeathObject") {
				_collider.GetComponent<ColorScript>().SetFade(ColorScript.FadeState.In);
			}
		}
		if(_collider.tag == "CollisionResolver") //activate collisionresolvers
		{
			_collider.gameObject.active = true;
		}
	}

	void OnTriggerExit(Collider _collider) {
		if(_collider.tag == "PlatformRootObject")
		{
			//check for children static platforms
			bool _hasNoChildStaticObjects = true;
			foreach(Transform childTransform in _collider.transform)
			{
				if(childTransform.tag == "StaticPlatform")
				{
					_hasNoChildStaticObjects = false;
				}
			}

			if(_hasNoChildStaticObjects)
			{
				// Root objects that have a StaticPlatform child are never despawned here.
				_collider.GetComponent<DespawnScript>().enabled = true;
			}
		}
	}
}
