/*
 * Deactivates its game object when play mode starts, so it stays active only while editing.
 */
using UnityEngine;
using com.evlalix.effect;
using asset.ex;
using valvanor.log;

[ExecuteInEditMode]
public class BattleDirectorTool : MonoBehaviour 
{
    void Start() {
        if (Application.isPlaying) {
            gameObject.SetActiveEx(false);
        }
    }
}
