using UnityEngine;

/// <summary>
/// Removes its own GameObject once more than 4 seconds have passed since Start.
/// </summary>
public class Baozha : MonoBehaviour {
    float gameTime;
    float destoryTime = 4F;
    // Use this for initialization
    void Start()
    {
        gameTime = Time.time;
    }

    // Update is called once per frame
    void Update()
    {
        if ((Time.time - gameTime) > destoryTime)
        {
            Destroy(gameObject);
        }
    }
}
