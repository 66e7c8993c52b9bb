/*
 * Store backend for APP_STORE that inherits every base behavior unchanged.
 */
namespace QUARIZA
{
    using UnityEngine;

    internal class MarketApple : Market
    {
    }
}
