// Stands in for the particle kit's collision handler interface that FireCollisionForwardScript calls.
using UnityEngine;

namespace DigitalRuby.PyroParticles
{
	public interface ICollisionHandler
	{
		void HandleCollision (GameObject obj, Collision c);
	}
}
