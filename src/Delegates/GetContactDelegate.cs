/*
 * Callback type that receives an array of ContactItem values from the VoIP service.
 */
using GalleMex.VoipService;

namespace GalleMex.Delegates {
    public delegate void GetContactsDelegate(ContactItem[] contacts);
}
