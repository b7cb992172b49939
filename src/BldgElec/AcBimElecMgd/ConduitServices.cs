/*
 * Holds no fields and wraps no native pointer. Its only member is an empty public constructor, so
 * creating an instance has no side effects and needs no disposal.
 */
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.Aec.Building.Configuration;
using Autodesk.AecInterop.Aec.Building.Elec.DatabaseServices;
using Autodesk.Aec.Building.DatabaseServices;
using Autodesk.Aec.Building;
using static Autodesk.Aec.Building.Elec.DatabaseServices.AECBElecMgdObjectImpWrapper;
using static Autodesk.Aec.Building.Elec.AecbMgdElecWrapperFunctions;


namespace Autodesk.Aec.Building.Elec
{
  [Wrapper("AecbConduit")]
  public class ConduitServices
  {
    public ConduitServices()
    {
    }
  }
}
