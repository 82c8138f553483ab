using UnityEngine;

/// <summary>
/// Fuel-stop trigger that jumps ahead of the player each time they pass through it.
/// </summary>
public class JiaYouTrigger : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // Cleared when the scene starts; set to true only after the player first leaves the
        // trigger.
        Config.isAddOilRoad = false;
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// 方法：触发器脱离物体
    /// </summary>
    /// <param name="col"></param>
    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag.Equals(ElementTag.MotorControl.ToString()))
        {
            // The jump grows by 200 on each pass, so the stops get farther apart: after three
            // passes they are 200, 400 and 600 ahead.
            Config.jiayouDistance += 200;
            transform.position = new Vector3(transform.position.x,
                transform.position.y, transform.position.z + Config.jiayouDistance);
            Config.isAddOilRoad = true;
            ComponentFactory.soundEffect.SpeSceneIO();
            ComponentFactory.gamePlayModel.jiayouCount++;
        }
    }
}
