/*
 * Destroys its own GameObject m_TimeOut seconds after Awake, first detaching child transforms when
 * m_DetachChildren is set so they are not destroyed with it.
 */
using UnityEngine;

namespace UnityStandardAssets.Utility
{
	public class TimedObjectDestructor : MonoBehaviour
	{
		[SerializeField]
		private bool m_DetachChildren;

		[SerializeField]
		private float m_TimeOut = 1f;

		private void Awake()
		{
			Invoke(nameof(DestroyNow), m_TimeOut);
		}

		private void DestroyNow()
		{
			if (m_DetachChildren)
			{
				transform.DetachChildren();
			}



			DestroyObject(gameObject);
		}
	}
}
