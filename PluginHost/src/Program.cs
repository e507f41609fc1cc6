/*
 * Loads plugin assemblies, lets each plugin register menu items and components through this host
 * during Initialize, then runs the plugins and dispatches menu names typed on the console. Main
 * passes a MessageBoxHost, which every plugin constructor receives. Start sets the order: a
 * notice, LoadPlugin, DoSomething on each plugin, the menu listing, then the read loop.
 */
using PluginHostShare;
using System;
using System.IO;
using System.Reflection;
using System.Collections.Generic;

namespace PluginHost
{
    class Program : IPluginHost
    {
        /// <summary>
        /// Passed as the single constructor argument to each plugin instance.
        /// </summary>
        private IMessageBoxHost messageBoxHostInstance;
        [STAThread]
        static void Main(string[] args)
        {
            IMessageBoxHost host = new MessageBoxHost();
            new Program(host).Start();
        }

        /// <summary>
        /// 插件列表 
        /// </summary>
        List<IPlugin> pluginList = new List<IPlugin>();

        /// <summary>
        /// 组件特性列表
        /// </summary>
        private readonly IDictionary<Type, Object> _components = new Dictionary<Type, Object>();

        /// <summary>
        /// 菜单项列表
        /// </summary>
        private readonly IDictionary<string, MenuItemClickedHandler> _menuItems = new Dictionary<string, MenuItemClickedHandler>();

        public Program(IMessageBoxHost messageBoxHostInstance)
        {
            this.messageBoxHostInstance = messageBoxHostInstance;
        }

        /// <summary>
        /// 增加菜单项 
        /// </summary>
        /// <param name="name">菜单名称</param>
        /// <param name="clickHandler">菜单点击处理</param>
        public void AddMenuItem(string name, MenuItemClickedHandler clickHandler)
        {
            MenuItemClickedHandler handlers;
            _menuItems.TryGetValue(name, out handlers);
            // For a new name TryGetValue leaves handlers null, and null plus a delegate yields
            // that delegate. For a repeated name the handlers are chained, so all of them run in
            // the order they were added.
            _menuItems[name] = handlers + clickHandler;
        }

        /// <summary>
        /// 注册组件特性
        /// </summary> 
        /// <typeparam name="T">组件类型</typeparam>
        /// <param name="component">组件实例</param>
        public void RegisterComponent<T>(T component) where T : class
        {
            // Keyed by the static type T, so a component added as an interface must be fetched as
            // that interface. Adding the same T twice throws ArgumentException.
            _components.Add(typeof(T), component);
        }

        /// <summary>
        /// 邮件发送
        /// </summary>
        /// <param name="message"></param>
        public void MailNotice(string message)
        {
            Console.WriteLine("邮件通知：" + message);
        }

        /// <summary>
        /// 获取组件 
        /// </summary>
        /// <typeparam name="T">组件类型</typeparam>
        /// <returns>组件</returns>
        public T GetComponent<T>() where T : class
        {
            // Throws KeyNotFoundException when nothing was registered under exactly T.
            return (T)_components[typeof(T)];
        }

        /// <summary>
        /// 插件加载 这样写比较low 但是仅做测试用
        /// </summary>
        public void LoadPlugin()
        {
            // The Plugins folder is looked up under the current working directory, not the
            // executable's folder. GetFiles throws if that folder does not exist.
            string[] pluginDlls = Directory.GetFiles(Directory.GetCurrentDirectory() + "\\Plugins", "*.dll");
            foreach (string file in pluginDlls)
            {
                //加载程序集 
                var assembly = Assembly.LoadFile(file);
                //获取程序的所有类型
                var types = assembly.GetTypes();
                //遍历获取的类型
                foreach (var type in types)
                {
                    //1.首先这个类型是公共的；2.这个类不是抽象类；3.这个类不是接口类型 
                    if (type.IsPublic && !type.IsAbstract && !type.IsInterface)
                    {
                        //获取类型接口（排序出无意义的程序集）
                        var interfaceType = type.GetInterface(typeof(IPlugin).FullName, true);

                        // The plugin type needs a public constructor that accepts the message box
                        // host. Initialize runs before the plugin joins the list, so its menu
                        // items and components exist before any DoSomething call.
                        if (interfaceType != null)
                        {
                            //创建程序
                            var plugin = (IPlugin)Activator.CreateInstance(type, messageBoxHostInstance);
                            //执行程序
                            plugin.Initialize(this);
                            //添加到插件列表
                            pluginList.Add(plugin);
                            // Stops scanning this assembly, so at most one plugin is created per
                            // DLL.
                            break;
                        }
                    }
                }
            }
        }

        private void Start()
        {  
            MailNotice("中秋快乐");

            LoadPlugin();
            if (pluginList.Count > 0)
            {
                foreach (var item in pluginList)
                {
                    item.DoSomething();
                }
            }
            // Menu names are listed only after every plugin has initialized, because plugins add
            // their items during that step.
            foreach (var name in _menuItems.Keys)
            {
                Console.WriteLine("菜单项：" + name);
            }
            // Waits for Enter so the console stays open; each line that names a menu item clicks it.
            string line;
            while (!string.IsNullOrEmpty(line = Console.ReadLine()))
            {
                MenuItemClickedHandler handlers;
                // Lines that match no menu name are ignored. Matching handlers receive the typed
                // line as their argument.
                if (_menuItems.TryGetValue(line, out handlers))
                {
                    handlers(line);
                }
            }
        }
    }
}
