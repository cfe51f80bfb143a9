using System;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualStudio.TextManager.Interop;
using IServiceProvider = System.IServiceProvider;


using System.Runtime.InteropServices;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Editor;

using SQLFormatter;

namespace SQLinFormVSIX
{
    /// <summary>
    /// Command handler
    /// </summary>
    internal sealed class SQLinFormCommand2
    {
        /// <summary>
        /// Command ID.
        /// </summary>
        public const int CommandId = 4130;

        /// <summary>
        /// Command menu group (command set GUID).
        /// </summary>
        public static readonly Guid CommandSet = new Guid("47205f34-2a25-42c9-83b6-260aff5aa94f");

        /// <summary>
        /// VS Package that provides this command, not null.
        /// </summary>
        private readonly Package package;

        /// <summary>
        /// Initializes a new instance of the <see cref="SQLinFormCommand2"/> class.
        /// Adds our command handlers for menu (commands must exist in the command table file)
        /// </summary>
        /// <param name="package">Owner package, not null.</param>
        private SQLinFormCommand2(Package package)
        {
            if (package == null)
            {
                throw new ArgumentNullException("ppackage");
            }

            this.package = package;

            // If the menu command service is unavailable, the command is never registered and the
            // menu item does nothing.
            OleMenuCommandService commandService = this.ServiceProvider.GetService(typeof(IMenuCommandService)) as OleMenuCommandService;
            if (commandService != null)
            {
                // The pair of CommandSet and CommandId must match an entry in the command table.
                // This command shares its set with the profile 1 command, so the two IDs must stay
                // distinct.
                var menuCommandID = new CommandID(CommandSet, CommandId);
                var menuItem = new MenuCommand(this.MenuItemCallback, menuCommandID);
                commandService.AddCommand(menuItem);
            }
        }

        /// <summary>
        /// Gets the instance of the command.
        /// </summary>
        public static SQLinFormCommand2 Instance
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the service provider from the owner package.
        /// </summary>
        private IServiceProvider ServiceProvider
        {
            get
            {
                return this.package;
            }
        }

        /// <summary>
        /// Initializes the singleton instance of the command.
        /// </summary>
        /// <param name="package">Owner package, not null.</param>
        public static void Initialize(Package package)
        {
            // Each call builds a new instance and registers another handler for the same command
            // ID.
            Instance = new SQLinFormCommand2(package);
        }

        /// <summary>
        /// Formats the SQL of the active text view with profile 2
        /// </summary>
        private void MenuItemCallback(object sender, EventArgs e)
        {
            IWpfTextViewHost viewHost = GetCurrentViewHost();
            if (viewHost != null)
            {
                // The cast assumes the owner is a SQLinFormCommandPackage. Any other Package makes
                // it throw InvalidCastException.
                FormatSQLFromViewHost sn = new FormatSQLFromViewHost(viewHost, (SQLinFormCommandPackage) package);
                sn.formatProfile(2);
            }
        }

        private IWpfTextViewHost GetCurrentViewHost()
        {
            IVsTextManager txtMgr = this.ServiceProvider.GetService(typeof(SVsTextManager)) as IVsTextManager;
            IVsTextView vTextView = null;   
            int mustHaveFocus = 1;
            // With mustHaveFocus set to 1, only a view that has focus is returned. If no view has
            // focus, vTextView stays null, so userData below is null and the method returns null.
            txtMgr.GetActiveView(mustHaveFocus, null, out vTextView);
            IVsUserData userData = vTextView as IVsUserData;
            if (userData == null)
            {
                return null; // No text view is currently open
            }
            Guid wpfTextViewHostGuid = Microsoft.VisualStudio.Editor.DefGuidList.guidIWpfTextViewHost;
            object host;
            userData.GetData(ref wpfTextViewHostGuid, out host);
            // This cast throws if the data stored under the host GUID is not an IWpfTextViewHost.
            return ((IWpfTextViewHost)host);
        }
    }
}
