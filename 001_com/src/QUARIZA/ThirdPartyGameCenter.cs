/*
 * Adds nothing, so every call gets the base class's defaults.
 */
using UnityEngine;

namespace QUARIZA {
    internal class ThirdPartyGameCenter : ThirdParty {
    }

}
