/*
 * Wraps native wire styles, the wire style dictionary and wire annotation ticks as managed
 * classes, and adds an index-based enumerator over a tick collection. Every accessor takes the
 * same path: GetImpObj casts the inherited UnmanagedObject handle to the native type, a
 * NativeMethods function reads or writes one field, and GC.KeepAlive keeps the wrapper reachable
 * until that call returns. Every setter except CrossingType and CrossingSize hands the native
 * status to Interop.Check, which throws on failure. Nothing is cached on the managed side, so each
 * read goes back to the native object.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Aec.Building.DatabaseServices;
using Autodesk.Aec.Geometry;
using IntPtr = System.IntPtr;
using static Autodesk.Aec.Building.Elec.DatabaseServices.NativeMethods;

namespace Autodesk.Aec.Building.Elec.DatabaseServices
{
    /// <summary>
    /// Category attributes group the properties into annotation, specification and miscellaneous
    /// sets. UnitType marks which doubles are distances, angles or unitless numbers, and this
    /// wrapper applies no conversion itself.
    /// </summary>
    [Wrapper("AecbDbWireStyle")]
	public class WireStyle : MultiSegmentStyle
	{
		/// <summary>
		/// The pointer it returns is only meaningful while this wrapper and its native object
		/// exist, so every accessor below calls GC.KeepAlive again after using it.
		/// </summary>
		internal unsafe AecbDbWireStyle* GetImpObj()
		{
			void* ptr = UnmanagedObject.ToPointer();
			GC.KeepAlive(this);
			return (AecbDbWireStyle*)ptr;
		}

		/// <summary>
		/// Wraps an existing native object. The pointer and the autoDelete flag go straight to the
		/// base wrapper, with no validation here.
		/// </summary>
		protected internal WireStyle(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
		/// <summary>
		/// This distance is passed to and from native code as stored. A value that native code
		/// refuses surfaces as an exception from Interop.Check and is not clamped here.
		/// </summary>
		[Category("Annotation")]
		[UnitType(UnitType.Distance)]
		public unsafe double HomeRunSize
		{
			get
			{
				double result = _AecbDbWireStyle_get_HomeRunSize(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Autodesk.AutoCAD.Runtime.Interop.Check(_AecbDbWireStyle_set_HomeRunSize(GetImpObj(), value));
				GC.KeepAlive(this);
			}
		}
		[Category("Annotation")]
		public unsafe bool HomeRunOneArrowPerCircuit
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// The native result is compared with zero, so any nonzero value such as 1 or 2
				// reads as true, and only 0 reads as false.
				bool result = _AecbDbWireStyle_get_HomeRunOneArrowPerCircuit(GetImpObj()) != 0;
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Autodesk.AutoCAD.Runtime.Interop.Check(_AecbDbWireStyle_set_HomeRunOneArrowPerCircuit(GetImpObj(), value));
				GC.KeepAlive(this);
			}
		}
		[Category("Annotation")]
		[UnitType(UnitType.Distance)]
		public unsafe double ConductorTickSize
		{
			get
			{
				double result = _AecbDbWireStyle_get_ConductorTickSize(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Autodesk.AutoCAD.Runtime.Interop.Check(_AecbDbWireStyle_set_ConductorTickSize(GetImpObj(), value));
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// The angle is neither normalised nor range-checked here, so a rotation such as 450
		/// reaches native code unchanged.
		/// </summary>
		[Category("Annotation")]
		[UnitType(UnitType.Angle)]
		public unsafe double ConductorTickRotation
		{
			get
			{
				double result = _AecbDbWireStyle_get_ConductorTickRotation(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Autodesk.AutoCAD.Runtime.Interop.Check(_AecbDbWireStyle_set_ConductorTickRotation(GetImpObj(), value));
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// Neutral, ground and isolated ground ticks each have their own size and rotation pair,
		/// read and written independently of the conductor tick values above.
		/// </summary>
		[Category("Annotation")]
		[UnitType(UnitType.Distance)]
		public unsafe double NeutralTickSize
		{
			get
			{
				double result = _AecbDbWireStyle_get_NeutralTickSize(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Autodesk.AutoCAD.Runtime.Interop.Check(_AecbDbWireStyle_set_NeutralTickSize(GetImpObj(), value));
				GC.KeepAlive(this);
			}
		}
		[Category("Annotation")]
		[UnitType(UnitType.Angle)]
		public unsafe double NeutralTickRotation
		{
			get
			{
				double result = _AecbDbWireStyle_get_NeutralTickRotation(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Autodesk.AutoCAD.Runtime.Interop.Check(_AecbDbWireStyle_set_NeutralTickRotation(GetImpObj(), value));
				GC.KeepAlive(this);
			}
		}
		[Category("Annotation")]
		[UnitType(UnitType.Distance)]
		public unsafe double GroundTickSize
		{
			get
			{
				double result = _AecbDbWireStyle_get_GroundTickSize(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Autodesk.AutoCAD.Runtime.Interop.Check(_AecbDbWireStyle_set_GroundTickSize(GetImpObj(), value));
				GC.KeepAlive(this);
			}
		}
		[UnitType(UnitType.Angle)]
		[Category("Annotation")]
		public unsafe double GroundTickRotation
		{
			get
			{
				double result = _AecbDbWireStyle_get_GroundTickRotation(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Autodesk.AutoCAD.Runtime.Interop.Check(_AecbDbWireStyle_set_GroundTickRotation(GetImpObj(), value));
				GC.KeepAlive(this);
			}
		}
		[Category("Annotation")]
		[UnitType(UnitType.Distance)]
		public unsafe double IsolatedGroundTickSize
		{
			get
			{
				double result = _AecbDbWireStyle_get_IsolatedGroundTickSize(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Autodesk.AutoCAD.Runtime.Interop.Check(_AecbDbWireStyle_set_IsolatedGroundTickSize(GetImpObj(), value));
				GC.KeepAlive(this);
			}
		}
		[UnitType(UnitType.Angle)]
		[Category("Annotation")]
		public unsafe double IsolatedGroundTickRotation
		{
			get
			{
				double result = _AecbDbWireStyle_get_IsolatedGroundTickRotation(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Autodesk.AutoCAD.Runtime.Interop.Check(_AecbDbWireStyle_set_IsolatedGroundTickRotation(GetImpObj(), value));
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// This flag and the home run flag below are separate native fields, and setting one does
		/// nothing to the other in this wrapper.
		/// </summary>
		[Category("Annotation")]
		public unsafe bool ShowTickMarkOnWireSegment
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result = _AecbDbWireStyle_get_ShowTickMarkOnWireSegment(GetImpObj()) != 0;
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Autodesk.AutoCAD.Runtime.Interop.Check(_AecbDbWireStyle_set_ShowTickMarkOnWireSegment(GetImpObj(), value));
				GC.KeepAlive(this);
			}
		}
		[Category("Annotation")]
		public unsafe bool ShowTickMarkOnHomeRunSegment
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result = _AecbDbWireStyle_get_ShowTickMarkOnHomeRunSegment(GetImpObj()) != 0;
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Autodesk.AutoCAD.Runtime.Interop.Check(_AecbDbWireStyle_set_ShowTickMarkOnHomeRunSegment(GetImpObj(), value));
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// This is the spacing between ticks inside a group. The three between-group distances that
		/// follow are separate values, each read and set on its own.
		/// </summary>
		[Category("Annotation")]
		[UnitType(UnitType.Distance)]
		public unsafe double TickDistanceInGroup
		{
			get
			{
				double result = _AecbDbWireStyle_get_TickDistanceInGroup(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Autodesk.AutoCAD.Runtime.Interop.Check(_AecbDbWireStyle_set_TickDistanceInGroup(GetImpObj(), value));
				GC.KeepAlive(this);
			}
		}
		[Category("Annotation")]
		[UnitType(UnitType.Distance)]
		public unsafe double TickDistanceBetweenGroup1
		{
			get
			{
				double result = _AecbDbWireStyle_get_TickDistanceBetweenGroup1(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Autodesk.AutoCAD.Runtime.Interop.Check(_AecbDbWireStyle_set_TickDistanceBetweenGroup1(GetImpObj(), value));
				GC.KeepAlive(this);
			}
		}
		[Category("Annotation")]
		[UnitType(UnitType.Distance)]
		public unsafe double TickDistanceBetweenGroup2
		{
			get
			{
				double result = _AecbDbWireStyle_get_TickDistanceBetweenGroup2(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Autodesk.AutoCAD.Runtime.Interop.Check(_AecbDbWireStyle_set_TickDistanceBetweenGroup2(GetImpObj(), value));
				GC.KeepAlive(this);
			}
		}
		[UnitType(UnitType.Distance)]
		[Category("Annotation")]
		public unsafe double TickDistanceBetweenGroup3
		{
			get
			{
				double result = _AecbDbWireStyle_get_TickDistanceBetweenGroup3(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Autodesk.AutoCAD.Runtime.Interop.Check(_AecbDbWireStyle_set_TickDistanceBetweenGroup3(GetImpObj(), value));
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// This property is read-only. Each get copies the native characters into a new managed
		/// string, so a string already returned does not change if the style changes later.
		/// </summary>
		[Category("Specifications")]
		public unsafe string ConductorMaterial
		{
			get
			{
				string result = new string(_AecbDbWireStyle_get_ConductorMaterial(GetImpObj()));
				GC.KeepAlive(this);
				return result;
			}
		}
		[Category("Specifications")]
		public unsafe string ConductorInsulation
		{
			get
			{
				string result = new string(_AecbDbWireStyle_get_ConductorInsulation(GetImpObj()));
				GC.KeepAlive(this);
				return result;
			}
		}
		[Category("Annotation")]
		public unsafe string ConductorSize
		{
			get
			{
				string result = new string(_AecbDbWireStyle_get_ConductorSize(GetImpObj()));
				GC.KeepAlive(this);
				return result;
			}
		}
		/// <summary>
		/// The native count is cast to short on read, and the setter casts back to ushort. In the
		/// default unchecked context, -1 is sent as 65535.
		/// </summary>
		[Category("Miscellaneous")]
		public unsafe short ConductorNumberOfWires
		{
			get
			{
				short result = (short)_AecbDbWireStyle_get_ConductorNumberOfWires(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Autodesk.AutoCAD.Runtime.Interop.Check(_AecbDbWireStyle_set_ConductorNumberOfWires(GetImpObj(), (ushort)value));
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// The rating is marked unitless, so the number is stored and returned as given, with no
		/// unit conversion implied.
		/// </summary>
		[Category("Specifications")]
		[UnitType(UnitType.Unitless)]
		public unsafe double ConductorTemperatureRating
		{
			get
			{
				double result = _AecbDbWireStyle_get_ConductorTemperatureRating(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Autodesk.AutoCAD.Runtime.Interop.Check(_AecbDbWireStyle_set_ConductorTemperatureRating(GetImpObj(), value));
				GC.KeepAlive(this);
			}
		}
		[Category("Specifications")]
		public unsafe string NeutralMaterial
		{
			get
			{
				string result = new string(_AecbDbWireStyle_get_NeutralMaterial(GetImpObj()));
				GC.KeepAlive(this);
				return result;
			}
		}
		[Category("Specifications")]
		public unsafe string NeutralInsulation
		{
			get
			{
				string result = new string(_AecbDbWireStyle_get_NeutralInsulation(GetImpObj()));
				GC.KeepAlive(this);
				return result;
			}
		}
		[Category("Annotation")]
		public unsafe string NeutralSize
		{
			get
			{
				string result = new string(_AecbDbWireStyle_get_NeutralSize(GetImpObj()));
				GC.KeepAlive(this);
				return result;
			}
		}
		[Category("Miscellaneous")]
		public unsafe short NeutralNumberOfWires
		{
			get
			{
				short result = (short)_AecbDbWireStyle_get_NeutralNumberOfWires(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Autodesk.AutoCAD.Runtime.Interop.Check(_AecbDbWireStyle_set_NeutralNumberOfWires(GetImpObj(), (ushort)value));
				GC.KeepAlive(this);
			}
		}
		[Category("Specifications")]
		[UnitType(UnitType.Unitless)]
		public unsafe double NeutralTemperatureRating
		{
			get
			{
				double result = _AecbDbWireStyle_get_NeutralTemperatureRating(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Autodesk.AutoCAD.Runtime.Interop.Check(_AecbDbWireStyle_set_NeutralTemperatureRating(GetImpObj(), value));
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// NeutralSizeOfHot and MatchNeutralSizeOfHot below are read and written separately, and
		/// this wrapper does not derive one from the other.
		/// </summary>
		[UnitType(UnitType.Distance)]
		[Category("Specifications")]
		public unsafe double NeutralSizeOfHot
		{
			get
			{
				double result = _AecbDbWireStyle_get_NeutralSizeOfHot(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Autodesk.AutoCAD.Runtime.Interop.Check(_AecbDbWireStyle_set_NeutralSizeOfHot(GetImpObj(), value));
				GC.KeepAlive(this);
			}
		}
		[Category("Specifications")]
		public unsafe bool MatchNeutralSizeOfHot
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result = _AecbDbWireStyle_get_MatchNeutralSizeOfHot(GetImpObj()) != 0;
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Autodesk.AutoCAD.Runtime.Interop.Check(_AecbDbWireStyle_set_MatchNeutralSizeOfHot(GetImpObj(), value));
				GC.KeepAlive(this);
			}
		}
		[Category("Specifications")]
		public unsafe string GroundMaterial
		{
			get
			{
				string result = new string(_AecbDbWireStyle_get_GroundMaterial(GetImpObj()));
				GC.KeepAlive(this);
				return result;
			}
		}
		[Category("Specifications")]
		public unsafe string GroundInsulation
		{
			get
			{
				string result = new string(_AecbDbWireStyle_get_GroundInsulation(GetImpObj()));
				GC.KeepAlive(this);
				return result;
			}
		}
		/// <summary>
		/// Unlike the numeric tick sizes above, this size is read-only text, with no setter on this
		/// wrapper.
		/// </summary>
		[Category("Annotation")]
		public unsafe string GroundSize
		{
			get
			{
				string result = new string(_AecbDbWireStyle_get_GroundSize(GetImpObj()));
				GC.KeepAlive(this);
				return result;
			}
		}
		/// <summary>
		/// Reads make the same short cast as ConductorNumberOfWires, so a native count of 40000
		/// reads back as -25536.
		/// </summary>
		[Category("Miscellaneous")]
		public unsafe short GroundNumberOfWires
		{
			get
			{
				short result = (short)_AecbDbWireStyle_get_GroundNumberOfWires(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Autodesk.AutoCAD.Runtime.Interop.Check(_AecbDbWireStyle_set_GroundNumberOfWires(GetImpObj(), (ushort)value));
				GC.KeepAlive(this);
			}
		}
		[Category("Specifications")]
		public unsafe string IsolatedGroundMaterial
		{
			get
			{
				string result = new string(_AecbDbWireStyle_get_IsolatedGroundMaterial(GetImpObj()));
				GC.KeepAlive(this);
				return result;
			}
		}
		[Category("Specifications")]
		public unsafe string IsolatedGroundInsulation
		{
			get
			{
				string result = new string(_AecbDbWireStyle_get_IsolatedGroundInsulation(GetImpObj()));
				GC.KeepAlive(this);
				return result;
			}
		}
		[Category("Miscellaneous")]
		public unsafe short IsolatedGroundNumberOfWires
		{
			get
			{
				short result = (short)_AecbDbWireStyle_get_IsolatedGroundNumberOfWires(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Autodesk.AutoCAD.Runtime.Interop.Check(_AecbDbWireStyle_set_IsolatedGroundNumberOfWires(GetImpObj(), (ushort)value));
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// The enum is exchanged with native code directly, and this setter is not wrapped in
		/// Interop.Check.
		/// </summary>
		[Category("Miscellaneous")]
		public unsafe WireCrossingType CrossingType
		{
			get
			{
				WireCrossingType result = _AecbDbWireStyle_get_CrossingType(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				_AecbDbWireStyle_set_CrossingType(GetImpObj(), value);
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// Like the CrossingType setter, this setter does not go through Interop.Check. The getter
		/// returns the native distance unchanged.
		/// </summary>
		[UnitType(UnitType.Distance)]
		[Category("Annotation")]
		public unsafe double CrossingSize
		{
			get
			{
				double result = _AecbDbWireStyle_get_CrossingSize(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				_AecbDbWireStyle_set_CrossingSize(GetImpObj(), value);
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// Priority uses the same short and ushort casts as the wire counts, so a negative priority
		/// is sent as a large unsigned value, for example -2 as 65534.
		/// </summary>
		[Category("Annotation")]
		public unsafe short CrossingPriority
		{
			get
			{
				short result = (short)_AecbDbWireStyle_get_CrossingPriority(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Autodesk.AutoCAD.Runtime.Interop.Check(_AecbDbWireStyle_set_CrossingPriority(GetImpObj(), (ushort)value));
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// Writes are checked through Interop.Check, like the other tick sizes in this style.
		/// </summary>
		[Category("Annotation")]
		[UnitType(UnitType.Distance)]
		public unsafe double ConnectionSize
		{
			get
			{
				double result = _AecbDbWireStyle_get_ConnectionSize(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Autodesk.AutoCAD.Runtime.Interop.Check(_AecbDbWireStyle_set_ConnectionSize(GetImpObj(), value));
				GC.KeepAlive(this);
			}
		}
	}

	/// <summary>
	/// A dictionary wrapper for wire styles, which adds only the typed pointer accessor to the base
	/// dictionary.
	/// </summary>
	[Wrapper("AecbDictWireStyle")]
	public class DictionaryWireStyle : Autodesk.Aec.DatabaseServices.Dictionary
	{
		internal unsafe AecbDictWireStyle* GetImpObj()
		{
			void* ptr = UnmanagedObject.ToPointer();
			GC.KeepAlive(this);
			return (AecbDictWireStyle*)ptr;
		}

		protected internal DictionaryWireStyle(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
	}

	/// <summary>
	/// Wraps one native annotation tick. It derives from ImpObject rather than from a wrapped
	/// database object class.
	/// </summary>
	[Wrapper("AecbWireAnnotationTick")]
	public class WireAnnotationTick : Autodesk.Aec.DatabaseServices.ImpObject
	{
		internal unsafe AecbWireAnnotationTick* GetImpObj()
		{
			void* ptr = UnmanagedObject.ToPointer();
			GC.KeepAlive(this);
			return (AecbWireAnnotationTick*)ptr;
		}

		protected internal WireAnnotationTick(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
		/// <summary>
		/// This value is read-only and unitless. The placement parameter is reported as native code
		/// stores it, and this wrapper has no setter for it.
		/// </summary>
		[UnitType(UnitType.Unitless)]
		[Category("General")]
		public unsafe double PlacementParameter
		{
			get
			{
				double result = _AecbWireAnnotationTick_get_PlacementParameter(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
		}
		/// <summary>
		/// A visibility flag for this single tick, separate from the style-level ShowTickMark
		/// flags.
		/// </summary>
		[Category("General")]
		public unsafe bool Viewable
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result = _AecbWireAnnotationTick_get_Viewable(GetImpObj()) != 0;
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Autodesk.AutoCAD.Runtime.Interop.Check(_AecbWireAnnotationTick_set_Viewable(GetImpObj(), value));
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// These are mirroring flags for the tick on each axis. Both are read as nonzero-means-true
		/// and written through Interop.Check.
		/// </summary>
		[Category("Miscellaneous")]
		public unsafe bool IsFlippedX
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result = _AecbWireAnnotationTick_get_IsFlippedX(GetImpObj()) != 0;
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Autodesk.AutoCAD.Runtime.Interop.Check(_AecbWireAnnotationTick_set_IsFlippedX(GetImpObj(), value));
				GC.KeepAlive(this);
			}
		}
		[Category("Miscellaneous")]
		public unsafe bool IsFlippedY
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result = _AecbWireAnnotationTick_get_IsFlippedY(GetImpObj()) != 0;
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Autodesk.AutoCAD.Runtime.Interop.Check(_AecbWireAnnotationTick_set_IsFlippedY(GetImpObj(), value));
				GC.KeepAlive(this);
			}
		}
	}
}

/// <summary>
/// Walks a WireAnnotationTickCollection by integer index through its Count and indexer.
/// </summary>
internal class WireAnnotationTickCollectionEnumerator : IEnumerator
{
	/// <summary>
	/// The collection is held by reference, not copied, so MoveNext and Current see any changes
	/// made to it during enumeration.
	/// </summary>
	private Autodesk.Aec.Building.Elec.DatabaseServices.WireAnnotationTickCollection m_col;

	/// <summary>
	/// The current index. A value of -1 means the position is before the first item, which is the
	/// state after construction and after Reset.
	/// </summary>
	private int m_i;
	/// <summary>
	/// The non-generic IEnumerator.Current forwards to the typed Current below, so non-generic
	/// callers get the same tick.
	/// </summary>
	[Category("WireAnnotationTickCollectionEnumerator")]
	object IEnumerator.Current
	{
		get
		{
			return Current;
		}
	}

	public WireAnnotationTickCollectionEnumerator(Autodesk.Aec.Building.Elec.DatabaseServices.WireAnnotationTickCollection col)
	{
		m_col = col;
		m_i = -1;
	}
	[Category("Miscellaneous")]
	public Autodesk.Aec.Building.Elec.DatabaseServices.WireAnnotationTick Current
	{
		get
		{
			// Each access indexes the collection again and does not return a cached item.
			Autodesk.Aec.Building.Elec.DatabaseServices.WireAnnotationTick result = m_col[m_i];
			GC.KeepAlive(this);
			return result;
		}
	}
	[return: MarshalAs(UnmanagedType.U1)]
	public virtual bool MoveNext()
	{
		// MoveNext advances first and then compares with Count, which is read again on every call.
		// With Count 2, the calls return true at index 0, true at index 1, then false at index 2.
		// If the collection grows during the loop, enumeration continues into the new items.
		m_i++;
		bool flag = m_i < m_col.Count;
		GC.KeepAlive(this);
		return flag;
	}

	/// <summary>
	/// Returns to the before-first position without touching the collection, so the next MoveNext
	/// restarts at index 0.
	/// </summary>
	public virtual void Reset()
	{
		m_i = -1;
	}
}
