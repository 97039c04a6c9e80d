/*
 * Contract an updatable application implements, supplying its name, ID, assembly, icon, update XML
 * location and a window as context.
 */
using System.Reflection;
using System.Windows;
using System.Windows.Media;
using System;

namespace PXSeriesManager.lib.SharpUpdate
{
    public interface ISharpUpdatable
    {
        string ApplicationName { get; }
        string ApplicationID { get; }
        Assembly ApplicationAssembly { get; }
        ImageSource ApplicationIcon { get; }
        Uri UpdateXmlLocation { get; }
        Window Context { get; }
    }
}
