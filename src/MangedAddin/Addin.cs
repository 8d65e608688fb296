/*
 * An add-in entry class whose Run does no work and returns 0 when loaded.
 */
using System;
using Bentley.MstnPlatformNET;

namespace MangedAddin
{
    internal sealed class Addin : AddIn
    {
        public Addin(IntPtr mdlDesc) : base(mdlDesc) { }

        protected override int Run(string[] commandLine)
        {
            return 0;
        }
    }
}
