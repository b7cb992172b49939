/*
 * Wraps a native AecbElecAbstractPanel pointer in a managed DisposableWrapper so callers can
 * compare panels and query what kind of panel they are. Each member gets the raw pointer from
 * GetImpObj and passes it to a Module1 function. The GC.KeepAlive after each call keeps the
 * wrapper reachable, so its deletion cannot run while native code still uses the pointer. == and
 * != handle null cases in managed code before touching native pointers, while < and > throw on
 * null. DeleteUnmanagedObject releases the native panel when the base wrapper disposes an owned
 * object.
 */
using System;
using System.ComponentModel;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.Building.Elec
{
    [global::Autodesk.AutoCAD.Runtime.Wrapper("AecbElecAbstractPanel")]
    public partial class AbstractPanel : DisposableWrapper
    {
        /// <summary>
        /// Reads UnmanagedObject as a typed native pointer. The KeepAlive here only keeps the
        /// wrapper alive until the pointer is read, so callers add their own KeepAlive after they
        /// finish using it.
        /// </summary>
        internal unsafe global::AecbElecAbstractPanel* GetImpObj()
        {
            void* ptr = (void*)this.UnmanagedObject;
            global::System.GC.KeepAlive(this);
            return (global::AecbElecAbstractPanel*)ptr;
        }

        /// <summary>
        /// Internal factory that wraps an existing native pointer. autoDelete is passed unchanged
        /// to the base wrapper, where it decides whether disposal ends in DeleteUnmanagedObject.
        /// </summary>
        internal static AbstractPanel Create(global::System.IntPtr unmanagedPointer, bool autoDelete)
        {
            return new AbstractPanel(unmanagedPointer, autoDelete);
        }

        protected internal AbstractPanel(global::System.IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {

        }

        /// <summary>
        /// Whether two AbstractPanel pointers equal.
        /// </summary>
        public static unsafe bool operator ==(AbstractPanel abstractPanelLeft, AbstractPanel abstractPanelRight)
        {
            // Together these three reference checks cover every null combination: one null gives
            // false and two nulls give true. As a result, AbstractPanelEquals only ever receives
            // two non-null wrappers. Example: null == panel returns false without calling Module1.
            if (ReferenceEquals(abstractPanelLeft, null) && !ReferenceEquals(abstractPanelRight, null))
                return false;
            if (!ReferenceEquals(abstractPanelLeft, null) && ReferenceEquals(abstractPanelRight, null))
                return false;
            if (ReferenceEquals(abstractPanelLeft, null) && ReferenceEquals(abstractPanelRight, null))
                return true;

            return global::Module1.AbstractPanelEquals(abstractPanelLeft.GetImpObj(), abstractPanelRight.GetImpObj());
        }

        /// <summary>
        /// Whether two AbstractPanel not pointer to each other.
        /// </summary>
        public static unsafe bool operator !=(AbstractPanel abstractPanelLeft, AbstractPanel abstractPanelRight)
        {
            // Mirrors == case by case: a single null gives true and two nulls give false. Only two
            // non-null wrappers reach AbstractPanelNotEquals.
            if (ReferenceEquals(abstractPanelLeft, null) && !ReferenceEquals(abstractPanelRight, null))
                return true;
            if (!ReferenceEquals(abstractPanelLeft, null) && ReferenceEquals(abstractPanelRight, null))
                return true;
            if (ReferenceEquals(abstractPanelLeft, null) && ReferenceEquals(abstractPanelRight, null))
                return false;

            return global::Module1.AbstractPanelNotEquals(abstractPanelLeft.GetImpObj(), abstractPanelRight.GetImpObj());
        }

        /// <summary>
        /// Whether AbstractPanel pointer less to other pointer.
        /// </summary>
        public static unsafe bool operator <(AbstractPanel abstractPanelLeft, AbstractPanel abstractPanelRight)
        {
            // Unlike == and !=, ordering has no null rule: if either side is null, an
            // ArgumentNullException is thrown instead of returning a result.
            if (!ReferenceEquals(abstractPanelLeft, null) && !ReferenceEquals(abstractPanelRight, null))
            {
                return global::Module1.AbstractPanelLessThan(abstractPanelLeft.GetImpObj(), abstractPanelRight.GetImpObj());
            }
            else
                throw new ArgumentNullException();
        }

        /// <summary>
        /// Whether AbstractPanel pointer greater than other pointer.
        /// </summary>
        public static bool operator >(AbstractPanel abstractPanelLeft, AbstractPanel abstractPanelRight)
        {
            // Defined by swapping the operands of <, so a > b is b < a and shares its null check.
            return abstractPanelRight < abstractPanelLeft;
        }

        /// <summary>
        /// Whehter is an external panel.
        /// </summary>
        [Category("Miscellaneous")]
        public unsafe bool IsExternalPanel
        {
            get
            {
                // Each flag property reads its value from the native object on every access and
                // keeps the wrapper alive until the call returns. Nothing is cached, so repeated
                // reads call into native code each time.
                var ret = global::Module1.IsExternalPanel(this.GetImpObj());
                global::System.GC.KeepAlive(this);
                return ret;
            }
        }

        /// <summary>
        /// Local unassign panel or not.
        /// </summary>
        [Category("Miscellaneous")]
        public unsafe bool IsLocalUnassignPanel
        {
            get
            {
                var ret = global::Module1.IsLocalUnassignPanel(this.GetImpObj());
                global::System.GC.KeepAlive(this);
                return ret;
            }
        }

        /// <summary>
        /// External Unassign Panel.
        /// </summary>
        [Category("Miscellaneous")]
        public unsafe bool IsExternalUnassignPanel
        {
            get
            {
                var ret = global::Module1.IsExternalUnassignPanel(this.GetImpObj());
                global::System.GC.KeepAlive(this);
                return ret;
            }
        }

        /// <summary>
        /// Whether the object is an unassign panel or not.
        /// </summary>
        [Category("Miscellaneous")]
        public unsafe bool IsUnassignPanel
        {
            get
            {
                var ret = global::Module1.IsUnassignPanel(this.GetImpObj());
                global::System.GC.KeepAlive(this);
                return ret;
            }
        }

        protected override unsafe void DeleteUnmanagedObject()
        {
            // A wrapper whose UnmanagedObject is zero is skipped. Otherwise the native panel is
            // deleted through DeleteAbstractPanel, using the constant argument shown.
            var cpp = this.GetImpObj();
            if (cpp != null)
            {
                global::Module1.DeleteAbstractPanel(cpp, 1u);
            }
            global::System.GC.KeepAlive(this);
        }
    }
}
