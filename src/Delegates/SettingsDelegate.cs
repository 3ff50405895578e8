/*
 * Callback type that takes no arguments, the same shape as ExitDelegate.
 */
namespace GalleMex.Delegates {
    public delegate void SettingsDelegate();
}
