/*
 * Wraps a native AecbDbWire and gives list-style access to its annotation ticks. Wire forwards its
 * properties and ConvertFrom to Module1 functions on the native pointer. AnnotationTicks hands out
 * one cached WireAnnotationTickCollection that keeps only a reference to the wire. That collection
 * stores no ticks itself: every count, read, add, removal and clear goes to the native wire.
 * Appending, indexed reading, removal by index, clearing, copying and enumeration are supported.
 * Search, insert, remove by value and indexed writes throw InvalidOperationException.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Autodesk.Aec.Building.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.Building.Elec.DatabaseServices;

/// <summary>
/// Plain holder pairing a collection of object ids with a collection of integer node ids; it has no
/// behavior of its own.
/// </summary>
public class ConnectedObjects
{
    public ObjectIdCollection ObjectIds;

    public IntegerCollection NodeIds;
}

[Wrapper("AecbDbWire")]
public class Wire : MultiSegment
{
    /// <summary>
    /// Cache for the collection returned by AnnotationTicks; null until that property is first
    /// read.
    /// </summary>
    internal WireAnnotationTickCollection m_pAnnotationTicks;

    internal unsafe AecbDbWire* GetImpObj()
    {
        var result = (AecbDbWire*)UnmanagedObject.ToPointer();
        GC.KeepAlive(this);
        return result;
    }

    protected internal Wire(IntPtr unmanagedPointer, bool autoDelete)
        : base(unmanagedPointer, autoDelete)
    {
    }

    public unsafe void ConvertFrom(MultiSegment multiSegment)
    {
        var pImpObj = GetImpObj();
        // A null argument becomes a null native pointer; otherwise the segment wrapper's unmanaged
        // pointer is read through DisposableWrapper.
        var basePart = (multiSegment == null) ? null : ((AecbDbMultiSegment*)((DisposableWrapper)multiSegment).UnmanagedObject.ToPointer());
        var error = Module1.ConvertWireFrom(pImpObj, basePart);
        Interop.Check(error);
        GC.KeepAlive(this);
    }

    [Category("Grips")]
    public unsafe bool DisplayTickMarks
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            var result = Module1.GetWireDisplayTickMarks(GetImpObj());
            GC.KeepAlive(this);
            return result;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            var error = Module1.SetWireDisplayTickMarks(GetImpObj(), value);
            Interop.Check(error);
            GC.KeepAlive(this);
        }
    }

    [Category("General")]
    public unsafe bool HomeRun
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            var result = Module1.GetWireHomeRun(GetImpObj());
            GC.KeepAlive(this);
            return result;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            var error = Module1.SetWireHomeRun(GetImpObj(), value);
            Interop.Check(error);
            GC.KeepAlive(this);
        }
    }

    [Category("Grips")]
    public WireAnnotationTickCollection AnnotationTicks
    {
        get
        {
            // Created on first access and reused afterwards, so repeated reads return the same
            // object.
            if (m_pAnnotationTicks == null)
            {
                m_pAnnotationTicks = new WireAnnotationTickCollection(this);
            }

            return m_pAnnotationTicks;
        }
    }

}

public sealed class WireAnnotationTickCollection : IList
{
    private Wire m_pWire;

    /// <summary>
    /// Keeps only the owning wire; each member resolves the wire's native pointer anew.
    /// </summary>
    internal WireAnnotationTickCollection(Wire wire)
    {
        m_pWire = wire;
    }

    void ICollection.CopyTo(Array array, int index)
    {
        if (null == array)
        {
            throw new ArgumentNullException("array");
        }
        if (index < 0)
        {
            throw new ArgumentOutOfRangeException("start");
        }
        // Accepts only one-dimensional arrays in which positions index to index + Count fit; for
        // length 5 and index 2, at most 3 ticks fit. Because index must also be below the length,
        // copying into an empty array throws even when there are no ticks.
        if (array.Rank == 1 && index < array.Length && Count + index <= array.Length)
        {
            int num = 0;
            if (0 < Count)
            {
                // Count is queried from the native wire on each pass. Each element is a new
                // wrapper built by the indexer and stored through IList, so a WireAnnotationTick
                // array accepts it.
                do
                {
                    ((IList)array)[num + index] = this[num];
                    num++;
                }
                while (num < Count);
            }
            GC.KeepAlive(this);
            return;
        }
        throw new ArgumentException("Error in array bounds");
    }

    public void CopyTo(WireAnnotationTick[] array, int start)
    {
        ((ICollection)this).CopyTo(array, start);
    }

    object ICollection.SyncRoot
    {
        get
        {
            return null;
        }
    }

    bool ICollection.IsSynchronized
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            return false;
        }
    }

    bool IList.IsFixedSize
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            return false;
        }
    }

    bool IList.IsReadOnly
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            return false;
        }
    }

    int IList.Add(object value)
    {
        // The cast throws InvalidCastException for a value that is not a WireAnnotationTick.
        return Add((WireAnnotationTick)value);
    }

    public unsafe int Add(WireAnnotationTick item)
    {
        var pImpObj = m_pWire.GetImpObj();
        var pTick = item.GetImpObj();
        var error = Module1.AddWireTick(pImpObj, pTick);
        Interop.Check(error);
        // Turns off auto-delete on the item's wrapper, since the native wire now holds the tick.
        Interop.SetAutoDelete(item, autoDelete: false);
        GC.KeepAlive(this);
        // Reports the last index: with 2 ticks before the call, Count is now 3 and 2 is returned.
        return Count - 1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    bool IList.Contains(object value)
    {
        // The cast runs first, so a non-tick value throws InvalidCastException rather than
        // InvalidOperationException.
        _ = (WireAnnotationTick)value;
        throw new InvalidOperationException();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool Contains(WireAnnotationTick item)
    {
        throw new InvalidOperationException();
    }

    int IList.IndexOf(object value)
    {
        _ = (WireAnnotationTick)value;
        throw new InvalidOperationException();
    }

    public int IndexOf(WireAnnotationTick item)
    {
        throw new InvalidOperationException();
    }

    void IList.Insert(int index, object value)
    {
        _ = (WireAnnotationTick)value;
        throw new InvalidOperationException();
    }

    public void Insert(int index, WireAnnotationTick item)
    {
        throw new InvalidOperationException();
    }

    void IList.Remove(object value)
    {
        _ = (WireAnnotationTick)value;
        throw new InvalidOperationException();
    }

    public void Remove(WireAnnotationTick item)
    {
        throw new InvalidOperationException();
    }

    public IEnumerator GetEnumerator()
    {
        return new WireAnnotationTickCollectionEnumerator(this);
    }

    [Category("Miscellaneous")]
    public unsafe int Count
    {
        get
        {
            var result = Module1.GetWireTickCount(m_pWire.GetImpObj());
            GC.KeepAlive(this);
            return result;
        }
    }

    [Category("Miscellaneous")]
    object IList.this[int index]
    {
        get
        {
            return this[index];
        }
        set
        {
            _ = (WireAnnotationTick)value;
            throw new InvalidOperationException();
        }
    }

    [Category("Miscellaneous")]
    public unsafe WireAnnotationTick this[int index]
    {
        get
        {
            // Bounds are checked against the live native count; with 3 ticks, indexes 0 to 2 are
            // valid and 3 throws ArgumentOutOfRangeException.
            var num = Count;
            if (index >= 0 && index < num)
            {
                var impObj = Module1.GetWireTick(m_pWire.GetImpObj(), index);
                if (impObj != null)
                {
                    // The wrapper is made with autoDelete false because the native tick stays with
                    // the wire; a null native result yields null.
                    var result = (WireAnnotationTick)RXObject.Create((IntPtr)(void*)impObj, false);
                    GC.KeepAlive(this);
                    return result;
                }
                GC.KeepAlive(this);
                return null;
            }
            throw new ArgumentOutOfRangeException("index");
        }
        set
        {
            throw new InvalidOperationException();
        }
    }

    public unsafe void RemoveAt(int index)
    {
        // Same bounds rule as the indexer, checked before the native removal.
        var num = Count;
        if (index >= 0 && index < num)
        {
            Module1.RemoveWireTickAt(m_pWire.GetImpObj(), index);
            GC.KeepAlive(this);
            return;
        }
        throw new ArgumentOutOfRangeException("index");
    }

    public unsafe void Clear()
    {
        Module1.ClearWireTicks(m_pWire.GetImpObj());
        GC.KeepAlive(this);
    }
}
