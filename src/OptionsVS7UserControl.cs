/*
 * Builds the options page for INSERT brackets and for the parameter and IF/WHILE condition
 * brackets of stored procedures, and binds each control by a lambda to a pageL property. The
 * sample holds one INSERT and one procedure whose parameter list and AND-joined IF condition give
 * every group below something to act on.
 */
namespace SQLinFormVSIX
{
    /// <summary>
    /// Insert Statement: the brackets of INSERT, and those of stored procedures.
    /// </summary>
    public class OptionsVS7UserControl : OptionsPageUserControl
    {
        internal OptionsVS7Dialog optionsVisualStudioDialog;

        public OptionsVS7UserControl()
            : base("insert into t (a, b, c) values (1, 'x', 2);\n" +
                   "create procedure p (@a int, @b int) as begin if (@a = 1 and @b = 2) select @a; end;")
        {
            AddHeading("Insert Statement");
            // There are four separate boxes, one for each side of "(" and one for each side of
            // ")", followed by indentation of the content. Both procedure groups below repeat this
            // pattern.
            AddCheckBox("Line break before \" ( \"", 108, v => pageL.LinebreakBeforeOpenInsertBracket = v);
            AddCheckBox("Line break after \" ( \"", 109, v => pageL.LinebreakAfterOpenInsertBracket = v);
            AddCheckBox("Line break before \" ) \"", 110, v => pageL.LinebreakBeforeCloseInsertBracket = v);
            AddCheckBox("Line break after \" ) \"", 111, v => pageL.LinebreakAfterCloseInsertBracket = v);
            AddCheckBox("Indent the bracket's content", 112, v => pageL.IndentInsertBracket = v);
            // Offers the strings "1" to "4". In the formatter tests, setNumCommasINSERT(2) puts
            // two columns or two values on each line.
            AddComboBox("Columns per line:", new[] { "1", "2", "3", "4" }, v => pageL.NumCommasINSERT = v, 149);
            AddHeading("Stored Procedures: parameter brackets");
            AddCheckBox("Line break before parameter \" ( \"", 100, v => pageL.SPlinebreakBeforeParmBracket = v);
            AddCheckBox("Line break after parameter \" ( \"", 101, v => pageL.SPlinebreakAfterParmBracket = v);
            AddCheckBox("Line break before parameter \" ) \"", 103, v => pageL.SPlinebreakBeforeCloseParmBracket = v);
            AddCheckBox("Line break after parameter \" ) \"", 104, v => pageL.SPlinebreakAfterCloseParmBracket = v);
            AddCheckBox("Indent parameters", 102, v => pageL.SPindentParmBracket = v);
            // This group covers the brackets after IF and WHILE. It adds breaks before and after
            // AND/OR inside those conditions, which the sample's "@a = 1 and @b = 2" exercises.
            AddHeading("Stored Procedures: IF / WHILE conditions");
            AddCheckBox("Line break before condition \" ( \"", 93, v => pageL.SPlinebreakBeforeConditionBracket = v);
            AddCheckBox("Line break after condition \" ( \"", 94, v => pageL.SPlinebreakAfterConditionBracket = v);
            AddCheckBox("Line break before condition \" ) \"", 98, v => pageL.SPlinebreakBeforeCloseConditionBracket = v);
            AddCheckBox("Line break after condition \" ) \"", 99, v => pageL.SPlinebreakAfterCloseConditionBracket = v);
            AddCheckBox("Indent conditions", 97, v => pageL.SPindentConditionBracket = v);
            AddCheckBox("Line break before AND/OR", 95, v => pageL.SPlinebreakBeforeAND = v);
            AddCheckBox("Line break after AND/OR", 96, v => pageL.SPlinebreakAfterAND = v);
        }
    }
}
