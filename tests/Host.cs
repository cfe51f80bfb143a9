/*
 * Stands in for Visual Studio in the tests: each Host sites a new package on a service container
 * holding its own text manager and a settings folder, and deletes that folder on Dispose. Static
 * helpers walk a page's control tree to find controls by text, by their label or as the preview,
 * and split a profile string into fields.
 */
using System;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.TextManager.Interop;
using SQLinFormVSIX;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Plays Visual Studio's part as the example program does: sites the package with a text
    /// manager and a fresh settings folder.
    /// </summary>
    internal sealed class Host : IDisposable
    {
        public readonly string Folder;
        public readonly TextManager TextManager = new TextManager();
        public readonly SQLinFormCommandPackage Package = new SQLinFormCommandPackage();

        public Host(string folder = null)
        {
            // A GUID-named temp folder keeps each host's settings apart; passing an existing
            // folder lets a second host read what the first stored.
            Folder = folder ?? Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            ServiceContainer services = new ServiceContainer();
            services.AddService(typeof(SVsTextManager), TextManager);
            Package.SetSite(services, Folder);
        }

        public OptionsLicenseDialog Licence => (OptionsLicenseDialog)Package.GetDialogPage(typeof(OptionsLicenseDialog));

        /// <summary>
        /// Shows a page as the options dialog does: its window, then activate.
        /// </summary>
        public Control Open(Type pageType)
        {
            DialogPage page = Package.GetDialogPage(pageType);
            Control window = (Control)page.HostWindow;
            page.Activate();
            return window;
        }

        public void Dispose()
        {
            if (Directory.Exists(Folder))
            {
                Directory.Delete(Folder, true);
            }
        }

        public static T Find<T>(Control root, string text) where T : Control
        {
            // First throws if no control of type T has exactly this text.
            return All(root).OfType<T>().First(c => c.Text == text);
        }

        /// <summary>
        /// The control that stands beside the label with this text.
        /// </summary>
        public static T Beside<T>(Control root, string label) where T : Control
        {
            Label found = Find<Label>(root, label);
            // Relies on the control sitting at the next index in the label's parent; the cast
            // throws if it is another type.
            return (T)found.Parent.Controls[found.Parent.Controls.IndexOf(found) + 1];
        }

        public static string Preview(Control root) => All(root).OfType<RichTextBox>().First().Text;

        public static void Click(Button button)
        {
            // Calls the protected OnClick, so the button's Click handlers run without a user
            // click.
            typeof(Button).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Fields are 1-based: Position("a|b|c", 2) gives "b".
        /// </summary>
        public static string Position(string profile, int position) => profile.Split('|')[position - 1];

        /// <summary>
        /// Depth-first, each control before its children, so First returns the earliest match in
        /// that order.
        /// </summary>
        private static Control[] All(Control root) => root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c))).ToArray();
    }
}
