/*
 * Stand-in for the LibreHardwareMonitorLib package, which the package registry here does not
 * serve. Only the members that the program uses. The computer holds one CPU with one temperature
 * sensor, which reads the temperature as Linux gives it: the millidegrees Celsius in the file
 * "temp" of the thermal zone folder that THERMAL_ZONE names, else of
 * /sys/class/thermal/thermal_zone0. Where that file is missing, the sensor has no value.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace LibreHardwareMonitor.Hardware
{
    public interface IVisitor
    {
        void VisitComputer(IComputer computer);
        void VisitHardware(IHardware hardware);
        void VisitSensor(ISensor sensor);
        void VisitParameter(IParameter parameter);
    }

    public interface IComputer
    {
        void Traverse(IVisitor visitor);
    }

    public enum HardwareType
    {
        Cpu
    }

    public interface IHardware
    {
        HardwareType HardwareType { get; }
        IEnumerable<ISensor> Sensors { get; }
        IEnumerable<IHardware> SubHardware { get; }
        void Update();
        void Accept(IVisitor visitor);
    }

    public enum SensorType
    {
        Temperature
    }

    public interface ISensor
    {
        SensorType SensorType { get; }
        float? Value { get; }
    }

    public interface IParameter
    {
    }

    public class Computer : IComputer
    {
        public bool IsCpuEnabled { get; set; }

        public IList<IHardware> Hardware { get; } = new List<IHardware>();

        public void Open()
        {
            if (IsCpuEnabled)
            {
                Hardware.Add(new CpuHardware());
            }
        }

        public void Accept(IVisitor visitor)
        {
            visitor.VisitComputer(this);
        }

        public void Traverse(IVisitor visitor)
        {
            foreach (IHardware hardware in Hardware)
            {
                hardware.Accept(visitor);
            }
        }
    }

    internal class CpuHardware : IHardware
    {
        private readonly TemperatureSensor temperature = new TemperatureSensor();

        public HardwareType HardwareType => HardwareType.Cpu;

        public IEnumerable<ISensor> Sensors => new ISensor[] { temperature };

        public IEnumerable<IHardware> SubHardware => new IHardware[0];

        public void Update()
        {
            string zone = Environment.GetEnvironmentVariable("THERMAL_ZONE") ?? "/sys/class/thermal/thermal_zone0";
            string file = Path.Combine(zone, "temp");
            if (File.Exists(file))
            {
                temperature.Value = int.Parse(File.ReadAllText(file).Trim(), CultureInfo.InvariantCulture) / 1000f;
            }
        }

        public void Accept(IVisitor visitor)
        {
            visitor.VisitHardware(this);
        }
    }

    internal class TemperatureSensor : ISensor
    {
        public SensorType SensorType => SensorType.Temperature;

        public float? Value { get; set; }
    }
}
