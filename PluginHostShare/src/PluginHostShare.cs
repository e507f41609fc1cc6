/*
 * Plugin contracts for a host that lets plugins add named menu items with click handlers and
 * register components to fetch back by type, with handlers taking a string name.
 */
namespace PluginHostShare
{
    /// <summary>
    /// 菜单点击处理
    /// </summary>
    public delegate void MenuItemClickedHandler(string name);

    public interface IPlugin
    {
        void Initialize(IPluginHost pluginHost);

        void DoSomething();
    }

    public interface IPluginHost
    {
        void AddMenuItem(string name, MenuItemClickedHandler clickHandler);

        void RegisterComponent<T>(T component) where T : class;

        T GetComponent<T>() where T : class;
    }

    public interface IMessageBoxHost
    {
        void ShowMessageBox(string message);
    }
}
