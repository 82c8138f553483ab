/*
 * Fires a missile from the motorcycle's position. It first moves at bike speed plus 4. Once it is
 * more than 5 units from its first z, it emits particles, turns its collider solid and moves at
 * bike speed plus 15. It is destroyed 8 seconds after Start.
 */
using UnityEngine;


public class Daodan : MonoBehaviour {
    float oriZ;
    bool  isGo;
    float gameTime;
    float daodanspeed = 15F;
    float destoryTime = 8F;

    void Start()
    {
        gameTime = Time.time;
        // oriZ is read before the move to the bike, so that jump counts toward the 5 units: going
        // from z 0 to a bike at z 100, the missile launches at once.
        oriZ = transform.position.z;
        Vector3 point = ComponentFactory.motoManager.motoControl.GetCurPosition();
        transform.position = new Vector3(point.x, transform.position.y,point.z+2);
    }

    // Update is called once per frame
    void Update()
    {
        if ((Time.time - gameTime) > destoryTime)
        {
            Destroy(gameObject);
        }
    }

    void FixedUpdate()
    {
        if (!isGo)
        {
            if (Mathf.Abs(oriZ - transform.position.z) > 5.0)
            {
                transform.GetComponentInChildren<ParticleEmitter>().emit = true;
                transform.GetComponent<BoxCollider>().isTrigger = false;
                isGo = true;
            }
            transform.rigidbody.velocity = new Vector3(0, 0, ComponentFactory.motoManager.motoControl.currentSpeed + 4);      
        }
        if (isGo)
        {
            this.transform.rigidbody.velocity = new Vector3(0, 0, ComponentFactory.motoManager.motoControl.currentSpeed + daodanspeed);
        }
    }
}
