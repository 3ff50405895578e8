/*
 * Callback type that carries a file string, a call log id and the call's creation time.
 */
using System;

namespace GalleMex.Delegates {
    public delegate void UploadDelegate( string file, int callLogID, DateTime callCreated );
}
