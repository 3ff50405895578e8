/*
 * Callback type that receives an array of CallLogInfo records from the call log service.
 */
using GalleMex.CallLogService;

namespace GalleMex.Delegates {
    public delegate void GetCallLogsDelegate(CallLogInfo[] logs);
}
