/*
 * Stand-in for the LibreHardwareMonitorLib package, which the package registry here does not
 * serve. Only the members that the program uses.
 */
using System.Collections.Generic;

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

    public interface IHardware
    {
        IEnumerable<IHardware> SubHardware { get; }
        void Update();
        void Accept(IVisitor visitor);
    }

    public interface ISensor
    {
    }

    public interface IParameter
    {
    }
}
