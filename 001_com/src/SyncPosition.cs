/*
 * Keeps this object's world position following a target each LateUpdate, adding the offset
 * captured when the target was set. Axes can be synced one by one, and isReverse negates the whole
 * result, for example target (2,0,0) plus delta (1,0,0) gives (-3,0,0). It also runs in edit mode.
 */
using UnityEngine;

[ExecuteInEditMode]
public class SyncPosition : MonoBehaviour
{
    public bool useDelta = true;
    public Transform syncTarget;
    public bool syncX = true;
    public bool syncY = true;
    public bool syncZ = true;
    public bool isReverse;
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
        // With useDelta off, delta keeps its previous value, which is zero if it was never
        // captured.
        if (syncTarget != null && useDelta)
        {
            delta = trans.position - syncTarget.position;
        }
    }
    void LateUpdate()
    {
        if (syncTarget != null)
        {
            int r = isReverse ? -1 : 1;
            if (syncX && syncY && syncZ)
            {
                trans.position = (syncTarget.position + delta) * r;
            }
            else
            {
                float x = syncX ? (syncTarget.position.x + delta.x) * r : trans.position.x;
                float y = syncY ? (syncTarget.position.y + delta.y) * r : trans.position.y;
                float z = syncZ ? (syncTarget.position.z + delta.z) * r : trans.position.z;
                trans.position = new Vector3(x, y, z);
            }
        }
    }
}
