/*
 * Spawns the player's motorcycle for the race and shares it with other components through
 * motoControl and motoObj. Awake clears the ComponentFactory instance and requests it again before
 * Init runs, and Init then reads ComponentFactory.cameraFollow. Init chooses a prefab by the
 * current motorcycle number. It copies that model's speed and handling figures onto the prefab's
 * MotoControl, points the camera at it and stores the number as its index. Numbers 6 to 8 also
 * write a skill duration into Config.
 */
using UnityEngine;


public class MotoManager : MonoBehaviour
{
    /// <summary>
    /// 摩托车控制引用
    /// </summary>
    public MotoControl motoControl;

    /// <summary>
    /// 当前摩托车游戏实例
    /// </summary>
    public GameObject motoObj;

    void Awake()
    {
        // The static instance is cleared and fetched again here, and both steps happen before
        // Init, which needs the camera follower from it.
        ComponentFactory.instance = null;
        ComponentFactory.GetInstance();
        Init();
    }

    /// <summary>
    /// Each case runs the same steps keyed by its own number. A number outside 1 to 8 matches no
    /// case, so nothing is spawned and motoControl and motoObj keep whatever they held before.
    /// </summary>
    private void Init()
    {
        // The number is read once for the switch and again inside the chosen case as the data key.
        // For example, 3 loads data under "3" and the prefab ManLeadAndMoto3.
        switch (GameStatus.GetCurrentMoto())
        {
            case 1:
                MotorModel m1 =
               DataManger.GetInstance().LoadMotoData(GameStatus.GetCurrentMoto().ToString());
                // Resources.Load returns null when no prefab exists at this path, and Instantiate
                // would then throw.
                GameObject g1 = Resources.Load<GameObject>("Motor/ManLeadAndMoto1");
                motoObj = Instantiate(g1) as GameObject;
                // GetComponent looks only at the root of the new instance, so MotoControl must sit
                // on the prefab root.
                motoControl = motoObj.GetComponent<MotoControl>();
                //摄像机挂载
                ComponentFactory.cameraFollow.cameraObject = motoObj.transform;
                //属性赋值
                motoControl.currentSpeed = 2;
                // Every figure from here comes from the loaded model. Only the starting speed of 2
                // is fixed in code.
                motoControl.minSpeed = m1.GetMinSpeed();
                motoControl.limitSpeed = m1.GetLimitSpeed();
                motoControl.n2oSpeed = m1.GetN2oSpeed();
                motoControl.acceleration = m1.GetAcceleration();
                motoControl.deceleration = m1.GetDeceleration();
                // The index matches the case number, so other code can tell which motorcycle is
                // active.
                motoControl.index = 1;
                break;
            // Cases 2 to 5 differ from case 1 only in the data key, prefab name and index.
            case 2:
                MotorModel m2 =
              DataManger.GetInstance().LoadMotoData(GameStatus.GetCurrentMoto().ToString());
                // The prefab name ends in the same digit as the case number.
                GameObject g2 = Resources.Load<GameObject>("Motor/ManLeadAndMoto2");
                motoObj = Instantiate(g2) as GameObject;
                motoControl = motoObj.GetComponent<MotoControl>();
                //摄像机挂载
                ComponentFactory.cameraFollow.cameraObject = motoObj.transform;
                //属性赋值
                motoControl.currentSpeed = 2;
                motoControl.minSpeed = m2.GetMinSpeed();
                motoControl.limitSpeed = m2.GetLimitSpeed();
                motoControl.n2oSpeed = m2.GetN2oSpeed();
                motoControl.acceleration = m2.GetAcceleration();
                motoControl.deceleration = m2.GetDeceleration();
                motoControl.index = 2;
                break;
            case 3:
                MotorModel m3 =
              DataManger.GetInstance().LoadMotoData(GameStatus.GetCurrentMoto().ToString());
                // Same steps as case 1, with the number 3.
                GameObject g3 = Resources.Load<GameObject>("Motor/ManLeadAndMoto3");
                motoObj = Instantiate(g3) as GameObject;
                motoControl = motoObj.GetComponent<MotoControl>();
                //摄像机挂载
                ComponentFactory.cameraFollow.cameraObject = motoObj.transform;
                //属性赋值
                motoControl.currentSpeed = 2;
                motoControl.minSpeed = m3.GetMinSpeed();
                motoControl.limitSpeed = m3.GetLimitSpeed();
                motoControl.n2oSpeed = m3.GetN2oSpeed();
                motoControl.acceleration = m3.GetAcceleration();
                motoControl.deceleration = m3.GetDeceleration();
                motoControl.index = 3;
                break;
            case 4:
                MotorModel m4 =
              DataManger.GetInstance().LoadMotoData(GameStatus.GetCurrentMoto().ToString());
                // Same steps as case 1, with the number 4.
                GameObject g4 = Resources.Load<GameObject>("Motor/ManLeadAndMoto4");
                motoObj = Instantiate(g4) as GameObject;
                motoControl = motoObj.GetComponent<MotoControl>();
                //摄像机挂载
                ComponentFactory.cameraFollow.cameraObject = motoObj.transform;
                //属性赋值
                motoControl.currentSpeed = 2;
                motoControl.minSpeed = m4.GetMinSpeed();
                motoControl.limitSpeed = m4.GetLimitSpeed();
                motoControl.n2oSpeed = m4.GetN2oSpeed();
                motoControl.acceleration = m4.GetAcceleration();
                motoControl.deceleration = m4.GetDeceleration();
                motoControl.index = 4;
                break;
            case 5:
                MotorModel m5 =
              DataManger.GetInstance().LoadMotoData(GameStatus.GetCurrentMoto().ToString());
                // Same steps as case 1, with the number 5.
                GameObject g5 = Resources.Load<GameObject>("Motor/ManLeadAndMoto5");
                motoObj = Instantiate(g5) as GameObject;
                motoControl = motoObj.GetComponent<MotoControl>();
                //摄像机挂载
                ComponentFactory.cameraFollow.cameraObject = motoObj.transform;
                //属性赋值
                motoControl.currentSpeed = 2;
                motoControl.minSpeed = m5.GetMinSpeed();
                motoControl.limitSpeed = m5.GetLimitSpeed();
                motoControl.n2oSpeed = m5.GetN2oSpeed();
                motoControl.acceleration = m5.GetAcceleration();
                motoControl.deceleration = m5.GetDeceleration();
                motoControl.index = 5;
                break;
            // From here on, each case also sets one skill duration.
            case 6:
                MotorModel m6 =
              DataManger.GetInstance().LoadMotoData(GameStatus.GetCurrentMoto().ToString());
                GameObject g6 = Resources.Load<GameObject>("Motor/ManLeadAndMoto6");
                motoObj = Instantiate(g6) as GameObject;
                motoControl = motoObj.GetComponent<MotoControl>();
                //摄像机挂载
                ComponentFactory.cameraFollow.cameraObject = motoObj.transform;
                //属性赋值
                motoControl.currentSpeed = 2;
                motoControl.minSpeed = m6.GetMinSpeed();
                motoControl.limitSpeed = m6.GetLimitSpeed();
                motoControl.n2oSpeed = m6.GetN2oSpeed();
                motoControl.acceleration = m6.GetAcceleration();
                motoControl.deceleration = m6.GetDeceleration();
                // Motorcycle 6 fills skill3LastCD, so the skill slot is three below the motorcycle
                // number.
                Config.skill3LastCD = m6.GetSkillDuration();
                motoControl.index = 6;
                break;
            case 7:
                MotorModel m7 =
              DataManger.GetInstance().LoadMotoData(GameStatus.GetCurrentMoto().ToString());
                GameObject g7 = Resources.Load<GameObject>("Motor/ManLeadAndMoto7");
                motoObj = Instantiate(g7) as GameObject;
                motoControl = motoObj.GetComponent<MotoControl>();
                //摄像机挂载
                ComponentFactory.cameraFollow.cameraObject = motoObj.transform;
                //属性赋值
                motoControl.currentSpeed = 2;
                motoControl.minSpeed = m7.GetMinSpeed();
                motoControl.limitSpeed = m7.GetLimitSpeed();
                motoControl.n2oSpeed = m7.GetN2oSpeed();
                motoControl.acceleration = m7.GetAcceleration();
                motoControl.deceleration = m7.GetDeceleration();
                // Motorcycle 7 fills skill4LastCD, keeping the offset of three.
                Config.skill4LastCD = m7.GetSkillDuration();
                motoControl.index = 7;
                break;
            case 8:
                MotorModel m8 =
              DataManger.GetInstance().LoadMotoData(GameStatus.GetCurrentMoto().ToString());
                GameObject g8 = Resources.Load<GameObject>("Motor/ManLeadAndMoto8");
                motoObj = Instantiate(g8) as GameObject;
                motoControl = motoObj.GetComponent<MotoControl>();
                //摄像机挂载
                ComponentFactory.cameraFollow.cameraObject = motoObj.transform;
                //属性赋值
                motoControl.currentSpeed = 2;
                motoControl.minSpeed = m8.GetMinSpeed();
                motoControl.limitSpeed = m8.GetLimitSpeed();
                motoControl.n2oSpeed = m8.GetN2oSpeed();
                motoControl.acceleration = m8.GetAcceleration();
                motoControl.deceleration = m8.GetDeceleration();
                // Motorcycle 8 fills skill5LastCD. Cases 1 to 5 leave all three skill fields
                // untouched.
                Config.skill5LastCD = m8.GetSkillDuration();
                motoControl.index = 8;
                break;
        }
    }
}
