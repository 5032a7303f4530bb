/*
 * Keeps a wheel mesh in step with a WheelCollider each frame: a downward raycast from the
 * collider's centre sets its height, then it spins by rpm and turns by steer angle.
 */
using UnityEngine.UI;
using UnityEngine;

public class wheelalign : MonoBehaviour
{
    private float rotationvalue;
    public WheelCollider corresponding;

    private void Start() {
    }

    private void Update() {
        RaycastHit hit;
        var downpos = corresponding.transform.TransformPoint(corresponding.center);
        // With no ground in reach, the wheel sits at full suspension drop.
        if(Physics.Raycast(downpos, -corresponding.transform.up, out hit, corresponding.suspensionDistance + corresponding.radius))
            transform.position = hit.point + corresponding.transform.up * corresponding.radius;
        else
            transform.position = downpos - corresponding.transform.up * corresponding.suspensionDistance;
        // One rpm is 6 degrees per second, so 100 rpm adds 600 degrees each second.
        rotationvalue += corresponding.rpm * 6 * Time.deltaTime;
        transform.rotation = corresponding.transform.rotation * Quaternion.Euler(rotationvalue, corresponding.steerAngle, 0);
    }

    void OnCollisionEnter(Collision col) {
        if(col.gameObject) {
            col.transform.parent = transform;
        }
    }
}
