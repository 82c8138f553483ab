using UnityEngine;

/// <summary>
/// Obstacle data: a type string, minTime and maxTime integers, and left and right positions.
/// </summary>
public class StaticObstacleModel {
    public string obstacleType{ get; set; }
    public int minTime{ get; set; }
    public int maxTime{ get; set; }
    public float leftPostion{ get; set; }
    public float rightPostion{ get; set; }
}
