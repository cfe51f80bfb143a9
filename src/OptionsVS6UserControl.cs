/*
 * Builds an options page with one combo box for keyword case, shown with a sample query whose
 * keywords are lower case and whose names are mixed case.
 */
namespace SQLinFormVSIX
{
    /// <summary>
    /// Keywords: the case of the SQL keywords.
    /// </summary>
    public class OptionsVS6UserControl : OptionsPageUserControl
    {
        internal OptionsVS6Dialog optionsVisualStudioDialog;

        public OptionsVS6UserControl()
            : base("select Name, count(*) as Total from Customers where City = 'Paris' group by Name;")
        {
            AddHeading("Keywords");
            AddComboBox("Keyword case:", new[] { "Upper case", "Lower case", "Initial capital", "Unchanged" }, v => pageL.UpperLowerCase = v, 3);
        }
    }
}
