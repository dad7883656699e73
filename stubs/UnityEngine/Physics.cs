// Stand-in for Unity: plain physics in the X-Y play plane (bodies, box and sphere colliders, contact messages, raycasts).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Rigidbody : Component
	{
		public float mass = 1f;
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public bool isKinematic;

		public void AddForce(Vector3 _force) { velocity += _force / mass * Time.deltaTime; }
	}

	public class Collider : Component
	{
		public bool isTrigger;
		bool isEnabled = true;
		/// <summary>Where the last physics step saw it.</summary>
		internal Vector3 lastPosition;

		public bool enabled { get { return isEnabled; } set { isEnabled = value; } }
	}

	/// <summary>A unit box, scaled and turned by its transform.</summary>
	public sealed class BoxCollider : Collider
	{
	}

	/// <summary>The radius is scaled by the largest scale.</summary>
	public sealed class SphereCollider : Collider
	{
		public float radius = 0.5f;
	}

	public struct ContactPoint
	{
		public Vector3 point;
		/// <summary>Points from the other side toward the receiver.</summary>
		public Vector3 normal;
	}

	/// <summary>What the receiver of a collision message learns about the other side.</summary>
	public sealed class Collision
	{
		public Collider collider;
		public Rigidbody rigidbody;
		public GameObject gameObject;
		public ContactPoint[] contacts;
		public Vector3 impactForceSum;
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 _origin, Vector3 _direction) { origin = _origin; direction = _direction.normalized; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;
	}

	public static class Physics
	{
		/// <summary>Solid pairs this close still touch, so a resting ball stays in contact.</summary>
		const float contactMargin = 0.01f;

		internal static HashSet<Tuple<Collider, Collider>> contacts = new HashSet<Tuple<Collider, Collider>>();

		/// <summary>The shape of a collider in the play plane.</summary>
		struct Shape
		{
			public bool isCircle;
			public Vector3 center;
			public float radius;
			public Vector3 axisX, axisY;
			public float halfX, halfY;

			public float bound { get { return isCircle ? radius : (float)Math.Sqrt(halfX * halfX + halfY * halfY); } }
		}

		static Shape ShapeOf(Collider _collider)
		{
			Transform transform = _collider.transform;
			Vector3 scale = transform.lossyScale;
			Shape shape = new Shape();
			shape.center = transform.position;
			shape.center.z = 0f;
			if (_collider is SphereCollider)
			{
				shape.isCircle = true;
				shape.radius = ((SphereCollider)_collider).radius * Math.Max(Math.Abs(scale.x), Math.Max(Math.Abs(scale.y), Math.Abs(scale.z)));
				return shape;
			}
			float angle = transform.rotation.zAngle * (float)Math.PI / 180f;
			shape.axisX = new Vector3((float)Math.Cos(angle), (float)Math.Sin(angle), 0f);
			shape.axisY = new Vector3(-shape.axisX.y, shape.axisX.x, 0f);
			shape.halfX = Math.Abs(scale.x) / 2f;
			shape.halfY = Math.Abs(scale.y) / 2f;
			return shape;
		}

		/// <summary>
		/// How deep a reaches into b (negative when apart), the normal from b toward a, and the
		/// contact point.
		/// </summary>
		static float Depth(Shape a, Shape b, out Vector3 _normal, out Vector3 _point)
		{
			if (a.isCircle && b.isCircle)
			{
				Vector3 offset = a.center - b.center;
				float distance = offset.magnitude;
				_normal = distance > 1e-6f ? offset / distance : Vector3.up;
				_point = b.center + _normal * b.radius;
				return a.radius + b.radius - distance;
			}
			if (!a.isCircle && b.isCircle)
			{
				float depth = Depth(b, a, out _normal, out _point);
				_normal = -_normal;
				return depth;
			}
			if (a.isCircle)
			{
				Vector3 offset = a.center - b.center;
				float x = Vector3.Dot(offset, b.axisX);
				float y = Vector3.Dot(offset, b.axisY);
				if (Math.Abs(x) <= b.halfX && Math.Abs(y) <= b.halfY)
				{
					float sideX = Math.Sign(x) == 0 ? 1f : Math.Sign(x);
					float sideY = Math.Sign(y) == 0 ? 1f : Math.Sign(y);
					if (b.halfX - Math.Abs(x) < b.halfY - Math.Abs(y))
					{
						_normal = b.axisX * sideX;
						_point = b.center + b.axisX * (sideX * b.halfX) + b.axisY * y;
						return a.radius + b.halfX - Math.Abs(x);
					}
					_normal = b.axisY * sideY;
					_point = b.center + b.axisX * x + b.axisY * (sideY * b.halfY);
					return a.radius + b.halfY - Math.Abs(y);
				}
				float closestX = Mathf.Clamp(x, -b.halfX, b.halfX);
				float closestY = Mathf.Clamp(y, -b.halfY, b.halfY);
				_point = b.center + b.axisX * closestX + b.axisY * closestY;
				Vector3 away = a.center - _point;
				_normal = away.normalized;
				return a.radius - away.magnitude;
			}
			// Two boxes: separating axes.
			float least = float.MaxValue;
			_normal = Vector3.up;
			Vector3 between = a.center - b.center;
			foreach (Vector3 axis in new Vector3[] { a.axisX, a.axisY, b.axisX, b.axisY })
			{
				float reach = a.halfX * Math.Abs(Vector3.Dot(a.axisX, axis)) + a.halfY * Math.Abs(Vector3.Dot(a.axisY, axis))
					+ b.halfX * Math.Abs(Vector3.Dot(b.axisX, axis)) + b.halfY * Math.Abs(Vector3.Dot(b.axisY, axis));
				float distance = Vector3.Dot(between, axis);
				float overlap = reach - Math.Abs(distance);
				if (overlap < least)
				{
					least = overlap;
					_normal = distance < 0f ? -axis : axis;
				}
			}
			_point = (a.center + b.center) / 2f;
			return least;
		}

		static bool IsDynamic(Collider _collider)
		{
			Rigidbody body = _collider.rigidbody;
			return body != null && !body.isKinematic;
		}

		/// <summary>One fixed step: bodies move in the play plane, then every touching pair gets its message.</summary>
		internal static void Simulate()
		{
			float step = Time.deltaTime;
			List<Collider> live = new List<Collider>();
			foreach (GameObject gameObject in Engine.objects)
			{
				Rigidbody body = gameObject.GetComponent<Rigidbody>();
				if (body != null && !body.isKinematic && gameObject.activeInHierarchy)
				{
					body.velocity.z = 0f;
					gameObject.transform.position += body.velocity * step;
				}
			}
			List<bool> isFixed = new List<bool>();
			foreach (Collider collider in Engine.colliders)
			{
				if (!IsLive(collider))
					continue;
				live.Add(collider);
				isFixed.Add(collider.rigidbody == null && collider.lastPosition == collider.transform.position);
				collider.lastPosition = collider.transform.position;
			}
			HashSet<Collider> isLive = new HashSet<Collider>(live);
			Shape[] shapes = live.ConvertAll(ShapeOf).ToArray();
			HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();
			List<Action> messages = new List<Action>();
			// Pairs with a collider that has no Rigidbody and has not moved since the last step are
			// resolved last, so a fixed wall holds a ball that a moving platform and its collision
			// resolver push into it.
			for (int pass = 0; pass < 2; pass++)
			{
				for (int i = 0; i < live.Count; i++)
				{
					for (int j = i + 1; j < live.Count; j++)
					{
						Collider a = live[i], b = live[j];
						bool isTrigger = a.isTrigger || b.isTrigger;
						if ((isFixed[i] || isFixed[j]) != (pass == 1) || (!isTrigger && !IsDynamic(a) && !IsDynamic(b)))
							continue;
						if ((shapes[i].center - shapes[j].center).magnitude > shapes[i].bound + shapes[j].bound + contactMargin)
							continue;
						Vector3 normal, point;
						float depth = Depth(shapes[i], shapes[j], out normal, out point);
						if (depth <= (isTrigger ? 0f : -contactMargin))
							continue;
						Tuple<Collider, Collider> pair = Tuple.Create(a, b);
						touching.Add(pair);
						bool isNew = !contacts.Contains(pair);
						if (isTrigger)
						{
							string message = isNew ? "OnTriggerEnter" : "OnTriggerStay";
							messages.Add(() => SendTrigger(a, b, message));
						}
						else
						{
							// The contact is found where the bodies stood after moving; the push starts
							// where the pushes before it in this step left them.
							depth = Depth(ShapeOf(a), ShapeOf(b), out normal, out point);
							Vector3 impact = Resolve(a, b, normal, Math.Max(depth, 0f));
							string message = isNew ? "OnCollisionEnter" : "OnCollisionStay";
							messages.Add(() => SendCollision(a, b, message, normal, point, impact));
						}
					}
				}
			}
			// As in Unity 4: a side that is disabled or deactivated ends its trigger contacts
			// silently, and its collision contacts with an exit whose collider is null.
			foreach (Tuple<Collider, Collider> pair in contacts)
			{
				if (touching.Contains(pair))
					continue;
				Collider a = pair.Item1, b = pair.Item2;
				bool aIsLive = isLive.Contains(a), bIsLive = isLive.Contains(b);
				if (aIsLive && bIsLive && (a.isTrigger || b.isTrigger))
					messages.Add(() => SendTrigger(a, b, "OnTriggerExit"));
				else if (aIsLive && bIsLive)
					messages.Add(() => SendCollision(a, b, "OnCollisionExit", Vector3.zero, Vector3.zero, Vector3.zero));
				else if (!a.isTrigger && !b.isTrigger && (aIsLive || bIsLive))
				{
					Collider side = aIsLive ? a : b;
					messages.Add(() => { if (IsLive(side)) Engine.SendToAll(side.gameObject, "OnCollisionExit", new Collision()); });
				}
			}
			contacts = touching;
			foreach (Action message in messages)
				message();
		}

		/// <summary>Pushes the moving side out along the normal; it loses its speed into the surface.</summary>
		static Vector3 Resolve(Collider a, Collider b, Vector3 _normal, float _depth)
		{
			Vector3 impact = Vector3.zero;
			bool aMoves = IsDynamic(a), bMoves = IsDynamic(b);
			float share = aMoves && bMoves ? 0.5f : 1f;
			if (aMoves)
				impact += PushOut(a.rigidbody, _normal, _depth * share);
			if (bMoves)
				impact -= PushOut(b.rigidbody, -_normal, _depth * share);
			return impact;
		}

		static Vector3 PushOut(Rigidbody _body, Vector3 _normal, float _depth)
		{
			_body.transform.position += _normal * _depth;
			float into = Vector3.Dot(_body.velocity, _normal);
			if (into >= 0f)
				return Vector3.zero;
			_body.velocity -= _normal * into;
			return _normal * (-into * _body.mass);
		}

		static bool IsLive(Collider _collider)
		{
			return _collider.enabled && _collider.gameObject.activeInHierarchy;
		}

		/// <summary>
		/// A collider that an earlier message of the step disabled or deactivated takes part in no
		/// contact, so its pairs get no further message.
		/// </summary>
		static void SendTrigger(Collider a, Collider b, string _message)
		{
			if (!IsLive(a) || !IsLive(b))
				return;
			Engine.SendToAll(a.gameObject, _message, b);
			Engine.SendToAll(b.gameObject, _message, a);
		}

		static void SendCollision(Collider a, Collider b, string _message, Vector3 _normal, Vector3 _point, Vector3 _impact)
		{
			if (!IsLive(a) || !IsLive(b))
				return;
			Engine.SendToAll(a.gameObject, _message, CollisionWith(b, _normal, _point, _impact));
			Engine.SendToAll(b.gameObject, _message, CollisionWith(a, -_normal, _point, _impact));
		}

		static Collision CollisionWith(Collider _other, Vector3 _normal, Vector3 _point, Vector3 _impact)
		{
			Collision collision = new Collision();
			collision.collider = _other;
			collision.rigidbody = _other.rigidbody;
			collision.gameObject = _other.gameObject;
			ContactPoint contact = new ContactPoint();
			contact.point = _point;
			contact.normal = _normal;
			collision.contacts = new ContactPoint[] { contact };
			collision.impactForceSum = _impact;
			return collision;
		}

		/// <summary>The nearest solid collider the ray passes through.</summary>
		public static bool Raycast(Ray _ray, out RaycastHit _hit)
		{
			_hit = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (Collider collider in Engine.colliders)
			{
				if (collider.isTrigger || !IsLive(collider) || Math.Abs(_ray.direction.z) < 1e-6f)
					continue;
				float distance = (collider.transform.position.z - _ray.origin.z) / _ray.direction.z;
				Vector3 point = _ray.origin + _ray.direction * distance;
				Shape shape = ShapeOf(collider);
				Shape probe = new Shape();
				probe.isCircle = true;
				probe.center = new Vector3(point.x, point.y, 0f);
				Vector3 normal, contact;
				if (distance < 0f || distance >= nearest || Depth(probe, shape, out normal, out contact) < 0f)
					continue;
				nearest = distance;
				_hit.collider = collider;
				_hit.point = point;
				_hit.distance = distance;
			}
			return _hit.collider != null;
		}
	}
}
