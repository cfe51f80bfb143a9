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
    /// Command handler
    /// </summary>
    internal sealed class SQLinFormCommand
    {
        /// <summary>
        /// Command ID.
        /// </summary>
        public const int CommandId = 0x0100;

        /// <summary>
        /// Command menu group (command set GUID).
        /// </summary>
        public static readonly Guid CommandSet = new Guid("47205f34-2a25-42c9-83b6-260aff5aa94f");

        /// <summary>
        /// VS Package that provides this command, not null.
        /// </summary>
        private readonly Package package;

        /// <summary>
        /// Initializes a new instance of the <see cref="SQLinFormCommand"/> class.
        /// Adds our command handlers for menu (commands must exist in the command table file)
        /// </summary>
        /// <param name="package">Owner package, not null.</param>
        private SQLinFormCommand(Package package)
        {
            if (package == null)
            {
                throw new ArgumentNullException("ppackage");
            }

            this.package = package;

            // The package is the service provider. When no OleMenuCommandService comes back,
            // nothing is registered and this handler is never called.
            OleMenuCommandService commandService = this.ServiceProvider.GetService(typeof(IMenuCommandService)) as OleMenuCommandService;
            if (commandService != null)
            {
                // CommandSet and CommandId 0x0100 must match the button in the command table. The
                // other command classes share this GUID and differ only in their id.
                CommandID menuCommandID = new CommandID(CommandSet, CommandId);
                MenuCommand menuItem = new MenuCommand(this.MenuItemCallback, menuCommandID);
                commandService.AddCommand(menuItem);               
            }            
        }
        
        /// <summary>
        /// Gets the instance of the command.
        /// </summary>
        public static SQLinFormCommand Instance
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
            // Called once from the package's Initialize. Each call builds a new handler and
            // registers its menu command again.
            Instance = new SQLinFormCommand(package);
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
            // This is null when no editor view has focus, and the click then does nothing.
            IWpfTextViewHost viewHost = GetCurrentViewHost();

            if (viewHost != null)
            {
                // The owning package must be a SQLinFormCommandPackage, or this cast throws.
                FormatSQLFromViewHost fvh = new FormatSQLFromViewHost(viewHost, (SQLinFormCommandPackage)package);      // constructor is trigged here
                // This command always formats with profile 0.
                fvh.formatProfile(0);
            }            
        }

        private IWpfTextViewHost GetCurrentViewHost()
        {
            IVsTextManager textManager = this.ServiceProvider.GetService(typeof(SVsTextManager)) as IVsTextManager;

            IVsTextView textView = null;
            // A value of 1 asks only for a view that has focus. Without one, textView stays null.
            int mustHaveFocus = 1;
            textManager.GetActiveView(mustHaveFocus, null, out textView);

            // now get the text view host
            IVsUserData userData = textView as IVsUserData;
            // This covers both cases: no active view, and a view that carries no user data.
            if (userData == null)
            {
                return null;
            }

            Guid guidViewHost = DefGuidList.guidIWpfTextViewHost;
            object holder;
            // The WPF view host is stored in the view's user data under the guidIWpfTextViewHost
            // key.
            userData.GetData(ref guidViewHost, out holder);
            // A null holder gives a null host. An object of any other type makes this cast throw.
            IWpfTextViewHost viewHost = (IWpfTextViewHost)holder;
            return viewHost;
        }
    }
}
