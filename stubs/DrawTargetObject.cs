// Stand-in for the shadow projector plug-in's DrawTargetObject, not rebuilt: there is no renderer here, so there is nothing to draw.
using UnityEngine;

namespace DynamicShadowProjector
{
	public class DrawTargetObject : MonoBehaviour
	{
		public Transform target;

		public void UpdateCommandBuffer()
		{
		}
	}
}
