using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using Microsoft.VisualStudio.Editor;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.Text.Operations;
using Microsoft.VisualStudio.Text.Adornments;
using Microsoft.VisualStudio.TextManager.Interop;
using System.Drawing.Imaging;
using System.Windows;
using System.Linq;

namespace SQLinFormVSIX
{
    /// <summary>
    /// Command handler for toggleSQLinForm3
    /// </summary>
    internal sealed class SQLinFormCommand3
    {
        /// <summary>
        /// Command ID.
        /// </summary>
        public const int CommandId = 0x1023;

        /// <summary>
        /// Command menu group (command set GUID).
        /// </summary>
        public static readonly Guid CommandSet = new Guid("47205f34-2a25-42c9-83b6-260aff5aa94f");

        /// <summary>
        /// VS Package that provides this command, not null.
        /// </summary>
        private readonly Package package;

        /// <summary>
        /// Initializes a new instance of the <see cref="SQLinFormCommand3"/> class.
        /// Adds our command handlers for menu (commands must exist in the command table file)
        /// </summary>
        /// <param name="package">Owner package, not null.</param>
        private SQLinFormCommand3(Package package)
        {
            if (package == null)
            {
                throw new ArgumentNullException("ppackage");
            }

            this.package = package;

            // The package is the service provider. If no OleMenuCommandService is returned, this
            // command is never registered and its callback never runs.
            OleMenuCommandService commandService = this.ServiceProvider.GetService(typeof(IMenuCommandService)) as OleMenuCommandService;
            if (commandService != null)
            {
                // CommandId 0x1023 under the shared CommandSet GUID must match the button defined
                // in the command table.
                CommandID menuCommandID = new CommandID(CommandSet, CommandId);
                MenuCommand menuItem = new MenuCommand(this.MenuItemCallback, menuCommandID);
                commandService.AddCommand(menuItem);
                                
            }            
        }

        /// <summary>
        /// Gets the instance of the command.
        /// </summary>
        public static SQLinFormCommand3 Instance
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
            // Called once from the package's Initialize. A second call would build another handler
            // and register the command again.
            Instance = new SQLinFormCommand3(package);
        }

        /// <summary>
        /// This function is the callback used to execute the command when the menu item is clicked.
        /// See the constructor to see how the menu item is associated with this function using
        /// OleMenuCommandService service and MenuCommand class.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event args.</param>
        private void MenuItemCallback(object sender, EventArgs e)
        {
            // This is null when no editor view has focus, and nothing is formatted.
            IWpfTextViewHost viewHost = GetCurrentViewHost();
            if (viewHost != null)
            {
                // The cast requires the owning package to be a SQLinFormCommandPackage and throws
                // otherwise.
                FormatSQLFromViewHost fvh = new FormatSQLFromViewHost(viewHost, (SQLinFormCommandPackage)package);
                // This command always formats with profile 3.
                fvh.formatProfile(3);
            }
        }

        private IWpfTextViewHost GetCurrentViewHost()
        {
            IVsTextManager textManager = this.ServiceProvider.GetService(typeof(SVsTextManager)) as IVsTextManager;

            IVsTextView textView = null;
            // A value of 1 asks only for a view that has focus. Without one, textView is left
            // null.
            int mustHaveFocus = 1;
            textManager.GetActiveView(mustHaveFocus, null, out textView);
            
            // now get the text view host
            IVsUserData userData = textView as IVsUserData;
            // This is reached both when there is no active view and when the view has no user
            // data.
            if (userData == null)
            {
                return null;
            }

            Guid guidViewHost = DefGuidList.guidIWpfTextViewHost;
            object holder;
            // The view host is fetched from the view's user data by the guidIWpfTextViewHost key.
            userData.GetData(ref guidViewHost, out holder);
            // A null holder yields a null host. A holder of another type makes the cast throw.
            IWpfTextViewHost viewHost = (IWpfTextViewHost)holder;
            return viewHost;
        }
    }
}
