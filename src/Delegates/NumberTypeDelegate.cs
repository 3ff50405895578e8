/*
 * Callback type that passes a number and its type, both as strings.
 */
namespace GalleMex.Delegates {
    public delegate void NumberTypeDelegate(string number, string type);
}
