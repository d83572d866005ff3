/*
 * Delegate signature for reporting that a named connection became connected or disconnected.
 */
using Refractometer.Structs;

namespace Refractometer.GlobalClass
{
    public delegate void ConnectChangeEvent(string connectName, bool isConnected);
}
