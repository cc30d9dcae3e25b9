/*
 * Device variant whose channel is PC; everything else is inherited.
 */
using UnityEngine;


namespace Client.NativePlugin
{
    public class DeviceWindows : Device
    {

        public override string GetChannel()
        {
            return "PC";
        }

    }
}
