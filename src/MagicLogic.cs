/*
 * Keeps the BlackHole child trailing the truck. RecordDistance must run before FixedUpdate, since
 * it finds the child and places the truck 30 units past the player.
 */
using UnityEngine;

public class MagicLogic : MonoBehaviour {

    /// <summary>
    /// 货车后的黑色背景
    /// </summary>
    private Transform backGround;

    /// <summary>
    /// 货车尾部到后面黑圆的距离
    /// </summary>
    private float distance = 573;

    void FixedUpdate()
    {
        // Until the hole reaches distance past the truck, it is held at camera z plus 150; after
        // that it is pinned there, truncated to whole units.
        if ((int)backGround.position.z <(int) (distance + transform.position.z))
        {
            backGround.position = new Vector3(backGround.position.x,
                backGround.position.y, ComponentFactory.cameraFollow.transform.position.z + 150);
        }
        else
        {
            backGround.position = new Vector3(backGround.position.x,
                backGround.position.y, (int)(distance + transform.position.z));
        }
    }

    /// <summary>
    /// 方法：记录货车和后面黑圆的距离
    /// </summary>
    public void RecordDistance()
    {
        backGround =transform.FindChild("BlackHole");
        transform.position = new Vector3(transform.position.x,
                transform.position.y, ComponentFactory.motoManager.motoControl.GetCurPosition().z+30);
        // Shifts the hole back by the truck's new z.
        backGround.position = new Vector3(backGround.position.x,
            backGround.position.y, backGround.position.z-transform.position.z);
    }
}
