/// <summary>
/// Singleton the home page touches on start.
/// </summary>
public class TopCenter
{
	private static TopCenter instance;

	public static TopCenter GetInstance()
	{
		if (instance == null)
		{
			instance = new TopCenter();
		}
		return instance;
	}
}
