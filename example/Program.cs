// A stand-in for Visual Studio's part, and no more: it sites the package, makes an editor box the
// active view, builds the Tools menu from the command table and shows the option pages.
using System;
using System.ComponentModel.Design;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.TextManager.Interop;
using SQLinFormVSIX;

namespace Example
{
    /// <summary>
    /// Hosts the package outside Visual Studio: it registers a TextManager as the SVsTextManager
    /// service, sites the package with a settings folder under the user's application data, and
    /// runs MainForm.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            // The same TextManager goes to the service container and to MainForm, so a package
            // lookup of SVsTextManager reaches the view MainForm sets.
            TextManager textManager = new TextManager();
            ServiceContainer services = new ServiceContainer();
            services.AddService(typeof(SVsTextManager), textManager);
            SQLinFormCommandPackage package = new SQLinFormCommandPackage();
            package.SetSite(services, Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SQLinFormVSIX"));
            // Stored once at start, so that the trial start date is kept from the first run.
            package.GetDialogPage(typeof(OptionsLicenseDialog)).SaveSettingsToStorage();
            Application.Run(new MainForm(package, textManager));
        }
    }

    internal sealed class MainForm : Form
    {
        public MainForm(SQLinFormCommandPackage package, TextManager textManager)
        {
            Text = "SQLinForm";
            Size = new Size(900, 700);
            TextBox editor = new TextBox { Multiline = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Both, WordWrap = false, Font = new Font("Courier New", 10F) };
            // Set before any menu command can run, so commands find an active view.
            textManager.ActiveView = new TextBoxView(editor);

            IMenuCommandService commands = (IMenuCommandService)package.GetService(typeof(IMenuCommandService));
            ToolStripMenuItem tools = new ToolStripMenuItem("Tools");
            // The command table must lie next to the executable; Load throws if it is missing.
            XDocument table = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SQLinFormCommandPackage.vsct"));
            // The table's elements live in the root's namespace, so every lookup is prefixed with
            // it.
            XNamespace ns = table.Root.Name.Namespace;
            foreach (XElement button in table.Descendants(ns + "Button"))
            {
                // First throws if no GuidSymbol is named like the button's guid attribute.
                XElement commandSet = table.Descendants(ns + "GuidSymbol").First(g => g.Attribute("name").Value == button.Attribute("guid").Value);
                XElement id = commandSet.Elements(ns + "IDSymbol").First(s => s.Attribute("name").Value == button.Attribute("id").Value);
                // IDSymbol values are read as hexadecimal, and base 16 accepts a leading "0x":
                // "0x0100" gives 256.
                CommandID command = new CommandID(new Guid(commandSet.Attribute("value").Value), Convert.ToInt32(id.Attribute("value").Value, 16));
                // Each item carries its own CommandID from this pass of the loop and invokes it
                // through the package's IMenuCommandService. The label is the button's first
                // ButtonText.
                tools.DropDownItems.Add(button.Descendants(ns + "ButtonText").First().Value, null, (sender, e) => commands.GlobalInvoke(command));
            }
            tools.DropDownItems.Add(new ToolStripSeparator());
            // A new OptionsForm is created on each click and shown modally with MainForm as owner.
            tools.DropDownItems.Add("Options...", null, (sender, e) => new OptionsForm(package).ShowDialog(this));
            MenuStrip menu = new MenuStrip();
            menu.Items.Add(tools);
            Controls.Add(editor);
            // Added after the editor so that docking gives the menu its top strip before the
            // editor fills the rest.
            Controls.Add(menu);
            MainMenuStrip = menu;
        }
    }

    /// <summary>
    /// Tools > Options: the package's pages in a tree; OK applies the pages that were shown.
    /// </summary>
    internal sealed class OptionsForm : Form
    {
        /// <summary>
        /// Pages displayed at least once, without duplicates, in the order they were first shown;
        /// only these are applied on OK.
        /// </summary>
        private readonly List<DialogPage> shown = new List<DialogPage>();
        /// <summary>
        /// The page now in the panel; null until a page node is first selected.
        /// </summary>
        private DialogPage current;

        public OptionsForm(Package package)
        {
            Text = "Options";
            Size = new Size(1300, 850);
            TreeView tree = new TreeView { Dock = DockStyle.Left, Width = 200, HideSelection = false };
            Panel pagePanel = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
            // Pages come from ProvideOptionPage attributes declared on the package's own type and
            // are ordered by Sort. A category node is created on first use, so pages that share
            // CategoryName group under one node.
            foreach (ProvideOptionPageAttribute page in package.GetType().GetCustomAttributes(typeof(ProvideOptionPageAttribute), false).Cast<ProvideOptionPageAttribute>().OrderBy(p => p.Sort))
            {
                TreeNode category = tree.Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == page.CategoryName) ?? tree.Nodes.Add(page.CategoryName);
                // Tag holds the page type; category nodes keep a null Tag.
                category.Nodes.Add(new TreeNode(page.PageName) { Tag = page.PageType });
            }
            tree.ExpandAll();
            // Moving to another page asks the current one to Deactivate, and false cancels the
            // move. Selecting a category node is never cancelled.
            tree.BeforeSelect += (sender, e) => e.Cancel = e.Node.Tag != null && current != null && !current.Deactivate();
            tree.AfterSelect += (sender, e) =>
            {
                // A category node shows nothing and leaves the current page in place.
                if (e.Node.Tag == null)
                {
                    return;
                }
                current = package.GetDialogPage((Type)e.Node.Tag);
                Control window = (Control)current.HostWindow;
                // The panel is cleared first, so only one page window is shown at a time.
                pagePanel.Controls.Clear();
                pagePanel.Controls.Add(window);
                // Activate runs after the window has been placed in the panel.
                current.Activate();
                if (!shown.Contains(current))
                {
                    shown.Add(current);
                }
            };
            Button ok = new Button { Text = "OK" };
            // Cancel closes through its DialogResult without applying anything; CancelButton makes
            // Escape do the same.
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            ok.Click += (sender, e) =>
            {
                // All stops at the first Apply that returns false: with pages A and B shown, a
                // failing A leaves B unapplied and the form stays open.
                if (shown.All(page => page.Apply()))
                {
                    Close();
                }
            };
            // With right-to-left flow and cancel added first, Cancel sits at the far right and OK
            // to its left.
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 40 };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            // The panel is added first, so the buttons dock to the bottom and the tree to the left
            // before the panel fills what is left.
            Controls.Add(pagePanel);
            Controls.Add(tree);
            Controls.Add(buttons);
            CancelButton = cancel;
        }
    }
}
