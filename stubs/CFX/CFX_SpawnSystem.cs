// Stand-in for the Cartoon FX pack's pooling script (particle effect instances).
// There is no pool: GetNextObject returns a new GameObject each call, carrying a
// ParticleSystem like the pooled effect prefabs do, so callers can tint it.
using UnityEngine;

public class CFX_SpawnSystem : MonoBehaviour
{
	public static int spawnCount;

	public static GameObject GetNextObject(GameObject sourceObj)
	{
		spawnCount++;
		string name = sourceObj != null ? sourceObj.name : "CFX effect";
		GameObject instance = new GameObject(name + " (instance)");
		instance.AddComponent<ParticleSystem>();
		return instance;
	}
}
