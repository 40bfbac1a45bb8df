/*
 * Battery charge level and whether mains power is connected.
 */
namespace DalviDor.Standalone
{
    public class PowerStatus
    {
        public int BatteryPercentage;
        public bool OnAcPower;
    }
}
