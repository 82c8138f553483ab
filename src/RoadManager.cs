using UnityEngine;

/// <summary>
/// Keeps the road pieces ahead of the bike and ends the magic road.
/// </summary>
public class RoadManager : MonoBehaviour
{
	public static int roadIndex;
	public GameObject[] roads;
	public GameObject magicRoad;

	public void MoveRoad()
	{
		GameObject last = roads[0];
		float minZ = roads[0].transform.position.z;
		float maxZ = minZ;
		foreach (GameObject road in roads)
		{
			float z = road.transform.position.z;
			if (z < minZ)
			{
				minZ = z;
				last = road;
			}
			if (z > maxZ)
			{
				maxZ = z;
			}
		}
		float spacing = (maxZ - minZ) / (roads.Length - 1);
		last.transform.position = new Vector3(last.transform.position.x, last.transform.position.y, maxZ + spacing);
	}

	public void StopMagicRoad()
	{
		Config.isMagic = false;
		magicRoad.SetActive(false);
	}
}
