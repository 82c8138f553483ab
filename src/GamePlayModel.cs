using UnityEngine;

/// <summary>
/// Race state: the bike's remaining durability and the fuel stops passed.
/// </summary>
public class GamePlayModel : MonoBehaviour
{
	public float durable;
	public int jiayouCount;

	void Start()
	{
		durable = DataManger.GetInstance().LoadMotoData(GameStatus.GetCurrentMoto().ToString()).GetMotoLife();
	}
}
