using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Aec.Building.DatabaseServices;

namespace Autodesk.Aec.Building.Elec
{
    /// <summary>
    /// The CircuitServices containing class.
    /// </summary>
    [global::Autodesk.AutoCAD.Runtime.Wrapper("AecbCircuit")]
    public class CircuitServices
    {
        /// <summary>
        /// Determines whether the device is a junction box.
        /// </summary>
        public static unsafe bool IsJunctionBox(Autodesk.Aec.Building.Elec.DatabaseServices.Device device)
        {
            // device must not be null, because its native pointer is taken without a check.
            return global::Module1.IsJunctionBox(device.GetImpObj());
        }

        /// <summary>
        /// Check the connection by system type.
        /// </summary>
        /// <param name="typeFirst">First system type.</param>
        /// <param name="typeSecond">Second system type.</param>
        public static bool ConnectionCheckBySystemType(SystemType typeFirst, SystemType typeSecond)
        {
            // Passed straight to native code. Neither system type is validated here.
            return global::Module1.ConnectionCheckBySystemType(typeFirst, typeSecond);
        }

        /// <summary>
        /// If voltage value is undefined.
        /// </summary>
        public static bool VoltageIsUndefined(double voltage)
        {
            // These four tests take a plain value and no circuit. They can classify a voltage or
            // pole count that is not attached to any circuit.
            return global::Module1.VoltageIsUndefined(voltage);
        }

        /// <summary>
        /// If voltage value is by circuit.
        /// </summary>
        public static bool VoltageIsByCircuit(double voltage)
        {
            return global::Module1.VoltageIsByCircuit(voltage);
        }

        /// <summary>
        /// If number of poles value is undefined.
        /// </summary>
        public static bool NoOfPolesIsUndefined(int noOfPoles)
        {
            return global::Module1.NoOfPolesIsUndefined(noOfPoles);
        }

        /// <summary>
        /// If number of pole value is by circuit.
        /// </summary>
        public static bool NoOfPolesIsByCircuit(int noOfPoles)
        {
            return global::Module1.NoOfPolesIsByCircuit(noOfPoles);
        }

        /// <summary>
        /// Check voltage in range of voltage definition.
        /// </summary>
        /// <param name="noOfPoles">Number of poles.</param>
        /// <param name="voltage">Voltage.</param>
        /// <param name="voltageDefinitionValue">Voltage definition value.</param>
        /// <returns>True if within range.</returns>
        public static bool IsInRangeOfVoltageDefinitions(int noOfPoles, double voltage, double voltageDefinitionValue)
        {
            // All three arguments reach native code unchanged. No range is checked in managed
            // code.
            return global::Module1.IsInRangeOfVoltageDefinitions(noOfPoles, voltage, voltageDefinitionValue);
        }
    }
}
