/*
 * A lazy singleton: the first GetInstance searches the loaded scene once for each race manager and
 * keeps them in static fields. Later calls return the kept references without searching again, so
 * a manager missing at that first call stays null. Nothing in this class clears instance or the
 * fields, so they keep pointing at the first scene's objects.
 */
using UnityEngine;

/// <summary>
/// Holds the race scene's managers, looked up in the loaded scene when the instance is made.
/// </summary>
public class ComponentFactory
{
	public static ComponentFactory instance;
	public static CameraFollow cameraFollow;
	public static MotoManager motoManager;
	public static CarManager carManager;
	public static RoadManager roadManager;
	public static SoundEffect soundEffect;
	public static GamePlayModel gamePlayModel;
	public static GoldManager goldManager;

	public static ComponentFactory GetInstance()
	{
		// The scene search runs only while instance is null, which is the first call.
		if (instance == null)
		{
			instance = new ComponentFactory();
			cameraFollow = Object.FindObjectOfType(typeof(CameraFollow)) as CameraFollow;
			motoManager = Object.FindObjectOfType(typeof(MotoManager)) as MotoManager;
			carManager = Object.FindObjectOfType(typeof(CarManager)) as CarManager;
			roadManager = Object.FindObjectOfType(typeof(RoadManager)) as RoadManager;
			soundEffect = Object.FindObjectOfType(typeof(SoundEffect)) as SoundEffect;
			gamePlayModel = Object.FindObjectOfType(typeof(GamePlayModel)) as GamePlayModel;
			goldManager = Object.FindObjectOfType(typeof(GoldManager)) as GoldManager;
		}
		return instance;
	}
}
