/*
 * Plugin contracts: Initialize hands a plugin its host to call back, and DoSomething returns an
 * int.
 */
namespace ClassLibrary1
{
    public interface IPlugin
    {
        void Initialize(IPluginHost pluginHost);

        int DoSomething();
    }

    public interface IPluginHost
    {
        void DoSomethingOnHost();
    }

    public interface IMessageBoxHost
    {
        void ShowMessageBox(string message);
    }
}
