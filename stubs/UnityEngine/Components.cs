// Stand-in for the Unity engine's built-in components: colliders, renderer, rigidbody, audio
// source and animation, with the members the game's scripts and the host call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
	}

	// The box stands at the object's position, its size times the object's scale, along the axes.
	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1f, 1f, 1f);
	}

	public class CapsuleCollider : Collider
	{
	}

	public class CharacterController : Collider
	{
	}

	public class MeshRenderer : Component
	{
		public bool enabled = true;
	}

	public enum ForceMode
	{
		Acceleration
	}

	// A body that is not kinematic moves each frame by its velocity, under gravity when useGravity.
	public class Rigidbody : Component
	{
		public bool useGravity = true;

		public bool isKinematic;

		private Vector3 velocity;

		private Vector3 force;

		// As in the engine, a kinematic body takes no force.
		public void AddForce(Vector3 force, ForceMode mode)
		{
			if (!isKinematic)
			{
				this.force = this.force + force;
			}
		}

		internal void Move(float deltaTime)
		{
			if (isKinematic)
			{
				return;
			}
			velocity = velocity + force * deltaTime;
			force = Vector3.zero;
			if (useGravity)
			{
				velocity.y -= 9.81f * deltaTime;
			}
			transform.position = transform.position + velocity * deltaTime;
		}
	}

	public class AudioClip : Object
	{
	}

	public class Sprite : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1f;

		public void PlayOneShot(AudioClip clip)
		{
			Console.WriteLine("sound: " + clip.name);
		}
	}

	public class AnimationClip : Object
	{
		public float length = 1f;
	}

	public class AnimationState
	{
		public string name;

		public float speed = 1f;

		public float time;

		public float length;
	}

	public class Animation : Behaviour, IEnumerable
	{
		private List<AnimationState> states = new List<AnimationState>();

		public AnimationState this[string name]
		{
			get { return states.FirstOrDefault(state => state.name == name); }
		}

		public void AddClip(AnimationClip clip, string newName)
		{
			states.Add(new AnimationState { name = newName, length = clip.length });
		}

		public void Play(string animation)
		{
			Console.WriteLine("animation: " + animation);
		}

		public IEnumerator GetEnumerator()
		{
			return states.GetEnumerator();
		}
	}
}
