using JalviLia.Base.Attributes;
using JalviLia.Business.Base;
using System;

namespace JalviLia.Business.System
{
    // Inside JalviLia.Business.System a written "System.X" would bind to this namespace, so
    // this file only uses names brought in by the using directives above.

    /// <summary>
    /// The newest released version of one assembly. The updater compares these with the loaded
    /// assemblies and downloads AssemblyFile when the server's version is higher.
    /// </summary>
    public class VersionControl : DataObject
    {
        public VersionControl() { }

        #region Fields
        private Nullable<long> _versionControlID = null;
        public Nullable<long> VersionControlID
        {
            get
            {
                CheckGet("VersionControlID");
                return _versionControlID;
            }
            set
            {
                CheckSet("VersionControlID");
                _versionControlID = value;
            }
        }

        /// <summary>
        /// The assembly's simple name, such as "Business".
        /// </summary>
        private string _assembly = null;
        public string Assembly
        {
            get
            {
                CheckGet("Assembly");
                return _assembly;
            }
            set
            {
                CheckSet("Assembly");
                _assembly = value;
            }
        }

        /// <summary>
        /// The file to download, such as "Business.dll".
        /// </summary>
        private string _assemblyFile = null;
        public string AssemblyFile
        {
            get
            {
                CheckGet("AssemblyFile");
                return _assemblyFile;
            }
            set
            {
                CheckSet("AssemblyFile");
                _assemblyFile = value;
            }
        }

        private int _major;
        public int Major
        {
            get
            {
                CheckGet("Major");
                return _major;
            }
            set
            {
                CheckSet("Major");
                _major = value;
            }
        }

        private int _minor;
        public int Minor
        {
            get
            {
                CheckGet("Minor");
                return _minor;
            }
            set
            {
                CheckSet("Minor");
                _minor = value;
            }
        }

        private int _build;
        public int Build
        {
            get
            {
                CheckGet("Build");
                return _build;
            }
            set
            {
                CheckSet("Build");
                _build = value;
            }
        }

        private int _revision;
        public int Revision
        {
            get
            {
                CheckGet("Revision");
                return _revision;
            }
            set
            {
                CheckSet("Revision");
                _revision = value;
            }
        }

        #endregion
    }
}
