using UnityEngine;

/// <summary>
/// Attachment point controller. Can instantiate a prefab specified from the InvBaseItem.
/// </summary>

[AddComponentMenu("NGUI/Examples/Item Attachment Point")]
public class InvAttachmentPoint : MonoBehaviour
{
	public InvBaseItem.Slot slot = InvBaseItem.Slot.None;

	GameObject mPrefab;
	GameObject mChild;

	/// <summary>
	/// Passing the current prefab again only returns the existing model; passing null removes the
	/// model.
	/// </summary>
	public GameObject Attach (GameObject prefab)
	{
		if (mPrefab != prefab)
		{
			mPrefab = prefab;

			// Remove the existing child
			if (mChild != null) Destroy(mChild);

			// Instantiate the new model
			if (mPrefab != null)
			{
				Transform t = transform;
				mChild = Instantiate(mPrefab, t.position, t.rotation) as GameObject;

				// Set the item's transform to match this object
				Transform child = mChild.transform;
				// Parenting keeps the world pose, so the local values are reset to place the model
				// exactly on this point at unit scale.
				child.parent = t;
				child.localPosition = Vector3.zero;
				child.localRotation = Quaternion.identity;
				child.localScale = Vector3.one;
			}
		}
		return mChild;
	}
}
