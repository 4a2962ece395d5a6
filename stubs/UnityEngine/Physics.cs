// Stand-in for the Unity engine's physics (NOT the real engine, not PhysX): a plain step that is just
// enough for the game's scripts to be played. Rigid bodies get gravity, forces, drag and constraints;
// the ground is the plane y = 0; wheel colliders hold their body up, drive, brake and grip; triggers
// are overlapping world boxes; Physics.Raycast hits the ground plane only. Only the members the
// game's scripts call, plus Physics.Step which the host's frame loop calls once a frame.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
		FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64,
		FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126
	}

	public enum RigidbodyInterpolation { None = 0, Interpolate = 1, Extrapolate = 2 }

	public struct JointSpring { public float spring, damper, targetPosition; }

	public struct WheelFrictionCurve { public float extremumSlip, extremumValue, asymptoteSlip, asymptoteValue, stiffness; }

	public struct WheelHit { public float force, sidewaysSlip; }

	public struct RaycastHit { public Vector3 point; }

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;            // world; angular in rad/s
		public float mass = 1, drag = 0, angularDrag = 0.05f;
		public Vector3 centerOfMass;                         // local to the body's transform
		public RigidbodyConstraints constraints;
		public RigidbodyInterpolation interpolation;         // stored only: there is no rendering to smooth
		internal Vector3 force, torque;                      // world, summed since the last step

		public bool freezeRotation
		{
			get => (constraints & RigidbodyConstraints.FreezeRotation) == RigidbodyConstraints.FreezeRotation;
			set => constraints = value ? constraints | RigidbodyConstraints.FreezeRotation : constraints & ~RigidbodyConstraints.FreezeRotation;
		}
		// ForceMode.Force: applied over the next step (dv = F/m*dt).
		public void AddForce(Vector3 f) => force += f;
		public void AddRelativeTorque(Vector3 t) => torque += transform.rotation * t;
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger;

		/// <summary>The nearest Rigidbody on this object or up its parents.</summary>
		public Rigidbody attachedRigidbody { get { for (var t = transform; t != null; t = t.parent) if (t.gameObject.rigidbody) return t.gameObject.rigidbody; return null; } }

		internal virtual void LocalBox(out Vector3 center, out Vector3 size) { center = Vector3.zero; size = Vector3.zero; }

		/// <summary>The local box's corners, placed (and scaled) by the transform.</summary>
		internal Vector3[] Corners()
		{
			LocalBox(out var c, out var s);
			var p = new Vector3[8];
			for (int i = 0; i < 8; i++)
				p[i] = transform.TransformPoint(c + new Vector3((i & 1) == 0 ? -s.x / 2 : s.x / 2, (i & 2) == 0 ? -s.y / 2 : s.y / 2, (i & 4) == 0 ? -s.z / 2 : s.z / 2));
			return p;
		}
		/// <summary>The world axis-aligned box around the corners.</summary>
		internal virtual void WorldBox(out Vector3 min, out Vector3 max) => Physics.Bounds(Corners(), out min, out max);
	}

	public class BoxCollider : Collider
	{
		public Vector3 center, size = Vector3.one;
		internal override void LocalBox(out Vector3 c, out Vector3 s) { c = center; s = size; }
	}

	public class CapsuleCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f, height = 2;              // along the local Y axis
		internal override void LocalBox(out Vector3 c, out Vector3 s) { c = center; s = new Vector3(2 * radius, Math.Max(height, 2 * radius), 2 * radius); }
	}

	public class WheelCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f, suspensionDistance = 0.3f, mass = 1;
		public float motorTorque, brakeTorque, steerAngle;  // steerAngle in degrees about the wheel's up
		public JointSpring suspensionSpring = new JointSpring { spring = 5500, damper = 1000, targetPosition = 0 };
		public WheelFrictionCurve forwardFriction = DefaultCurve, sidewaysFriction = DefaultCurve;
		public float rpm { get; internal set; }
		internal bool touching;
		internal WheelHit lastHit;

		static WheelFrictionCurve DefaultCurve => new WheelFrictionCurve { extremumSlip = 1, extremumValue = 20000, asymptoteSlip = 2, asymptoteValue = 10000, stiffness = 1 };

		/// <summary>True while the wheel touched the ground in the last physics step.</summary>
		public bool GetGroundHit(out WheelHit hit) { bool on = touching && enabled && gameObject.activeInHierarchy; hit = on ? lastHit : default; return on; }

		internal Vector3 WorldCenter => transform.TransformPoint(center);
		/// <summary>The wheel's forward turned by steerAngle about its up, laid flat on the ground (zero if upright).</summary>
		internal Vector3 GroundForward
		{
			get { var f = transform.rotation * (Quaternion.AngleAxis(steerAngle, Vector3.up) * Vector3.forward); f.y = 0; return f.sqrMagnitude > 1e-4f ? f.normalized : Vector3.zero; }
		}
		internal override void WorldBox(out Vector3 min, out Vector3 max) { var r = Vector3.one * radius; min = WorldCenter - r; max = WorldCenter + r; }
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);

		// ---- knobs ----
		const float ContactSlop = 0.02f;    // a wheel touches while centre.y - radius - suspensionDistance <= this
		const float HoldSink = 0.005f;      // a wheel's centre is held (and settles) at radius + suspensionDistance - this
		const float Upright = 0.3f;         // a wheel works only while its up points up this much; else it is a ball
		const float Traction = 1.5f;        // drive force per wheel is capped at Traction * wheel load
		const float BrakeGrip = 3f;         // a braked wheel holds back with up to BrakeGrip * wheel load
		const float SideGrip = 1.0f;        // sideways grip force per wheel is capped at SideGrip * wheel load
		const float Rolling = 0.02f;        // rolling resistance per wheel: Rolling * wheel load (stops, never reverses)
		const int Iterations = 8;           // contact solver passes per step
		const float SolidFriction = 0.6f;   // sliding friction of a Box/Capsule corner on the ground
		const float MinDown = 0.01f;        // Raycast: the direction's downward part must be at least this
		const int GroundLayer = 0;          // the ground plane is on layer 0 (Default)
		const int DefaultRaycastLayers = ~(1 << 2);

		static HashSet<(Collider, Collider)> overlapping = new HashSet<(Collider, Collider)>(new PairComparer());

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) =>
			Raycast(origin, direction, out hitInfo, maxDistance, DefaultRaycastLayers);
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, LayerMask layerMask) =>
			Raycast(origin, direction, out hitInfo, maxDistance, layerMask.value);
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = default;
			Vector3 d = direction.normalized;
			if ((layerMask & (1 << GroundLayer)) == 0 || d.y > -MinDown || origin.y < 0) return false;
			float dist = origin.y / -d.y;
			if (dist > maxDistance) return false;
			var p = origin + d * dist; p.y = 0;
			hitInfo = new RaycastHit { point = p };
			return true;
		}

		internal static void Bounds(IEnumerable<Vector3> points, out Vector3 min, out Vector3 max)
		{
			min = Vector3.one * float.MaxValue; max = -min;
			foreach (var p in points)
			{
				min = new Vector3(Math.Min(min.x, p.x), Math.Min(min.y, p.y), Math.Min(min.z, p.z));
				max = new Vector3(Math.Max(max.x, p.x), Math.Max(max.y, p.y), Math.Max(max.z, p.z));
			}
		}

		/// <summary>One physics step: bodies (with their wheels and ground contact), then trigger messages.</summary>
		internal static void Step(float dt)
		{
			if (dt <= 0) return;
			var bodies = new List<Rigidbody>(); var colliders = new List<Collider>();
			foreach (var go in Host.LiveObjects())
			{
				if (!go.activeInHierarchy) continue;
				bodies.AddRange(go.GetComponents<Rigidbody>());
				colliders.AddRange(go.GetComponents<Collider>());
			}
			var owner = new Dictionary<Collider, Rigidbody>(ReferenceEqualityComparer.Instance);
			var owned = new Dictionary<Rigidbody, List<Collider>>(ReferenceEqualityComparer.Instance);
			foreach (var c in colliders)
			{
				var rb = owner[c] = c.attachedRigidbody;
				if (rb) { if (!owned.TryGetValue(rb, out var list)) owned[rb] = list = new List<Collider>(); list.Add(c); }
				else if (c is WheelCollider w) { w.touching = false; w.rpm = 0; }
			}
			foreach (var rb in bodies)
				new Body(rb, owned.TryGetValue(rb, out var list) ? list : new List<Collider>()).Step(dt);
			Triggers(colliders, owner);
		}

		/// <summary>The per-step working state of one rigid body.</summary>
		sealed class Body
		{
			readonly Rigidbody rb;
			readonly List<Collider> cols;
			readonly float m, g;
			readonly RigidbodyConstraints lockMask;
			Quaternion q;
			Vector3 invI, v, w;

			// A ground contact: a wheel (wc set), or a corner of a Box/Capsule or the bottom of a wheel lying on its side.
			sealed class Contact
			{
				public WheelCollider wc; public Vector3 arm, armH, fw, side;
				public bool touch, upright; public float impact, slip, load, accN, accS, accF, maxS, maxF;
			}

			public Body(Rigidbody rb, List<Collider> cols)
			{
				this.rb = rb; this.cols = cols;
				m = Math.Max(rb.mass, 1e-4f); g = gravity.magnitude;
				lockMask = rb.constraints;
				q = rb.transform.rotation;
				v = rb.velocity; w = rb.angularVelocity;
				invI = InverseBoxInertia();
			}

			// Box inertia of the body's colliders' extent, in the body's axes.
			Vector3 InverseBoxInertia()
			{
				var t = rb.transform;
				var points = new List<Vector3>();
				foreach (var c in cols)
				{
					if (!c.enabled) continue;
					if (c is WheelCollider wc)
					{
						var lc = t.InverseTransformPoint(wc.WorldCenter);
						points.Add(lc - Vector3.one * wc.radius); points.Add(lc + Vector3.one * wc.radius);
					}
					else foreach (var p in c.Corners()) points.Add(t.InverseTransformPoint(p));
				}
				Bounds(points, out var lo, out var hi);
				Vector3 s = points.Count > 0 ? hi - lo : Vector3.one;
				s = new Vector3(Math.Max(s.x, 0.1f), Math.Max(s.y, 0.1f), Math.Max(s.z, 0.1f));
				return new Vector3(12 / (m * (s.y * s.y + s.z * s.z)), 12 / (m * (s.x * s.x + s.z * s.z)), 12 / (m * (s.x * s.x + s.y * s.y)));
			}

			// Frozen axes (world) take no velocity: bits x, y, z are first, 2*first, 4*first.
			Vector3 Mask(Vector3 a, int first) => new Vector3(((int)lockMask & first) != 0 ? 0 : a.x, ((int)lockMask & 2 * first) != 0 ? 0 : a.y, ((int)lockMask & 4 * first) != 0 ? 0 : a.z);
			Vector3 MaskLinear(Vector3 a) => Mask(a, (int)RigidbodyConstraints.FreezePositionX);
			Vector3 MaskAngular(Vector3 a) => Mask(a, (int)RigidbodyConstraints.FreezeRotationX);
			Vector3 InvInertia(Vector3 torque) { var l = Quaternion.Inverse(q) * torque; return MaskAngular(q * Vector3.Scale(l, invI)); }
			Vector3 PointVelocity(Vector3 arm) => v + Vector3.Cross(w, arm);
			void Impulse(Vector3 j, Vector3 arm) { v += MaskLinear(j) / m; w += InvInertia(Vector3.Cross(arm, j)); }
			float InvEffectiveMass(Vector3 d, Vector3 arm) =>
				Vector3.Dot(d, MaskLinear(d)) / m + Vector3.Dot(d, Vector3.Cross(InvInertia(Vector3.Cross(arm, d)), arm));

			public void Step(float dt)
			{
				var t = rb.transform;
				bool held = (lockMask & RigidbodyConstraints.FreezeAll) == RigidbodyConstraints.FreezeAll;
				Vector3 com = t.TransformPoint(rb.centerOfMass);

				// Contacts from the pose at the start of the step; impact from the velocity before this step's forces.
				var wheels = new List<Contact>(); var solids = new List<Contact>();
				int touching = 0;
				foreach (var c in cols)
				{
					if (!c.enabled || c.isTrigger) { if (c is WheelCollider off) { off.touching = false; off.rpm = 0; } continue; }
					if (c is WheelCollider wc)
					{
						var centre = wc.WorldCenter;
						var wh = new Contact { wc = wc, arm = new Vector3(centre.x, 0, centre.z) - com, fw = wc.GroundForward, upright = wc.transform.up.y > Upright };
						wh.armH = new Vector3(wh.arm.x, 0, wh.arm.z);
						wh.side = Vector3.Cross(Vector3.up, wh.fw);
						wh.touch = wh.upright && centre.y - wc.radius - wc.suspensionDistance <= ContactSlop;
						wh.impact = Math.Max(0, -PointVelocity(wh.arm).y);
						if (wh.touch) touching++;
						wheels.Add(wh);
						if (!wh.upright && centre.y - wc.radius <= ContactSlop) solids.Add(new Contact { arm = centre - Vector3.up * wc.radius - com, touch = true });
					}
					else if (c is BoxCollider || c is CapsuleCollider)
						foreach (var p in c.Corners())
							if (p.y <= ContactSlop) solids.Add(new Contact { arm = p - com, touch = true });
				}

				if (held) v = w = Vector3.zero;
				else
				{
					v += gravity * dt;
					v += rb.force / m * dt;
					w += InvInertia(rb.torque) * dt;
					v = MaskLinear(v); w = MaskAngular(w);
					Contacts(wheels, touching, solids, dt);
					v *= Math.Max(0, 1 - rb.drag * dt);
					w *= Math.Max(0, 1 - rb.angularDrag * dt);
					v = MaskLinear(v); w = MaskAngular(w);
					Integrate(t, com, wheels, dt);
				}
				rb.force = Vector3.zero; rb.torque = Vector3.zero;
				rb.velocity = v; rb.angularVelocity = w;

				foreach (var wh in wheels)
				{
					var wc = wh.wc;
					wc.touching = wh.touch;
					wc.rpm = Vector3.Dot(PointVelocity(wh.armH), wh.fw) / (2 * Mathf.PI * Math.Max(wc.radius, 1e-3f)) * 60;
					wc.lastHit = !wh.touch ? default : new WheelHit
					{
						force = rb.mass * g / touching + rb.mass * wh.impact / dt, sidewaysSlip = wh.slip
					};
				}
			}

			// Wheel drive (through the centre of mass), then a sequential-impulse pass. Wheels: support at
			// the contact point (so a nose-first landing pitches back), sideways grip and brake/rolling
			// resistance with levers laid flat (they turn the body about the vertical, never roll it).
			// Solid corners: support plus plain sliding friction.
			void Contacts(List<Contact> wheels, int touching, List<Contact> solids, float dt)
			{
				foreach (var wh in wheels)
				{
					if (!wh.touch) continue;
					var wc = wh.wc;
					float r = Math.Max(wc.radius, 1e-3f);
					wh.load = m * g / touching;
					wh.slip = Vector3.Dot(PointVelocity(wh.armH), wh.side);
					bool fwdGrip = wc.forwardFriction.stiffness > 0 && wh.fw != Vector3.zero;
					if (fwdGrip)
					{
						// The brake takes the motor's torque first, as on a wheel; what is left of it holds the wheel.
						float motor = Math.Abs(wc.motorTorque), brake = Math.Abs(wc.brakeTorque);
						float drive = Mathf.Clamp(Math.Sign(wc.motorTorque) * Math.Max(0, motor - brake) / r, -Traction * wh.load, Traction * wh.load);
						v += MaskLinear(wh.fw * (drive * dt / m));
						wh.maxF = (Math.Min(Math.Max(0, brake - motor) / r, BrakeGrip * wh.load) + Rolling * wh.load) * dt;
					}
					else wh.maxF = 0;
					wh.maxS = wc.sidewaysFriction.stiffness > 0 && wh.fw != Vector3.zero ? SideGrip * wh.load * dt : 0;
				}
				for (int it = 0; it < Iterations; it++)
				{
					foreach (var wh in wheels)
					{
						if (!wh.touch) continue;
						Solve(ref wh.accN, Vector3.up, wh.arm, 0, float.MaxValue);
						if (wh.maxS > 0) Solve(ref wh.accS, wh.side, wh.armH, -wh.maxS, wh.maxS);
						if (wh.maxF > 0) Solve(ref wh.accF, wh.fw, wh.armH, -wh.maxF, wh.maxF);
					}
					foreach (var s in solids)
					{
						Solve(ref s.accN, Vector3.up, s.arm, 0, float.MaxValue);
						float lim = SolidFriction * s.accN;
						Solve(ref s.accS, Vector3.right, s.arm, -lim, lim);
						Solve(ref s.accF, Vector3.forward, s.arm, -lim, lim);
					}
				}
			}

			// Drives the point velocity along d toward zero, keeping the summed impulse within [lo, hi].
			void Solve(ref float acc, Vector3 d, Vector3 arm, float lo, float hi)
			{
				float k = InvEffectiveMass(d, arm);
				if (k < 1e-9f) return;
				float total = Mathf.Clamp(acc - Vector3.Dot(PointVelocity(arm), d) / k, lo, hi), j = total - acc;
				acc = total;
				Impulse(d * j, arm);
			}

			// Moves the centre of mass by v and turns the body about it by w; then lifts the body out of the
			// ground, or lets a body resting on its wheels settle to their hold height (no velocity change).
			void Integrate(Transform t, Vector3 com, List<Contact> wheels, float dt)
			{
				Vector3 offset = t.position - com;
				float angle = w.magnitude * dt;
				if (angle > 1e-7f)
				{
					var dq = Quaternion.AngleAxis(angle * Mathf.Rad2Deg, w);
					t.rotation = dq * q;
					offset = dq * offset;
				}
				t.position = com + v * dt + offset;
				if ((lockMask & RigidbodyConstraints.FreezePositionY) != 0) return;

				float lift = 0, settle = float.MaxValue;
				foreach (var wh in wheels)
				{
					float y = wh.wc.WorldCenter.y, hold = wh.wc.radius + wh.wc.suspensionDistance - HoldSink;
					lift = Math.Max(lift, wh.upright ? hold - y : wh.wc.radius - y);
					if (wh.touch && wh.accN > 0) settle = Math.Min(settle, y - hold);
				}
				foreach (var c in cols)
					if (c.enabled && !c.isTrigger && (c is BoxCollider || c is CapsuleCollider))
						foreach (var p in c.Corners()) lift = Math.Max(lift, -p.y);
				if (lift > 0) t.position += Vector3.up * lift;
				else if (settle > 0 && settle < float.MaxValue) t.position -= Vector3.up * settle;
			}
		}

		// ---- triggers ----

		static void Triggers(List<Collider> colliders, Dictionary<Collider, Rigidbody> owner)
		{
			var live = new List<(Collider c, Vector3 lo, Vector3 hi)>();
			foreach (var c in colliders)
				if (c.enabled) { c.WorldBox(out var lo, out var hi); live.Add((c, lo, hi)); }
			var now = new HashSet<(Collider, Collider)>(new PairComparer());
			var events = new List<(Collider a, Collider b, bool enter)>();
			for (int i = 0; i < live.Count; i++)
				for (int j = i + 1; j < live.Count; j++)
				{
					var ((a, alo, ahi), (b, blo, bhi)) = (live[i], live[j]);
					if (!a.isTrigger && !b.isTrigger) continue;
					var ra = owner[a]; var rb = owner[b];
					if (!ra && !rb || ra && ReferenceEquals(ra, rb) || ReferenceEquals(a.gameObject, b.gameObject)) continue;
					if (ahi.x < blo.x || bhi.x < alo.x || ahi.y < blo.y || bhi.y < alo.y || ahi.z < blo.z || bhi.z < alo.z) continue;
					now.Add((a, b));
					events.Add((a, b, !overlapping.Contains((a, b)) && !overlapping.Contains((b, a))));
				}
			overlapping = now;
			foreach (var (a, b, enter) in events) { Notify(a, b, owner[a], enter); Notify(b, a, owner[b], enter); }
		}

		// Sends to the collider's object and to its rigidbody's object, each time with the other collider.
		static void Notify(Collider self, Collider other, Rigidbody body, bool enter)
		{
			var targets = body && !ReferenceEquals(body.gameObject, self.gameObject) ? new[] { self.gameObject, body.gameObject } : new[] { self.gameObject };
			foreach (var go in targets)
				foreach (var message in enter ? new[] { "OnTriggerEnter", "OnTriggerStay" } : new[] { "OnTriggerStay" })
					if (self && other && self.enabled && other.enabled && go) Host.Send(go, message, other);
		}

		sealed class PairComparer : IEqualityComparer<(Collider, Collider)>
		{
			public bool Equals((Collider, Collider) a, (Collider, Collider) b) => ReferenceEquals(a.Item1, b.Item1) && ReferenceEquals(a.Item2, b.Item2);
			public int GetHashCode((Collider, Collider) p) => RuntimeHelpers.GetHashCode(p.Item1) * 31 + RuntimeHelpers.GetHashCode(p.Item2);
		}
	}
}
