/*
 * Wraps a native circuit data value. Through Module1 calls on the pointer from GetImpObj, callers
 * can clear its raw data, add other values, remove a connected panel's data and run load and
 * demand-load calculations. AddDataValue maps the added value onto three given phases, either with
 * an explicit includePanelConnection flag or with that flag fixed to true. TranslateLoadCategoryId
 * works through a CircuitDataIdMapping and an optional ObjectIdCollection for missing load
 * categories. Equality follows the same null rules as the other wrappers, and Clone wraps a native
 * copy that the clone owns.
 */
using System;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.Building.Elec
{
    [global::Autodesk.AutoCAD.Runtime.Wrapper("AecbCircuitDataValue")]
    public partial class CircuitDataValue : DisposableWrapper, ICloneable
    {
        internal unsafe global::AecbCircuitDataValue* GetImpObj()
        {
            var ptr = (void*)this.UnmanagedObject;
            global::System.GC.KeepAlive(this);
            return (global::AecbCircuitDataValue*)ptr;
        }

        internal static CircuitDataValue Create(global::System.IntPtr unmanagedPointer, bool autoDelete)
        {
            return new CircuitDataValue(unmanagedPointer, autoDelete);
        }

        protected internal CircuitDataValue(global::System.IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {

        }

        public static unsafe bool operator ==(CircuitDataValue oneDataValue, 
            CircuitDataValue otherDataValue)
        {
            // One null gives false and two nulls give true. Only two non-null values reach
            // CircuitDataValueEquals.
            if (ReferenceEquals(oneDataValue, null) || ReferenceEquals(otherDataValue, null))
                return ReferenceEquals(oneDataValue, otherDataValue);
            else
            {
                return global::Module1.CircuitDataValueEquals(oneDataValue.GetImpObj(), otherDataValue.GetImpObj());
            }
        }

        public static bool operator !=(CircuitDataValue oneDataValue,
            CircuitDataValue otherDataValue)
        {
            return !(oneDataValue == otherDataValue);
        }

        public unsafe object Clone()
        {
            // The pointer from Module1.Copy is wrapped with autoDelete true, so the clone owns
            // that pointer and disposing the clone deletes it.
            var ret = new CircuitDataValue((global::System.IntPtr)global::Module1.Copy(this.GetImpObj()), true);
            global::System.GC.KeepAlive(this);
            return ret;
        }

        public unsafe void ClearAllRawData()
        {
            global::Module1.ClearAllRawData(this.GetImpObj());
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Each Phase argument is cast to the native ElecPhase enum by numeric value, so the
        /// managed and native enums must keep matching member values. dataValue must be non-null
        /// because its GetImpObj is called.
        /// </summary>
        public unsafe void AddDataValue(CircuitDataValue dataValue, 
            global::Autodesk.Aec.Building.Elec.Phase mappedPhase1, 
            global::Autodesk.Aec.Building.Elec.Phase mappedPhase2, 
            global::Autodesk.Aec.Building.Elec.Phase mappedPhase3,
            bool includePanelConnection)
        {
            global::Module1.AddDataValue(this.GetImpObj(), dataValue.GetImpObj(), (global::AecbElecPanelSlotTable.ElecPhase)mappedPhase1, (global::AecbElecPanelSlotTable.ElecPhase)mappedPhase2, (global::AecbElecPanelSlotTable.ElecPhase)mappedPhase3, includePanelConnection);
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Same as the five-argument overload, with includePanelConnection fixed to true.
        /// </summary>
        public unsafe void AddDataValue(CircuitDataValue dataValue, 
            global::Autodesk.Aec.Building.Elec.Phase mappedPhase1, 
            global::Autodesk.Aec.Building.Elec.Phase mappedPhase2, 
            global::Autodesk.Aec.Building.Elec.Phase mappedPhase3)
        {
            global::Module1.AddDataValue(this.GetImpObj(), dataValue.GetImpObj(), (global::AecbElecPanelSlotTable.ElecPhase)mappedPhase1, (global::AecbElecPanelSlotTable.ElecPhase)mappedPhase2, (global::AecbElecPanelSlotTable.ElecPhase)mappedPhase3, true);
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Remove the data for a connected panel from the calculation set.
        /// </summary>
        /// <param name="abstractPanel">The abstract panel.</param>
        public unsafe void RemoveAbstractPanel(AbstractPanel abstractPanel)
        {
            // abstractPanel must be non-null, since its GetImpObj is called before the native
            // call.
            global::Module1.RemoveAbstractPanel(this.GetImpObj(), abstractPanel.GetImpObj());
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Calculate demand load.
        /// </summary>
        public unsafe void CalculateDemandLoad()
        {
            global::Module1.CalculateDemandLoad(this.GetImpObj());
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Calculate load.
        /// </summary>
        public unsafe void CalculateLoad()
        {
            global::Module1.CalculateLoad(this.GetImpObj());
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Translate load category id.
        /// </summary>
        /// <param name="idMapping">The id mapping object.</param>
        /// <param name="missingLoadCategory">The missing load category.</param>
        public unsafe void TranslateLoadCategoryId(CircuitDataIdMapping idMapping, ObjectIdCollection missingLoadCategory)
        {
            global::NativeObjectIdCollection* missingIds;
            // A null collection becomes a null native pointer instead of an exception. Otherwise
            // the collection's own unmanaged pointer is passed, so native code works on the
            // caller's instance, not a copy.
            if (missingLoadCategory != null)
            {
                missingIds = (global::NativeObjectIdCollection*)((DisposableWrapper)missingLoadCategory).UnmanagedObject.ToPointer();
            }
            else
            {
                missingIds = null;
            }
            // idMapping must be non-null, as its GetImpObj is called unconditionally.
            global::Module1.TranslateLoadCategoryId(this.GetImpObj(), idMapping.GetImpObj(), missingIds);
            global::System.GC.KeepAlive(this);
        }
    }
}
