/*
 * Makes this object's local scale follow a target's local scale each LateUpdate, plus the
 * difference captured in SetSyncTarget; unsynced axes keep their current value. For example, own
 * scale 2 and target scale 1 give delta 1, so when the target grows to 3 this object becomes 4.
 */
using UnityEngine;

public class SyncScale : MonoBehaviour
{
    public bool useDelta = true;
    public Transform syncTarget;
    public bool syncX = true;
    public bool syncY = true;
    public bool syncZ = true;
    private Transform trans;
    Vector3 delta;
    void OnEnable()
    {
        SetSyncTarget(syncTarget);
    }
    public void SetSyncTarget(Transform target)
    {
        trans = transform;
        this.syncTarget = target;
        if (syncTarget != null && useDelta)
        {
            delta = trans.localScale - syncTarget.localScale;
        }
    }
    void LateUpdate()
    {
        if (syncTarget != null)
        {
            if (syncX && syncY && syncZ)
            {
                trans.localScale = syncTarget.localScale + delta;
            }
            else
            {
                float x = syncX ? syncTarget.localScale.x + delta.x: trans.localScale.x;
                float y = syncY ? syncTarget.localScale.y + delta.y : trans.localScale.y;
                float z = syncZ ? syncTarget.localScale.z + delta.z : trans.localScale.z;
                trans.localScale = new Vector3(x, y, z);
            }

        }
    }
}
