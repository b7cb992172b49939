/*
 * Wraps a native circuit data record and provides copying, cloning and comparison, each done by a
 * Module1 call on the pointer from GetImpObj. Records compare either fully through ==, or with
 * their index ignored through CompareWithoutIndex. The CircuitDataValue setter and CopyFrom both
 * pass a CircuitDataValue's native pointer into this record. Clone wraps the pointer returned by
 * Module1.Copy with autoDelete set, so the clone owns that pointer.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.Building.Elec
{
    [global::Autodesk.AutoCAD.Runtime.Wrapper("AecbCircuitDataRecord")]
    public partial class CircuitDataRecord : DisposableWrapper, ICloneable
    {
        internal unsafe global::AecbCircuitDataRecord* GetImpObj()
        {
            void* ptr = (void*)this.UnmanagedObject;
            global::System.GC.KeepAlive(this);
            return (global::AecbCircuitDataRecord*)ptr;
        }

        internal static CircuitDataRecord Create(global::System.IntPtr unmanagedPointer, bool autoDelete)
        {
            return new CircuitDataRecord(unmanagedPointer, autoDelete);
        }

        protected internal CircuitDataRecord(global::System.IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
            
        }

        /// <summary>
        /// record must not be null: calling GetImpObj on it throws NullReferenceException before
        /// any native call is made.
        /// </summary>
        public unsafe bool CompareWithoutIndex(CircuitDataRecord record)
        {
            var ret = global::Module1.CompareWithoutIndex(this.GetImpObj(), record.GetImpObj());
            global::System.GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Sets the circuit_data_value of the circuit_data_record.
        /// </summary>
        [Category("Miscellaneous")]
        public unsafe CircuitDataValue CircuitDataValue
        {
            // Write-only: the property has no getter, so a value can be set through it but not
            // read back.
            set
            {
                var record = this.GetImpObj();
                global::Module1.CopyCircuitDataValue((global::AecbCircuitDataValue*)record, value.GetImpObj());
                global::System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Copy from the value passed into the record.
        /// </summary>
        ///<param name="circuitDataValue">The value of circuit data value to copy from.</param>
        public unsafe void CopyFrom(CircuitDataValue circuitDataValue)
        {
            global::Module1.CopyCircuitDataRecordFrom(this.GetImpObj(), circuitDataValue.GetImpObj());
            global::System.GC.KeepAlive(this);
        }

        public static unsafe bool operator ==(CircuitDataRecord oneRecord, CircuitDataRecord otherRecord)
        {
            // If either side is null, the result is true only when both are null. Two non-null
            // records go to the native equality check.
            if (ReferenceEquals(oneRecord, null) || ReferenceEquals(otherRecord, null))
                return ReferenceEquals(oneRecord, otherRecord);
            else
            {
                return global::Module1.CircuitDataRecordEquals(oneRecord.GetImpObj(), otherRecord.GetImpObj());
            }
        }

        public static bool operator !=(CircuitDataRecord oneRecord, CircuitDataRecord otherRecord)
        {
            // Defined as the negation of ==, so null handling stays consistent between the two
            // operators.
            return !(oneRecord == otherRecord);
        }

        public unsafe object Clone()
        {
            var ret = new CircuitDataRecord((global::System.IntPtr)global::Module1.Copy(this.GetImpObj()), true);
            global::System.GC.KeepAlive(this);
            return ret;
        }
    }
}
