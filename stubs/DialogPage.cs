// Stand-in for Visual Studio's option page (Microsoft.VisualStudio.Shell.DialogPage): the host shows
// its Window and sends it activate, apply and deactivate; its simple public properties are stored in
// a settings file of the folder the host chose, one "Name=value" line each.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Microsoft.VisualStudio.Shell
{
    public class DialogPage : Component
    {
        /// <summary>
        /// Set by the package that creates the page; without it nothing is stored.
        /// </summary>
        internal string SettingsFile { get; set; }

        protected virtual IWin32Window Window
        {
            get { return null; }
        }

        /// <summary>
        /// The window the host shows for this page.
        /// </summary>
        public IWin32Window HostWindow => Window;

        /// <summary>
        /// Host calls; each returns false when the page cancels.
        /// </summary>
        public bool Activate()
        {
            CancelEventArgs e = new CancelEventArgs();
            OnActivate(e);
            return !e.Cancel;
        }

        public bool Apply()
        {
            PageApplyEventArgs e = new PageApplyEventArgs();
            OnApply(e);
            return e.ApplyBehavior == ApplyKind.Apply;
        }

        public bool Deactivate()
        {
            CancelEventArgs e = new CancelEventArgs();
            OnDeactivate(e);
            return !e.Cancel;
        }

        protected virtual void OnActivate(CancelEventArgs e)
        {
        }

        protected virtual void OnApply(PageApplyEventArgs e)
        {
            if (e.ApplyBehavior == ApplyKind.Apply)
            {
                SaveSettingsToStorage();
            }
        }

        protected virtual void OnDeactivate(CancelEventArgs e)
        {
        }

        private IEnumerable<PropertyInfo> StoredProperties()
        {
            return GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0
                    && (p.PropertyType == typeof(string) || p.PropertyType == typeof(bool) || p.PropertyType == typeof(int)
                        || p.PropertyType == typeof(DateTime) || p.PropertyType.IsEnum));
        }

        public virtual void SaveSettingsToStorage()
        {
            if (SettingsFile == null)
            {
                return;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
            File.WriteAllLines(SettingsFile, StoredProperties().Select(p =>
                p.Name + "=" + Uri.EscapeDataString(TypeDescriptor.GetConverter(p.PropertyType).ConvertToInvariantString(p.GetValue(this)) ?? "")));
        }

        public virtual void LoadSettingsFromStorage()
        {
            if (SettingsFile == null || !File.Exists(SettingsFile))
            {
                return;
            }
            Dictionary<string, PropertyInfo> properties = StoredProperties().ToDictionary(p => p.Name);
            foreach (string line in File.ReadAllLines(SettingsFile))
            {
                int equals = line.IndexOf('=');
                PropertyInfo property;
                if (equals > 0 && properties.TryGetValue(line.Substring(0, equals), out property))
                {
                    string value = Uri.UnescapeDataString(line.Substring(equals + 1));
                    property.SetValue(this, TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(value));
                }
            }
        }

        public class PageApplyEventArgs : EventArgs
        {
            public ApplyKind ApplyBehavior { get; set; } = ApplyKind.Apply;
        }

        public enum ApplyKind
        {
            Apply,
            Cancel
        }
    }
}
