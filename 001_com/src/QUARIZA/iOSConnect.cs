/*
 * An empty component that MonoConnect.Initialize attaches to the shared object.
 */
using UnityEngine;

namespace QUARIZA
{
  public class iOSConnect : MonoBehaviour {

  }
}
