using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Building.Elec.DatabaseServices
{
    /// <summary>
    /// Plain managed snapshot with public fields and no native ownership.
    /// </summary>
    public class CircuitInformation
    {
        /// <summary>
        /// Panel name.
        /// </summary>
        public string PanelName;

        /// <summary>
        /// Project database.
        /// </summary>
        public string ProjectDatabase;

        /// <summary>
        /// Handle string for the object to which the panel is attached.
        /// </summary>
        public Handle Handle;

        internal unsafe CircuitInformation(global::AecRmCString* panelName, global::AecRmCString* projectDatabase, Handle handle)
        {
            // new string copies the buffer up to its terminating null. The fields stay valid after
            // the native strings are gone.
            PanelName = new string(global::Module1.GetStringBuffer((global::ComponentKey*)panelName));
            ProjectDatabase = new string(global::Module1.GetStringBuffer((global::ComponentKey*)projectDatabase));
            Handle = handle;
        }
    }
}
