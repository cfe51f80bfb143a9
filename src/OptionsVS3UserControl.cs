/*
 * Builds the options page for indentation, alignment and comments. The base constructor receives a
 * sample SQL text. Headings and controls are then added in the order they appear, and each control
 * is bound by a lambda that copies its value to a property of pageL.
 */
namespace SQLinFormVSIX
{
    using System.Linq;

    /// <summary>
    /// Alignment &amp; Comments: the indentation width, joins, alignments and comments.
    /// </summary>
    public class OptionsVS3UserControl : OptionsPageUserControl
    {
        internal OptionsVS3Dialog optionsVisualStudioDialog;

        /// <summary>
        /// The sample has items of different widths with AS, line comments after items, a join with
        /// ON, an AND condition and an UPDATE SET list, which gives one case for each option below.
        /// </summary>
        public OptionsVS3UserControl()
            : base("select a as x, bbbb as y, -- the columns\n" +
                   "  c as zz -- and one more\n" +
                   "from t1 inner join t2 on t1.id = t2.id\n" +
                   "where a = 1 and bbbb = 2;\n" +
                   "update t set a = 1, bbbb = 2;")
        {
            AddHeading("Indentation");
            // Enumerable.Range(1, 10) yields the strings "1" to "10", so a width of zero cannot be
            // chosen.
            AddComboBox("Spaces per level:", Enumerable.Range(1, 10).Select(n => n.ToString()).ToArray(), v => pageL.NumberOfSpaces = v, 2);
            AddCheckBox("Indent JOIN", 68, v => pageL.IndentJOIN = v);
            AddCheckBox("Indent ON", 131, v => pageL.IndentJOIN_ON = v);
            AddHeading("Alignment");
            AddCheckBox("Align list items after commas", 66, v => pageL.AlignCommas = v);
            AddCheckBox("Align comparison operators", 32, v => pageL.AlignOperators = v);
            AddCheckBox("Align AS", 49, v => pageL.AlignAlias = v);
            AddCheckBox("AS at a fixed column", 73, v => pageL.alignmentAsPosition = v);
            AddNumber("Column of AS:", 74, 999, v => pageL.alignmentAsPositionNumber = v);
            AddCheckBox("Align = in SET", 31, v => pageL.AlignEqual = v);
            AddCheckBox("Align line comments", 50, v => pageL.AlignLineComments = v);
            AddHeading("Comments");
            AddCheckBox("Delete comments", 35, v => pageL.DeleteComments = v);
            AddCheckBox("Line break before block comments", 77, v => pageL.LinebreakBlockComments = v);
            AddCheckBox("Indent comments in brackets", 116, v => pageL.IndentParaComment = v);
            AddCheckBox("Line break before line comments", 76, v => pageL.LinebreakBeforeLineComment = v);
            AddCheckBox("Replace -- comments with /* */", 57, v => pageL.ReplaceComment = v);
        }
    }
}
