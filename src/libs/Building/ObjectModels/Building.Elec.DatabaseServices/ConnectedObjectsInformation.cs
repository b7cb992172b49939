using System;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Building.Elec
{
    /// <summary>
    /// Plain data holder with no constructor. CircuitObjectIds stays null until a caller assigns
    /// it.
    /// </summary>
    public class ConnectedObjectsInformation
    {
        /// <summary>
        /// Object ids of circuit object.
        /// </summary>
        public ObjectIdCollection CircuitObjectIds;

        /// <summary>
        /// Load of an object.
        /// </summary>
        public double Load;

        /// <summary>
        /// Drawing Length of an object used to traverse.
        /// </summary>
        public double Length;
    }
}
