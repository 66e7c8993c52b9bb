/*
 * Declares an empty MonoBehaviour component with no members.
 */
using UnityEngine;
using valvanor.unicore;

public class SwayPackageCellPrefLoader : MonoBehaviour
{
}
