// Stand-in for Unity's Transform (Unity is a host that is not here): local position, rotation and
// scale through the parent chain, and the children.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		/// <summary>
		/// The parent can only be read here. Unity also lets it be set, which acts like
		/// SetParent(value) keeping the world position.
		/// </summary>
		public Transform parent
		{
			get { return parentTransform; }
		}

		public void SetParent(Transform newParent, bool worldPositionStays = true)
		{
			Vector3 worldPosition = position;
			Quaternion worldRotation = rotation;
			if (parentTransform)
				parentTransform.children.Remove(this);
			parentTransform = newParent;
			if (newParent)
				newParent.children.Add(this);
			// Only world position and rotation are kept here. Unity's SetParent also keeps the
			// world scale as nearly as it can.
			if (worldPositionStays)
			{
				position = worldPosition;
				rotation = worldRotation;
			}
		}

		public Matrix4x4 localToWorldMatrix
		{
			get
			{
				Matrix4x4 local = Matrix4x4.TRS(localPosition, localRotation, localScale);
				return parentTransform ? parentTransform.localToWorldMatrix * local : local;
			}
		}

		public Vector3 position
		{
			get { return parentTransform ? parentTransform.localToWorldMatrix.MultiplyPoint3x4(localPosition) : localPosition; }
			set { localPosition = parentTransform ? parentTransform.localToWorldMatrix.inverse.MultiplyPoint3x4(value) : value; }
		}

		public Quaternion rotation
		{
			get { return parentTransform ? parentTransform.rotation * localRotation : localRotation; }
			set { localRotation = parentTransform ? Quaternion.Inverse(parentTransform.rotation) * value : value; }
		}

		public Vector3 up
		{
			get { return rotation * Vector3.up; }
		}

		public Vector3 TransformPoint(Vector3 point)
		{
			return localToWorldMatrix.MultiplyPoint3x4(point);
		}

		public Vector3 TransformPoint(float x, float y, float z)
		{
			return TransformPoint(new Vector3(x, y, z));
		}

		public void LookAt(Transform target)
		{
			LookAt(target, Vector3.up);
		}

		public void LookAt(Transform target, Vector3 worldUp)
		{
			rotation = Quaternion.LookRotation(target.position - position, worldUp);
		}

		public Transform GetChild(int index)
		{
			// A bad index throws the list's ArgumentOutOfRangeException here, where Unity throws
			// its own out-of-bounds exception.
			return children[index];
		}

		public IEnumerator GetEnumerator()
		{
			return children.ToList().GetEnumerator();
		}
	}
}
