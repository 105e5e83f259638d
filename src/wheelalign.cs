/*
 * Moves a wheel mesh to follow a WheelCollider each frame. A downward raycast puts it on the
 * ground or at full suspension drop, then it spins by rpm and turns by steer angle.
 */
using UnityEngine;

public class wheelalign : MonoBehaviour
{
    private float rotationvalue;
    public WheelCollider corresponding;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Updating Wheel Position
        RaycastHit hit;
        Vector3 wheelPos = corresponding.transform.TransformPoint(corresponding.center);
        if (Physics.Raycast(wheelPos, -corresponding.transform.up, out hit, corresponding.suspensionDistance + corresponding.radius))
        {
            transform.position = hit.point + (corresponding.transform.up * corresponding.radius);
        }
        else
            transform.position = wheelPos - (corresponding.transform.up * corresponding.suspensionDistance);
        // rpm times 360 degrees over 60 seconds gives degrees per second, hence 6; at 100 rpm that
        // is 600 degrees a second.
        rotationvalue += corresponding.rpm * 6 * Time.deltaTime;

        //updating wheel rotation
        transform.rotation = corresponding.transform.rotation * Quaternion.Euler(rotationvalue, corresponding.steerAngle, 0);
    }

    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject)
        {
            col.transform.parent = transform;
        }
    }
}
