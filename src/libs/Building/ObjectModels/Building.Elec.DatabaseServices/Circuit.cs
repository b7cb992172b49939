using System;
using System.ComponentModel;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.Building.Elec
{
    /// <summary>
    /// Circuit class implmentation.
    /// </summary>
    [global::Autodesk.AutoCAD.Runtime.Wrapper("AecbCircuit")]
    public partial class Circuit : DisposableWrapper, ICloneable
    {
        /// <summary>
        /// Reads the native pointer. KeepAlive holds the wrapper until the read is done, so the
        /// circuit cannot be finalized in between.
        /// </summary>
        internal unsafe global::AecbCircuit* GetImpObj()
        {
            void* ptr = (void*)this.UnmanagedObject;
            global::System.GC.KeepAlive(this);
            return (global::AecbCircuit*)ptr;
        }

        /// <summary>
        /// Factory for native results. With autoDelete false the wrapper only borrows the circuit
        /// and never deletes it.
        /// </summary>
        internal static Circuit Create(global::System.IntPtr unmanagedPointer, bool autoDelete)
        {
            return new Circuit(unmanagedPointer, autoDelete);
        }

        protected internal Circuit(global::System.IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {

        }

        /// <summary>
        /// Number of devices used in circuit.
        /// </summary>
        [Category("Miscellaneous")]
        unsafe public int DevicesInCircuitCount
        {
            // KeepAlive after the native call keeps the circuit alive until the call returns. The
            // other load getters follow the same pattern.
            get
            {
                var ret = global::Module1.GetDevicesInCircuitCount(this.GetImpObj());
                global::System.GC.KeepAlive(this);
                return ret;
            }
        }

        /// <summary>
        /// Total of lighting loads used in circuit.
        /// </summary>
        [Category("Miscellaneous")]
        unsafe public double LightingLoadInCircuit
        {
            get
            {
                var ret = global::Module1.GetLightingLoadInCircuit(this.GetImpObj());
                global::System.GC.KeepAlive(this);
                return ret;
            }
        }

        /// <summary>
        /// Total of receptacle loads used in circuit.
        /// </summary>
        [Category("Miscellaneous")]
        unsafe public double ReceptacleLoadInCircuit
        {
            get
            {
                var ret = global::Module1.GetReceptacleLoadInCircuit(this.GetImpObj());
                global::System.GC.KeepAlive(this);
                return ret;
            }
        }

        /// <summary>
        /// Total of other loads used in circuit.
        /// </summary>
        [Category("Miscellaneous")]
        unsafe public double OtherLoadInCircuit
        {
            get
            {
                var ret = global::Module1.GetOtherLoadInCircuit(this.GetImpObj());
                global::System.GC.KeepAlive(this);
                return ret;
            }
        }

        /// <summary>
        /// Total of non-estimated loads used in circuit.
        /// </summary>
        [Category("Miscellaneous")]
        unsafe public double TotalLoadInCircuit
        {
            // This non-estimated total and EstimatedLoadInCircuit are read separately. Neither
            // getter includes the other.
            get
            {
                var ret = global::Module1.GetTotalLoadInCircuit(this.GetImpObj());
                global::System.GC.KeepAlive(this);
                return ret;
            }
        }

        /// <summary>
        /// Total of estimated loads used in circuit.
        /// </summary>
        [Category("Miscellaneous")]
        unsafe public double EstimatedLoadInCircuit
        {
            get
            {
                var ret = global::Module1.GetEstimatedLoadInCircuit(this.GetImpObj());
                global::System.GC.KeepAlive(this);
                return ret;
            }
        }

        /// <summary>
        /// Voltage value that marks an undefined voltage.
        /// </summary>
        [Category("Miscellaneous")]
        unsafe public double VoltageUndefined
        {
            // The native getter takes no circuit pointer. Every instance returns the same marker
            // value, and the marker does not depend on this circuit.
            get
            {
                var ret = global::Module1.GetVoltageUndefined();
                global::System.GC.KeepAlive(this);
                return ret;
            }
        }

        /// <summary>
        /// Voltage value that marks a voltage taken from the circuit.
        /// </summary>
        [Category("Miscellaneous")]
        unsafe public double VoltageByCircuit
        {
            // Also a shared marker. CircuitServices.VoltageIsByCircuit tests a voltage against the
            // by-circuit case.
            get
            {
                var ret = global::Module1.GetVoltageByCircuit();
                global::System.GC.KeepAlive(this);
                return ret;
            }
        }

        /// <summary>
        /// Number of poles value that marks an undefined number of poles.
        /// </summary>
        [Category("Miscellaneous")]
        unsafe public int NoOfPolesUndefined
        {
            // Pole-count markers behave like the voltage markers. They are the same for all
            // circuits and are tested with CircuitServices.NoOfPolesIsUndefined and
            // NoOfPolesIsByCircuit.
            get
            {
                var ret = global::Module1.GetNoOfPolesUndefined();
                global::System.GC.KeepAlive(this);
                return ret;
            }
        }

        /// <summary>
        /// Number of poles value that marks a number of poles taken from the circuit.
        /// </summary>
        [Category("Miscellaneous")]
        unsafe public int NoOfPolesByCircuit
        {
            get
            {
                var ret = global::Module1.GetNoOfPolesByCircuit();
                global::System.GC.KeepAlive(this);
                return ret;
            }
        }

        /// <summary>
        /// Wraps the pointer returned by Module1.Copy with autoDelete true. The clone owns that
        /// native object and must be disposed on its own; disposing it leaves the source untouched.
        /// </summary>
        public unsafe object Clone()
        {
            var ret = new Circuit((global::System.IntPtr)global::Module1.Copy(this.GetImpObj()), true);
            global::System.GC.KeepAlive(this);
            return ret;
        }
    }
}
