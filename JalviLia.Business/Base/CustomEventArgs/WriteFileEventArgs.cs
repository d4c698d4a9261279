/*
 * Carries the bytes to write and the name of the target file.
 */
using System;

namespace JalviLia.Business.Base.CustomEventArgs
{
    public class WriteFileEventArgs : global::System.EventArgs
    {
        public byte[] Data { get; set; }
        public string File { get; set; }
    }
}
