/*
 * Main Options page: the constructor lists each setting with its profile position and a lambda
 * that stores the value in the licence page. The base class wires up the handlers, the restoring
 * from profile strings and the preview of a short select statement. The lambdas read pageL only
 * when they run, after Initialise has set it.
 */
namespace SQLinFormVSIX
{
    /// <summary>
    /// Main Options: the output and input language, the variable name, the widths, keyword
    /// justification, indentation and the no-format markers.
    /// </summary>
    public class OptionsVS1UserControl : OptionsPageUserControl
    {
        /// <summary>
        /// The languages in the order of profile position 1.
        /// </summary>
        internal static readonly string[] Languages =
        {
            "SQL", "ASP StringBuilder", "C# StringBuilder(1)", "C# StringBuilder(2)", "Concatenated SQL",
            "Java StringBuffer(1)", "Java StringBuffer(2)", "Java String(1)", "Java String(2)", "MSSQL String",
            "Pascal String", "PHP String(1)", "PHP String(2)", "PowerBuilder", "VB String(1)", "VB String(2)",
            "VB String(3)", "VB String(4)", "VB StringBuilder"
        };

        internal OptionsVS1Dialog optionsVisualStudioDialog;

        public OptionsVS1UserControl()
            : base("select a, b as bee from t1 where x = 1 and y = 'z' order by a;")
        {
            AddHeading("Output");
            // Position 1 holds an index into Languages; the input combo uses the same list, so an
            // index at position 33 names the same language.
            AddComboBox("Output SQL as:", Languages, v => pageL.OutputSQL = v, 1);
            AddComboBox("Input SQL is:", Languages, v => pageL.InputSQL = v, 33);
            AddTextBox("Variable name:", 54, v => pageL.VariableName = v);
            // The maximum also bounds restoring: a profile value above 99999 is clamped to it.
            AddNumber("Maximum line length:", 22, 99999, v => pageL.MaxLineLength = v);
            AddNumber("Keep SQL shorter than this on one line:", 27, 9999, v => pageL.SmallSQLText = v);
            AddHeading("Keywords and Indentation");
            // Position 34 "True" means right justified; both flags are set, so exactly one of them
            // is true.
            AddRadioButtons("Keywords left justified", "Keywords right justified", 34, v =>
            {
                pageL.JustifyRightKeyword = v;
                pageL.JustifyLeftKeyword = !v;
            });
            AddCheckBox("Indent flexible (content after the keyword)", 79, v => pageL.IndentionFlexible = v);
            AddCheckBox("Double indention after keywords", 8, v => pageL.DoubleIndentionCheckbox = v);
            AddCheckBox("SQL copied from another program", 20, v => pageL.CopiedFromProgram = v);
            AddHeading("No Formatting");
            // The marker texts sit at the two positions after this switch, 106 and 107.
            AddCheckBox("Do not format between the markers", 105, v => pageL.NoFormatBetween = v);
            AddTextBox("Start marker:", 106, v => pageL.NoFormatStartText = v);
            AddTextBox("End marker:", 107, v => pageL.NoFormatEndText = v);
        }
    }
}
