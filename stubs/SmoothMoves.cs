// Stand-in for SmoothMoves, a bone-animation renderer (not rebuilt here): a BoneAnimation passes
// its clips to the Animation on its object, records material and bone-texture swaps, and hands
// the triggers of its bone colliders to the delegate registered for them.
using System.Collections.Generic;
using UnityEngine;

namespace SmoothMoves
{
	public class ColliderTriggerEvent
	{
		public enum TRIGGER_TYPE { Enter, Stay, Exit }

		public TRIGGER_TYPE triggerType;
		public Collider otherCollider;
		public Vector3 otherColliderClosestPointToBone;
	}

	public class UserTriggerEvent
	{
		public string boneName;
	}

	public delegate void ColliderTriggerDelegate(ColliderTriggerEvent triggerEvent);

	public delegate void UserTriggerDelegate(UserTriggerEvent triggerEvent);

	public class BoneAnimation : MonoBehaviour
	{
		[System.NonSerialized] ColliderTriggerDelegate colliderTrigger;
		[System.NonSerialized] UserTriggerDelegate userTrigger;

		/// <summary>The material swapped in, or null while the originals show.</summary>
		public Material swappedMaterial;

		/// <summary>Texture names swapped in, by bone.</summary>
		[System.NonSerialized] public Dictionary<string, string> swappedBoneTextures = new Dictionary<string, string>();

		public void Play(string clip) => animation.Play(clip);
		public void CrossFade(string clip) => animation.CrossFade(clip);
		public AnimationState this[string clip] => animation[clip];

		public void SwapMaterial(Material original, Material replacement) => swappedMaterial = replacement;
		public void RestoreOriginalMaterials() => swappedMaterial = null;

		public void SwapBoneTexture(string boneName, string originalAtlas, string originalTexture, string newAtlas, string newTexture) =>
			swappedBoneTextures[boneName] = newAtlas + "/" + newTexture;

		public void RestoreBoneTexture(string boneName) => swappedBoneTextures.Remove(boneName);

		public void RegisterColliderTriggerDelegate(ColliderTriggerDelegate d) => colliderTrigger += d;
		public void RegisterUserTriggerDelegate(UserTriggerDelegate d) => userTrigger += d;

		internal void OnBoneTrigger(ColliderTriggerEvent e) => colliderTrigger?.Invoke(e);
	}

	/// <summary>On a bone's child object with a collider: turns the triggers it gets into
	/// ColliderTriggerEvents for its BoneAnimation.</summary>
	public class BoneCollider : MonoBehaviour
	{
		public BoneAnimation boneAnimation;

		void OnTriggerEnter(Collider other) => Pass(other, ColliderTriggerEvent.TRIGGER_TYPE.Enter);
		void OnTriggerStay(Collider other) => Pass(other, ColliderTriggerEvent.TRIGGER_TYPE.Stay);
		void OnTriggerExit(Collider other) => Pass(other, ColliderTriggerEvent.TRIGGER_TYPE.Exit);

		void Pass(Collider other, ColliderTriggerEvent.TRIGGER_TYPE type) => boneAnimation.OnBoneTrigger(new ColliderTriggerEvent
		{
			triggerType = type,
			otherCollider = other,
			otherColliderClosestPointToBone = other.transform.position,
		});
	}
}
