/*
 * Lists eight named platform kinds as values of a single enum.
 */
using UnityEngine;

namespace PlatformObjects {
	public enum PlatformObject {
		Platform,
		SpherePlatform,
		IcePlatform,
		InwardGravityPlatform,
		OutwardGravityPlatform,
		NullificationPlatform,
		ImpulsePlatform,
		WormholePlatform
	};
}
