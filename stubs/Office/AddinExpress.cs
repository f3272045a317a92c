// Stand-in for Add-in Express (AddinExpress.MSO), which can't be had here: only the members that the
// add-in modules call, and the host's side that the examples and tests use to load a module.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AddinExpress.MSO
{
    [Flags]
    public enum ADXRibbons
    {
        msrOutlookMailRead = 1,
        msrOutlookExplorer = 2
    }

    public enum ADXRibbonXControlSize
    {
        Regular,
        Large,
        rxcsLarge = Large
    }

    public enum ADXOfficeHostApp
    {
        ohaOutlook
    }

    public interface IRibbonControl
    {
        object Context { get; }
    }

    /// <summary>
    /// Outlook's inspector window as a ribbon control's context.
    /// </summary>
    public interface IOlInspector
    {
    }

    public delegate void ADXRibbonOnAction_EventHandler(object sender, IRibbonControl control, bool pressed);

    public delegate void ADXRibbonBeforeCreate_EventHandler(object sender, string ribbonId);

    public class ADXAddinModule : Component
    {
        private static readonly Dictionary<string, Type> Registered = new Dictionary<string, Type>();

        public static ADXAddinModule CurrentInstance { get; private set; }

        public object HostApplication { get; private set; }

        public string AddinName { get; set; }

        public ADXOfficeHostApp SupportedApps { get; set; }

        public event ADXRibbonBeforeCreate_EventHandler OnRibbonBeforeCreate;

        public virtual IContainer GetContainer()
        {
            return null;
        }

        /// <summary>
        /// Records the module's type under its ProgId, as registration does for Office.
        /// </summary>
        public static void ADXRegister(Type t)
        {
            Registered[ProgId(t)] = t;
        }

        public static void ADXUnregister(Type t)
        {
            Registered.Remove(ProgId(t));
        }

        /// <summary>
        /// Host's side: creates the module registered under the ProgId and connects it to the host application.
        /// </summary>
        public static ADXAddinModule Connect(string progId, object hostApplication)
        {
            var module = (ADXAddinModule) Activator.CreateInstance(Registered[progId]);
            module.HostApplication = hostApplication;
            CurrentInstance = module;
            return module;
        }

        /// <summary>
        /// Host's side: the host is about to build the ribbon with this id.
        /// </summary>
        public void RaiseRibbonBeforeCreate(string ribbonId)
        {
            OnRibbonBeforeCreate?.Invoke(this, ribbonId);
        }

        private static string ProgId(Type t)
        {
            return ((ProgIdAttribute) Attribute.GetCustomAttribute(t, typeof(ProgIdAttribute))).Value;
        }
    }

    public class ADXRibbonControl : Component
    {
        public ADXRibbonControl(IContainer container)
        {
            container.Add(this);
        }

        public string Caption { get; set; }
        public string Id { get; set; }
        public ADXRibbons Ribbons { get; set; }
        public Color ImageTransparentColor { get; set; }
        public List<ADXRibbonControl> Controls { get; } = new List<ADXRibbonControl>();
    }

    public class ADXRibbonTab : ADXRibbonControl
    {
        public ADXRibbonTab(IContainer container) : base(container)
        {
        }

        public string IdMso { get; set; }
    }

    public class ADXRibbonGroup : ADXRibbonControl
    {
        public ADXRibbonGroup(IContainer container) : base(container)
        {
        }
    }

    public class ADXRibbonButton : ADXRibbonControl
    {
        public ADXRibbonButton(IContainer container) : base(container)
        {
        }

        public int Image { get; set; }
        public ImageList ImageList { get; set; }
        public ADXRibbonXControlSize Size { get; set; }

        public event ADXRibbonOnAction_EventHandler OnClick;

        /// <summary>
        /// Host's side: the user clicked the button in a window whose ribbon control has this context.
        /// </summary>
        public void PerformClick(object context)
        {
            OnClick?.Invoke(this, new RibbonControl { Context = context }, false);
        }

        private class RibbonControl : IRibbonControl
        {
            public object Context { get; set; }
        }
    }
}
