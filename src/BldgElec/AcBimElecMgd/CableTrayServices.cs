/*
 * Holds no state or native object; its only member is a public parameterless constructor that does
 * nothing.
 */
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Aec.Building.DatabaseServices;
using static Autodesk.Aec.Building.Elec.AecbMgdElecWrapperFunctions;


namespace Autodesk.Aec.Building.Elec
{
  [Wrapper("AecbCableTray")]
  public class CableTrayServices
  {
    public CableTrayServices()
    {
    }
  }
}
