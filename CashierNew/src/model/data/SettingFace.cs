/*
 * Holds one string, PortName, behind a property that only stores and returns it; it is null until
 * assigned.
 */
using CommonLib;

namespace CashierNew.application.model.data
{
    class SettingFace
    {
        private string portName;
        public string PortName
        {
            get
            {
                return portName;
            }

            set
            {
                portName = value;
            }
        }
    }
}
