/*
 * Finds DLLs in a Plugins folder under the current directory, creates one IPlugin implementation
 * from each assembly, then runs them all. Each plugin is built with a MessageBoxHost and
 * initialized with a PluginHost. DoSomething runs only after every assembly has loaded, in the
 * order the files were listed.
 */
using ClassLibrary1;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace ConsoleApplication5
{
    class Program
    {
        static void Main(string[] args)
        {
            IPluginHost pluginHost = new PluginHost();
            IMessageBoxHost messageBoxHost = new MessageBoxHost();

            IList<IPlugin> plugins = new List<IPlugin>();

            // Getting all assembies
            string[] AssemblyPaths = Directory.GetFiles("Plugins", "*.dll");
            for (int i = 0; i < AssemblyPaths.Length; ++i)
            {
                string path = AssemblyPaths[i];
                // Assembly.LoadFile rejects relative paths, so the current directory is prepended
                // to the relative path that GetFiles returned.
                Assembly assembly = Assembly.LoadFile(Directory.GetCurrentDirectory() + "\\" + path);
                // Getting all types from assembly
                var types = assembly.GetTypes();
                for (int j = 0; j < types.Length; ++j)
                {
                    var type = types[j];
                    // Non-public, abstract and interface types are skipped because they cannot be
                    // instantiated here.
                    if(!type.IsPublic || type.IsAbstract || type.IsInterface)
                    {
                        continue;
                    }
                    // The interface is matched by its full name, ignoring case, rather than by
                    // type identity.
                    Type typeInterface = type.GetInterface(typeof(IPlugin).FullName, true);
                    if (typeInterface != null)
                    {
                        // Each plugin type needs a public constructor that accepts the
                        // IMessageBoxHost, or CreateInstance throws.
                        IPlugin plugin = (IPlugin)Activator.CreateInstance(type, messageBoxHost);
                        plugin.Initialize(pluginHost);
                        plugins.Add(plugin);
                        // Only the first matching type in each assembly is loaded.
                        break;
                    }

                }

            }

            foreach (IPlugin plugin in plugins)
            {
                plugin.DoSomething();
            }
        }

        public class PluginHost : IPluginHost
        {
            public void DoSomethingOnHost()
            {
                MessageBox.Show("Hello from host!");
            }
        }
        public class MessageBoxHost : IMessageBoxHost
        {
            public void ShowMessageBox(string message)
            {
                MessageBox.Show(message);
            }
        }
    }
}
