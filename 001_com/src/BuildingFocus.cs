using UnityEngine;

// 내 또는 다른 사람의 레기온 빌딩에 포커스
public class BuildingFocus
{
    /// <summary>
    /// Holds the target transform and the zoom scale to apply when the camera focuses on a
    /// building.
    /// </summary>
    public Transform transform;
    public float scale;
}
