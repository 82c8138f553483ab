/*
 * Ends the magic road section when the player's motorcycle enters this trigger.
 */
using UnityEngine;

public class MagicExit : MonoBehaviour {

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag.Equals(ElementTag.MotorControl.ToString()))
        {
            ComponentFactory.roadManager.StopMagicRoad();
        }
    }
}
