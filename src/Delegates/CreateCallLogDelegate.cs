/*
 * Callback type taking a call log id and an optional phone Guid, which defaults to null.
 */
using System;

namespace GalleMex.Delegates {
    public delegate void CreateCallLogDelegate(int id, Guid? phoneID = null);
}
