using UnityEngine;

/// <summary>
/// Road trigger that moves the road pieces ahead once the player has passed, so the player does not
/// see them move.
/// </summary>
public class MoveRoad : MonoBehaviour
{

    /// <summary>
    /// 是否第一次触碰
    /// </summary>
    private bool isFirst = true;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Entering moves the road and clears isFirst, so the exit handler below never moves it a
    /// second time.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        //玩家完全离开镜头(是为了给路预留出来，不被玩家发现路是移动的)
        if (col.gameObject.tag.Equals(ElementTag.MotorControl.ToString()))
        {
            ComponentFactory.roadManager.MoveRoad();
            isFirst = false;
        }
    }


    /// <summary>
    /// The exit handler can only act while isFirst is still true, and the enter handler clears it,
    /// so the road is normally moved just once.
    /// </summary>
    void OnTriggerExit(Collider col)
    {
        //玩家完全离开镜头(是为了给路预留出来，不被玩家发现路是移动的)
        if (col.gameObject.tag.Equals(ElementTag.MotorControl.ToString()) && isFirst)
        {
            ComponentFactory.roadManager.MoveRoad();
        }
    }
}
