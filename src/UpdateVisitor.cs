/*
 * Walks a LibreHardwareMonitor computer and calls Update on every hardware node and sub-node,
 * recursively, so their sensor readings are current afterwards. It does nothing with sensors or
 * parameters.
 */
using LibreHardwareMonitor.Hardware;

namespace GamingControlCenter
{
    public class UpdateVisitor : IVisitor
    {
        public void VisitComputer(IComputer computer)
        {
            computer.Traverse(this);
        }
        public void VisitHardware(IHardware hardware)
        {
            hardware.Update();
            foreach (IHardware subHardware in hardware.SubHardware) subHardware.Accept(this);
        }
        public void VisitSensor(ISensor sensor) { }
        public void VisitParameter(IParameter parameter) { }
    }
}
