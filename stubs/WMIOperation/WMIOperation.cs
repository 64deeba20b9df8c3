/*
 * Stand-in for the laptop's BIOS WMI method library, which no package registry serves. The device
 * behind it (the BIOS and the embedded controller) is not here, so this is a plain in-memory
 * device: it keeps what is set, answers reads from that, starts from the first member of each
 * setting with the fans at rest, and raises no events. Only the members the program calls.
 */
using System;
using System.Collections.Generic;

namespace BLD.WMIOperation
{
    public enum WMIMethodName
    {
        SystemPerMode,
        GPUMode,
        FnLock,
        TPLock,
        CPUGPUFanSpeed,
        Ambientlight,
        RGBKeyboardMode,
        RGBKeyboardBrightness,
        RGBKeyboardColor
    }

    public enum WMISystemPerMode
    {
        QuietMode,
        PerformanceMode,
        FastestMode,
        CustomMode
    }

    public enum WMIGPUMode
    {
        HybridMode,
        DiscreteMode
    }

    public enum WMIResultState
    {
        OFF,
        ON
    }

    public enum WMIRGBKeyboardMode
    {
        Mode_RGBAutoCyclic,
        Mode_RGBFixedMode
    }

    public enum WMIRGBKeyboardBrightnessLevel
    {
    }

    public static class WMIMethodServices
    {
        private static readonly Dictionary<WMIMethodName, object> values = new Dictionary<WMIMethodName, object>
        {
            { WMIMethodName.CPUGPUFanSpeed, Tuple.Create(0, 0) }
        };

        /// <summary>
        /// The value last set under the name; an enum setting not yet set reads as its first member.
        /// </summary>
        public static T GetValue<T>(WMIMethodName name)
        {
            return values.TryGetValue(name, out object value) ? (T)value : default(T);
        }

        public static bool SetValue(WMIMethodName name, object value)
        {
            values[name] = value;
            return true;
        }
    }
}

namespace ACPI
{
    public enum WMIEventType
    {
    }

    public enum WMIEventName
    {
    }

    public class WMIEventService
    {
        public bool InitAndStart(Action<WMIEventType, WMIEventName, object> handler)
        {
            return true;
        }
    }
}
