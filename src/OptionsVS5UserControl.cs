namespace SQLinFormVSIX
{
    /// <summary>
    /// White Spaces: the spaces around commas, brackets and comparison operators.
    /// </summary>
    public class OptionsVS5UserControl : OptionsPageUserControl
    {
        internal OptionsVS5Dialog optionsVisualStudioDialog;

        public OptionsVS5UserControl()
            : base("select f(a),b ,  c from t\n\nwhere a=1 and b  <>  2;")
        {
            AddHeading("White Spaces");
            // Each choice is stored as one true flag among the positions, listed by index.
            AddComboBox("Comma:", new[] { "unchanged", "no spaces", "one space before", "one space after", "one space around" }, v => pageL.SpaceCommaChoice = v, 40, 41, 43, 42, 44);
            AddComboBox("Brackets:", new[] { "unchanged", "no spaces", "one space inside", "one space outside", "one space around" }, v => pageL.SpaceBracketChoice = v, 36, 39, 38, 67, 37);
            AddComboBox("Operators:", new[] { "unchanged", "no spaces", "one space around" }, v => pageL.SpaceOperatorChoice = v, 45, 46, 47);
            AddCheckBox("Suppress repeated spaces", 6, v => pageL.SuppressSpaces = v);
            AddCheckBox("Keep empty lines", 72, v => pageL.KeepEmptyLines = v);
        }
    }
}
