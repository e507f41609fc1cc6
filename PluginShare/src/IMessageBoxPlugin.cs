/*
 * Contract for a plugin-provided service that shows a message box.
 */
namespace PluginShare
{
    public interface IMessageBoxPlugin
    {
        void ShowMessageBox(string message);
    }
}
