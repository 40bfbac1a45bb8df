/*
 * Independent printer flags with no logic tying them together, so several can be true at once.
 */
namespace DalviDor.Standalone
{
    public class PrinterState
    {
        public bool Cancelled;
        public bool Complete;
        public bool Failed;
        public bool LowBattery;
        public bool Ok;
        public bool OverheatedBattery;
        public bool PaperOut;
        public bool PrinterOnline;
    }
}
