// Stand-in for Visual Studio's package host (Microsoft.VisualStudio.Shell): Visual Studio can't run
// here, so these plain classes give the package the services, pages and menu commands it asks for.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualStudio.Shell.Interop;

namespace Microsoft.VisualStudio.Shell
{
    /// <summary>
    /// A package as the host sees it: sited once, then asked for services and option pages.
    /// </summary>
    public abstract class Package : IServiceProvider
    {
        private IServiceProvider site;
        private string settingsFolder;
        private OleMenuCommandService menuCommandService;
        private readonly Dictionary<Type, DialogPage> pages = new Dictionary<Type, DialogPage>();

        /// <summary>
        /// Hands the package the host's services and the folder where its pages store their
        /// settings, then initializes it, as siting a package in Visual Studio does.
        /// </summary>
        public void SetSite(IServiceProvider hostServices, string pageSettingsFolder)
        {
            // Visual Studio's SetSite takes only the OLE service provider and returns an HRESULT.
            // The settings folder is an extra argument of this stub, whose pages store settings in
            // files rather than in Visual Studio's settings store.
            site = hostServices;
            settingsFolder = pageSettingsFolder;
            Initialize();
        }

        protected virtual void Initialize()
        {
        }

        protected virtual int QueryClose(out bool canClose)
        {
            canClose = true;
            return 0;
        }

        public object GetService(Type serviceType)
        {
            if (serviceType == typeof(IMenuCommandService))
            {
                if (menuCommandService == null)
                {
                    menuCommandService = new OleMenuCommandService(this);
                }
                return menuCommandService;
            }
            return site?.GetService(serviceType);
        }

        /// <summary>
        /// Creates each page once, sites it and loads its stored settings; later calls return it.
        /// </summary>
        public DialogPage GetDialogPage(Type dialogPageType)
        {
            DialogPage page;
            if (!pages.TryGetValue(dialogPageType, out page))
            {
                page = (DialogPage)Activator.CreateInstance(dialogPageType);
                page.Site = new PageSite(this, page);
                if (settingsFolder != null)
                {
                    page.SettingsFile = Path.Combine(settingsFolder, dialogPageType.FullName + ".settings");
                }
                page.LoadSettingsFromStorage();
                pages[dialogPageType] = page;
            }
            return page;
        }

        private sealed class PageSite : ISite
        {
            private readonly Package package;

            public PageSite(Package package, IComponent component)
            {
                this.package = package;
                Component = component;
            }

            public IComponent Component { get; }
            public IContainer Container => null;
            public bool DesignMode => false;
            public string Name { get; set; }
            public object GetService(Type serviceType) => package.GetService(serviceType);
        }
    }

    /// <summary>
    /// The package's menu commands: added by the commands and invoked by the host.
    /// </summary>
    public class OleMenuCommandService : MenuCommandService
    {
        public OleMenuCommandService(IServiceProvider serviceProvider) : base(serviceProvider)
        {
        }
    }

    public static class VsShellUtilities
    {
        public static int ShowMessageBox(IServiceProvider serviceProvider, string message, string title, OLEMSGICON icon, OLEMSGBUTTON msgButton, OLEMSGDEFBUTTON defaultButton)
        {
            // This stub ignores the service provider, icon and both button arguments and always
            // shows one OK button with the information icon. Visual Studio's ShowMessageBox uses
            // the given icon and buttons.
            return (int)MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class PackageRegistrationAttribute : Attribute
    {
        public bool UseManagedResourcesOnly { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class InstalledProductRegistrationAttribute : Attribute
    {
        public InstalledProductRegistrationAttribute(string productName, string productDetails, string productId)
        {
            ProductName = productName;
            ProductDetails = productDetails;
            ProductId = productId;
        }

        public string ProductName { get; }
        public string ProductDetails { get; }
        public string ProductId { get; }
        public int IconResourceID { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ProvideMenuResourceAttribute : Attribute
    {
        public ProvideMenuResourceAttribute(string resourceID, int version)
        {
            ResourceID = resourceID;
            Version = version;
        }

        public string ResourceID { get; }
        public int Version { get; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class ProvideOptionPageAttribute : Attribute
    {
        public ProvideOptionPageAttribute(Type pageType, string categoryName, string pageName, short categoryResourceID, short pageNameResourceID, bool supportsAutomation)
        {
            PageType = pageType;
            CategoryName = categoryName;
            PageName = pageName;
            CategoryResourceID = categoryResourceID;
            PageNameResourceID = pageNameResourceID;
            SupportsAutomation = supportsAutomation;
        }

        public Type PageType { get; }
        public string CategoryName { get; }
        public string PageName { get; }
        public short CategoryResourceID { get; }
        public short PageNameResourceID { get; }
        public bool SupportsAutomation { get; }
        public int Sort { get; set; }
    }
}

namespace Microsoft.VisualStudio.Shell.Interop
{
    public enum OLEMSGICON
    {
        OLEMSGICON_INFO = 3
    }

    public enum OLEMSGBUTTON
    {
        OLEMSGBUTTON_OK = 0
    }

    public enum OLEMSGDEFBUTTON
    {
        OLEMSGDEFBUTTON_FIRST = 0
    }
}
