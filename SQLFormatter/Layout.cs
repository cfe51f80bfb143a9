/*
 * Formats one piece of SQL text into a list of output lines. Format tokenizes the text, dropping
 * or rewriting comments as the options say, and walks the tokens one at a time through Step. Step
 * hands each token to a handler that pushes or pops Frames on a nesting stack and appends text to
 * the current Line. A line break is either made at once (Break/NewLine) or deferred by storing its
 * column in pending, which Realize turns into a new line when the next token is put. While the
 * inline counter is above zero, all breaks are ignored so a short statement or bracket group stays
 * on one line. After the last token, three passes pad lines so that operators, AS aliases and
 * trailing line comments line up, and Render adds indentation and wraps lines at the page width.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SQLFormatter
{
    /// <summary>
    /// Lays the tokens of one piece of SQL out in lines, then aligns, justifies and wraps them.
    /// Positions are columns counted from 0; one level is indentWidth columns.
    /// </summary>
    internal sealed class Layout
    {
        /// <summary>
        /// IsBracket tests Kind &gt;= Select, so non-bracket kinds must be declared before Select
        /// and bracket kinds from Select on; Case sits among them and is excluded by name.
        /// </summary>
        private enum Kind
        {
            Statement,
            Block,
            Select,
            Insert,
            Param,
            Condition,
            ProcCondition,
            CaseBracket,
            Case,
            Inline
        }

        /// <summary>
        /// One level of nesting: a statement, a BEGIN block, a bracket or a CASE.
        /// </summary>
        private sealed class Frame
        {
            public Kind Kind;
            /// <summary>Indentation of the line that holds the opening bracket, CASE or BEGIN.</summary>
            public int Open;
            /// <summary>Column of the clause keywords.</summary>
            public int Base;
            /// <summary>Column of the content that goes on new lines.</summary>
            public int Content;
            /// <summary>
            /// The current clause in upper case with single spaces, such as "GROUP BY", or null
            /// between statements; it drives comma stacking, JOIN and ON handling and
            /// ContinuationCol.
            /// </summary>
            public string Clause;
            /// <summary>
            /// Set on the first token of a statement and cleared by a semicolon or by the END of a
            /// BEGIN block; Step calls StartStatement while it is false.
            /// </summary>
            public bool InStatement;
            /// <summary>
            /// True when this frame raised the inline counter for a short statement, so that
            /// EndInlineStatement lowers it exactly once.
            /// </summary>
            public bool InlineStatement;
            /// <summary>
            /// Length of the longest clause keyword at this nesting level of the statement, used to
            /// right-justify clause keywords.
            /// </summary>
            public int KeywordWidth;
            /// <summary>
            /// Column of the first list item after a clause keyword; -1 means the next Put records
            /// it, and -2 stops recording while the keyword's own words are put.
            /// </summary>
            public int ListFirst = -1;
            /// <summary>
            /// Commas seen since the clause began, so that only every numCommas-th one breaks the
            /// line.
            /// </summary>
            public int Commas;
            /// <summary>
            /// True in WHERE, HAVING and after ON, where AND and OR start new condition lines at
            /// CondCol.
            /// </summary>
            public bool Condition;
            public int CondCol;
            /// <summary>
            /// Id of the operator alignment group for the current condition, or 0 for none; ids
            /// come from the shared blocks counter.
            /// </summary>
            public int OpBlock;
            public int AsBlock;
            /// <summary>
            /// Set by BETWEEN so that the next AND is put as part of the range and does not break a
            /// condition line.
            /// </summary>
            public bool Between;
            /// <summary>
            /// Column of the last join in a FROM clause, or -1; ON indents from it and falls back
            /// to Content.
            /// </summary>
            public int JoinCol = -1;
            /// <summary>
            /// Inside a CASE, true from WHEN until THEN or ELSE, so that AND and OR can break only
            /// within the WHEN test.
            /// </summary>
            public bool InWhen;
            /// <summary>
            /// True until a token is put in this frame; Clause uses it to keep the first keyword of
            /// a bracket beside the bracket.
            /// </summary>
            public bool Empty = true;
            public bool BreakBeforeClose;
            public bool BreakAfterClose;

            /// <summary>
            /// Frames in which clause keywords are recognized and statements start: the top level,
            /// BEGIN blocks and subselect brackets.
            /// </summary>
            public bool StatementCapable => Kind == Kind.Statement || Kind == Kind.Block || Kind == Kind.Select;
            public bool IsBracket => Kind >= Kind.Select && Kind != Kind.Case;
        }

        /// <summary>
        /// One output line before rendering. OpPos, AsPos and CommentPos are indices into Text, not
        /// columns, so a mark's column is Indent plus its index; -1 means no mark. Owner is the
        /// frame in effect when the line's first token was put.
        /// </summary>
        private sealed class Line
        {
            public int Indent;
            public StringBuilder Text = new StringBuilder();
            public bool Blank;
            public int OpBlock;
            public int OpPos = -1;
            public int AsBlock;
            public int AsPos = -1;
            public int CommentPos = -1;
            public Frame Owner;
        }

        /// <summary>
        /// The options that every layout decision reads.
        /// </summary>
        private readonly SQLForm o;
        private readonly List<Line> lines = new List<Line>();
        private readonly List<Frame> stack = new List<Frame>();
        private List<Token> tokens;
        /// <summary>
        /// The line being built; it goes into lines only when it has text, so a break on an empty
        /// line just moves its indent.
        /// </summary>
        private Line cur = new Line();
        /// <summary>
        /// Index of the token being handled; handlers that consume several words advance it to the
        /// last of them, and the loop in Format moves past it.
        /// </summary>
        private int pos;
        /// <summary>
        /// Column of a deferred break, or -1 for none; the next Put starts a new line at this
        /// column.
        /// </summary>
        private int pending = -1;
        /// <summary>
        /// Number of open one-line regions, both short statements and inline brackets; Break and
        /// BreakLater do nothing while it is above zero.
        /// </summary>
        private int inline;
        /// <summary>
        /// Counter that gives each alignment group a new id from 1 upwards, so 0 can mean no group.
        /// </summary>
        private int blocks;
        /// <summary>
        /// prev and prev2 are the last two non-comment tokens put; Spacing and Classify read them.
        /// </summary>
        private Token prev;
        private Token prev2;
        /// <summary>
        /// Spacing forced before the next token put, used once and then cleared.
        /// </summary>
        private string nextSpace;

        public Layout(SQLForm options)
        {
            o = options;
        }

        private int W => o.indentWidth;

        /// <summary>
        /// The bottom Statement frame pushed by Format is never removed: END pops only Case or
        /// Block frames, CloseBracket only down to a bracket, and EndStatement stops at a
        /// statement-capable frame. So Top always exists while tokens are handled.
        /// </summary>
        private Frame Top => stack[stack.Count - 1];

        public List<string> Format(string sql)
        {
            // Blank input returns an empty list before any tokenizing.
            if (sql.Trim().Length == 0)
            {
                return new List<string>();
            }
            // An empty quoteCharacter option falls back to the single quote.
            char quote = o.quoteCharacter.Length > 0 ? o.quoteCharacter[0] : '\'';
            tokens = new List<Token>();
            foreach (Token t in Tokenizer.Tokenize(sql, quote, o.Keywords()))
            {
                if (t.IsComment && o.suppressComment)
                {
                    continue;
                }
                if (t.Kind == TokenKind.LineComment && o.replaceComment)
                {
                    t.Kind = TokenKind.BlockComment;
                    // The first two characters of the line comment are dropped and the rest is
                    // trimmed and wrapped as a block comment, so that code after it can share its
                    // line.
                    t.Text = "/* " + t.Text.Substring(2).Trim() + " */";
                }
                tokens.Add(t);
            }
            // The whole statement starts indentationLevels times W columns in; for example 2
            // levels at W 4 start at column 8.
            int start = o.initialIndentation * W;
            stack.Add(new Frame { Kind = Kind.Statement, Base = start, Content = start });
            cur.Indent = start;
            for (pos = 0; pos < tokens.Count; pos++)
            {
                Step();
            }
            // The last line is kept only if it has text; an empty one only carries an indent.
            if (cur.Text.Length > 0)
            {
                lines.Add(cur);
            }
            // The passes run in this order because each one pads text and shifts the marks behind
            // it; trailing comments are aligned last, against the final widths of the code before
            // them.
            AlignOperators();
            AlignAliases();
            AlignComments();
            return Render();
        }

        /// <summary>
        /// Punctuation is handled before StartStatement, so a semicolon, bracket or comma never
        /// starts a statement; comments bypass it as well.
        /// </summary>
        private void Step()
        {
            Token t = tokens[pos];
            if (t.IsComment)
            {
                Comment(t);
                return;
            }
            switch (t.Kind)
            {
                case TokenKind.Semicolon:
                    EndStatement(t);
                    return;
                case TokenKind.Open:
                    OpenBracket(t);
                    return;
                case TokenKind.Close:
                    CloseBracket(t);
                    return;
                case TokenKind.Comma:
                    Comma(t);
                    return;
            }
            if (Top.StatementCapable && !Top.InStatement)
            {
                StartStatement();
            }
            if (t.Kind == TokenKind.Operator && t.Text == "||")
            {
                // Realize first so that cur.Indent is the indent of the line the concatenation
                // will stand on; the breaks before and after both use that column.
                Realize();
                int col = cur.Indent;
                if (o.linebreakBeforeConcat)
                {
                    Break(col);
                }
                Put(t);
                if (o.linebreakAfterConcat)
                {
                    BreakLater(col);
                }
                return;
            }
            if (t.Keyword)
            {
                Keyword(t);
                return;
            }
            Put(t);
        }

        /// <summary>
        /// Clause keywords are looked for only in statement-capable frames; all other keywords go
        /// through the switch, and those not handled there fall through to Put at the end.
        /// </summary>
        private void Keyword(Token t)
        {
            Frame f = Top;
            int words = 0;
            string clause = f.StatementCapable ? ClauseAt(pos, out words) : null;
            if (clause != null)
            {
                Clause(f, clause, words);
                return;
            }
            switch (t.Upper)
            {
                case "NATURAL":
                case "CROSS":
                case "INNER":
                case "LEFT":
                case "RIGHT":
                case "FULL":
                case "OUTER":
                case "JOIN":
                    // JoinWords returns 0 unless the words run on to JOIN, so LEFT or RIGHT used
                    // as a function name, as in LEFT(, is not taken for a join.
                    int count = JoinWords();
                    if (f.StatementCapable && f.Clause == "FROM" && count > 0)
                    {
                        Join(f, count);
                        return;
                    }
                    break;
                case "ON":
                    if (f.StatementCapable && f.Clause == "FROM")
                    {
                        On(f, t);
                        return;
                    }
                    break;
                case "AND":
                case "OR":
                    AndOr(f, t);
                    return;
                case "BETWEEN":
                    // Only marks the range; the keyword itself is put below.
                    f.Between = true;
                    break;
                case "CASE":
                    Put(t);
                    // Open is the indent of the line holding CASE, and WHEN lines go one level
                    // deeper.
                    stack.Add(new Frame { Kind = Kind.Case, Open = cur.Indent, Content = cur.Indent + W });
                    return;
                case "WHEN":
                case "THEN":
                case "ELSE":
                    if (f.Kind == Kind.Case)
                    {
                        CaseWord(f, t);
                        return;
                    }
                    // An ELSE outside a CASE, as after IF, starts a line of its own at the
                    // statement column.
                    if (t.Upper == "ELSE" && f.StatementCapable)
                    {
                        Starter(f);
                    }
                    break;
                case "END":
                    if (f.Kind == Kind.Case)
                    {
                        if (o.linebreakCase)
                        {
                            Break(f.Open);
                        }
                        Put(t);
                        stack.RemoveAt(stack.Count - 1);
                        return;
                    }
                    if (f.Kind == Kind.Block)
                    {
                        // A block END closes its own inline statement, pops the block, and stands
                        // at the column of the BEGIN; what follows goes to that column too.
                        EndInlineStatement(f);
                        stack.RemoveAt(stack.Count - 1);
                        Break(f.Open);
                        Put(t);
                        BreakLater(f.Open);
                        // The statement that the block belongs to ends with it.
                        Top.InStatement = false;
                        return;
                    }
                    break;
                case "BEGIN":
                    Token next = Next(pos);
                    // BEGIN TRAN and BEGIN TRANSACTION are ordinary statements, not blocks, and
                    // fall through to Put.
                    if (f.StatementCapable && !(next != null && (next.Upper == "TRAN" || next.Upper == "TRANSACTION")))
                    {
                        Break(f.Base);
                        Put(t);
                        // The block's statements go one level deeper than the statement that holds
                        // BEGIN.
                        stack.Add(new Frame { Kind = Kind.Block, Open = f.Base, Base = f.Base + W, Content = f.Base + W });
                        BreakLater(f.Base + W);
                        return;
                    }
                    break;
                case "IF":
                case "WHILE":
                case "DECLARE":
                case "RETURN":
                case "CREATE":
                case "ALTER":
                case "EXEC":
                case "EXECUTE":
                case "CALL":
                    if (f.StatementCapable)
                    {
                        Starter(f);
                    }
                    break;
            }
            Put(t);
        }

        /// <summary>
        /// The clause keyword that starts at the current token, and how many words it has.
        /// </summary>
        private string ClauseAt(int at, out int words)
        {
            // n is the very next token, comments included. For GROUP and ORDER, words is 2 but the
            // result is null unless BY follows; callers read words only when the result is not
            // null. Example: "INSERT INTO t" gives "INSERT INTO" with 2 words, "INSERT t" gives
            // "INSERT" with 1.
            Token t = tokens[at];
            Token n = at + 1 < tokens.Count ? tokens[at + 1] : null;
            words = 1;
            switch (t.Upper)
            {
                case "SELECT":
                case "INTO":
                case "FROM":
                case "WHERE":
                case "HAVING":
                case "VALUES":
                case "UPDATE":
                case "SET":
                case "INTERSECT":
                case "EXCEPT":
                case "MINUS":
                    return t.Upper;
                case "GROUP":
                case "ORDER":
                    words = 2;
                    return n != null && n.Is("BY") ? t.Upper + " BY" : null;
                case "UNION":
                case "INSERT":
                case "DELETE":
                    string second = t.Upper == "UNION" ? "ALL" : t.Upper == "INSERT" ? "INTO" : "FROM";
                    words = n != null && n.Is(second) ? 2 : 1;
                    return words == 2 ? t.Upper + " " + second : t.Upper;
            }
            return null;
        }

        /// <summary>
        /// The length of a keyword of several words, written with one space between them.
        /// </summary>
        private int KeywordLength(int at, int words) => Enumerable.Range(at, words).Sum(k => tokens[k].Text.Length) + words - 1;

        /// <summary>
        /// Clauses not listed here never force a break after their keyword.
        /// </summary>
        private bool LinebreakAfter(string clause)
        {
            switch (clause)
            {
                case "SELECT": return o.linebreakAfterSELECT;
                case "FROM": return o.linebreakAfterFROM;
                case "WHERE": return o.linebreakAfterWHERE;
                case "GROUP BY": return o.linebreakAfterGROUPBY;
                case "HAVING": return o.linebreakAfterHAVING;
                case "ORDER BY": return o.linebreakAfterORDERBY;
                case "UPDATE": return o.linebreakAfterUPDATE;
                case "DELETE":
                case "DELETE FROM": return o.linebreakAfterDELETE;
                default: return false;
            }
        }

        private void Clause(Frame f, string clause, int words)
        {
            // The first clause of a bracket stays beside the bracket unless a break follows it.
            bool besideBracket = f.Kind == Kind.Select && f.Empty && pending < 0;
            int length = KeywordLength(pos, words);
            if (!besideBracket)
            {
                // Right-justified keywords end in the column of the statement's longest one.
                Break(f.Base + (o.alignmentKeyword ? f.KeywordWidth - length : 0));
            }
            else if (o.alignmentKeyword)
            {
                // Beside the bracket the keyword is padded, or the others move, so that all end in
                // one column.
                string space = Spacing(prev, tokens[pos]);
                // Column where the keyword would end on this line. Example: indent 4, text "WHERE
                // a IN (" of 12 characters, empty spacing and SELECT give 22; with Base 8 and
                // KeywordWidth 6 there is no padding, and Base becomes 16, so a later FROM breaks
                // to 16 + 6 - 4 = 18 and also ends at 22.
                int end = cur.Indent + cur.Text.Length + space.Length + length;
                nextSpace = space + new string(' ', Math.Max(0, f.Base + f.KeywordWidth - end));
                f.Base = Math.Max(f.Base, end - f.KeywordWidth);
            }
            // A UNION gets a blank line before and after it; AddBlank never adds two blanks in a
            // row.
            bool union = clause.StartsWith("UNION", StringComparison.Ordinal) && o.doubleLinebreakUNION;
            if (union)
            {
                AddBlank();
            }
            f.Clause = clause;
            f.Commas = 0;
            f.Between = false;
            f.JoinCol = -1;
            f.Condition = clause == "WHERE" || clause == "HAVING";
            // With dynamic spacing, content starts one past the keyword or the longest keyword,
            // for example base 0 and width 6 give column 7; otherwise one or two levels past the
            // base.
            f.Content = f.Base + (o.spacesPerLevelDynamic ? Math.Max(length, o.alignmentKeyword ? f.KeywordWidth : 0) + 1 : W * (o.doubleIndentionMasterKeyword ? 2 : 1));
            f.CondCol = f.Content;
            // Each WHERE, HAVING or SET takes a fresh group id, so operators line up within one
            // clause and not across clauses.
            f.OpBlock = (f.Condition && o.alignmentOperator) || (clause == "SET" && o.alignmentEqual) ? ++blocks : 0;
            f.AsBlock = o.alignmentAs || o.alignmentPositionOn ? ++blocks : 0;
            // -2 keeps the keyword's own words from being taken as the first list item; -1
            // afterwards lets the first item's Put record its column.
            f.ListFirst = -2;
            for (int k = 0; k < words; k++)
            {
                Put(tokens[pos + k]);
            }
            // Skips the extra keyword words already put; the loop in Format then moves past the
            // last one.
            pos += words - 1;
            f.ListFirst = -1;
            if (union)
            {
                // The break before the second blank moves the next clause onto a new line after
                // the blank.
                Break(f.Base);
                AddBlank();
            }
            if (LinebreakAfter(clause))
            {
                BreakLater(f.Content);
            }
        }

        /// <summary>
        /// The number of words of a join ending in JOIN at the current token, or 0.
        /// </summary>
        private int JoinWords()
        {
            // Scans forward from the current token through join words only; the first JOIN ends
            // the scan, and any other token ends it with 0.
            string[] join = { "NATURAL", "CROSS", "INNER", "LEFT", "RIGHT", "FULL", "OUTER", "JOIN" };
            for (int k = pos; k < tokens.Count && tokens[k].Keyword && join.Contains(tokens[k].Upper); k++)
            {
                if (tokens[k].Upper == "JOIN")
                {
                    return k - pos + 1;
                }
            }
            return 0;
        }

        private void Join(Frame f, int count)
        {
            int col = f.Content + (o.indentJoin ? W : 0);
            Break(col);
            // A join ends the preceding condition, so AND and OR are not condition breaks again
            // until ON.
            f.Condition = false;
            f.OpBlock = 0;
            f.JoinCol = col;
            for (int k = 0; k < count; k++)
            {
                Put(tokens[pos + k]);
            }
            pos += count - 1;
            if (o.linebreakAfterJOIN)
            {
                // The table after the join words goes one level deeper than the join.
                BreakLater(col + W);
            }
        }

        private void On(Frame f, Token t)
        {
            int joinCol = f.JoinCol >= 0 ? f.JoinCol : f.Content;
            f.Condition = true;
            f.Between = false;
            // Each ON starts its own operator alignment group.
            f.OpBlock = o.alignmentOperator ? ++blocks : 0;
            if (o.linebreakJoin)
            {
                Break(joinCol + (o.indentJoinOn ? W : 0));
            }
            Put(t);
            // Set after Put, so that it uses the indent of the line that ON really stands on,
            // wherever a pending or forced break put it.
            f.CondCol = cur.Indent + W;
            if (o.linebreakAfterON)
            {
                BreakLater(f.CondCol);
            }
        }

        private void AndOr(Frame f, Token t)
        {
            // The AND of BETWEEN only clears the flag and is put as is, so a following AND breaks
            // as usual.
            if (f.Between && t.Is("AND"))
            {
                f.Between = false;
            }
            else if (f.Kind == Kind.Case)
            {
                if (o.linebreakCase && o.linebreakCaseAndOr && f.InWhen)
                {
                    Break(f.Content + W);
                }
            }
            else if (f.Condition || f.Kind == Kind.Condition || f.Kind == Kind.ProcCondition)
            {
                bool procedure = f.Kind == Kind.ProcCondition;
                // AND and OR in procedure conditions (after IF or WHILE) follow the sp options,
                // others the general ones.
                int col = f.CondCol + (o.andOrIndention ? W : 0);
                if (procedure ? o.spLinebreakBeforeAND : o.linebreakBeforeAND)
                {
                    Break(col);
                }
                Put(t);
                if (procedure ? o.spLinebreakAfterAND : o.linebreakAfterAND)
                {
                    BreakLater(col);
                }
                return;
            }
            Put(t);
        }

        private void CaseWord(Frame f, Token t)
        {
            bool when = t.Upper == "WHEN";
            bool then = t.Upper == "THEN";
            if (o.linebreakCase && (when ? o.linebreakCaseWhen : then ? o.linebreakCaseThen : o.linebreakCaseElse))
            {
                // WHEN lines stand at the CASE content column; THEN and ELSE can go one level
                // deeper.
                bool deeper = !when && (then ? o.caseThenIndention : o.caseElseIndention);
                Break(f.Content + (deeper ? W : 0));
            }
            Put(t);
            f.InWhen = when;
        }

        /// <summary>
        /// A procedure word that begins a statement of its own.
        /// </summary>
        private void Starter(Frame f)
        {
            // Breaks to the statement column and drops the clause, so commas, AND and OR after the
            // word are not handled as part of the previous clause.
            Break(f.Base);
            EndClause(f);
        }

        /// <summary>
        /// Forgets the clause, condition and alignment blocks of a statement that ends.
        /// </summary>
        private static void EndClause(Frame f)
        {
            f.Clause = null;
            f.Condition = false;
            f.OpBlock = 0;
            f.AsBlock = 0;
            f.JoinCol = -1;
        }

        /// <summary>
        /// The first token of a statement fixes its keyword width and starts a line at the base
        /// column.
        /// </summary>
        private void StartStatement()
        {
            Frame f = Top;
            f.InStatement = true;
            f.KeywordWidth = KeywordWidth(pos);
            Break(f.Base);
            // A whole statement that fits smallSQLWidth is kept on one line by raising inline;
            // subselects are not made inline here, since OpenBracket decides that for their
            // bracket.
            if (f.Kind != Kind.Select && inline == 0 && OneLineLength(true) <= o.smallSQLWidth)
            {
                f.InlineStatement = true;
                inline++;
            }
        }

        private void EndInlineStatement(Frame f)
        {
            if (f.InlineStatement)
            {
                f.InlineStatement = false;
                inline--;
            }
        }

        private void EndStatement(Token t)
        {
            // Frames left open, such as unclosed brackets or CASE, are popped so the inline
            // counter stays balanced.
            while (!Top.StatementCapable)
            {
                PopFrame();
            }
            Frame f = Top;
            if (o.linebreakBeforeSemikolon)
            {
                Break(f.Base);
            }
            else if (pos == 0 || tokens[pos - 1].Kind != TokenKind.LineComment)
            {
                // Without a break before the semicolon, a pending break is dropped so the
                // semicolon stays on the previous token's line, except after a line comment, where
                // that would put the semicolon inside the comment.
                pending = -1;
            }
            Put(t);
            EndInlineStatement(f);
            EndClause(f);
            f.InStatement = false;
            BreakLater(f.Base);
        }

        private void PopFrame()
        {
            // Inline brackets raise the counter in OpenBracket and lower it here; inline
            // statements lower it through EndInlineStatement.
            if (Top.Kind == Kind.Inline)
            {
                inline--;
            }
            EndInlineStatement(Top);
            stack.RemoveAt(stack.Count - 1);
        }

        /// <summary>
        /// The length of the one-line form from the current token: to the end of the statement, or
        /// to the bracket that closes the one opened here. A line comment makes it endless.
        /// </summary>
        private int OneLineLength(bool statement)
        {
            // With statement true it measures to the semicolon outside brackets, or to an END that
            // closes no CASE; with false, from an opening bracket to the one that closes it. It
            // stops as soon as the length passes smallSQLWidth, so the result only needs to be
            // compared with that width.
            int depth = 0;
            int cases = 0;
            int length = 0;
            Token p = null;
            for (int k = pos; k < tokens.Count; k++)
            {
                Token t = tokens[k];
                if (t.Kind == TokenKind.LineComment || (statement && t.Is("BEGIN")))
                {
                    // int.MaxValue never fits, so a line comment, or a BEGIN in a statement,
                    // always keeps the multi-line layout.
                    return int.MaxValue;
                }
                // A stray closing bracket does not end the statement.
                depth = Math.Max(0, depth + (t.Kind == TokenKind.Open ? 1 : t.Kind == TokenKind.Close ? -1 : 0));
                // cases-- tests before it decrements: with one CASE open, its END only drops cases
                // to 0; with none open, the END ends the statement and is not counted.
                if (statement && t.Is("END") && cases-- == 0)
                {
                    break;
                }
                cases += t.Is("CASE") ? 1 : 0;
                // The first token counts no spacing; every later one counts the spacing Spacing
                // would put, plus its text.
                length += (p == null ? 0 : Spacing(p, t).Length) + t.Text.Length;
                p = t;
                // In bracket mode depth is 1 after the opening bracket and 0 after its match, so
                // the closing bracket is counted and ends the scan.
                if (length > o.smallSQLWidth || (statement ? t.Kind == TokenKind.Semicolon && depth == 0 : depth == 0))
                {
                    break;
                }
            }
            return length;
        }

        /// <summary>
        /// The length of the longest clause keyword of the statement that starts at a token.
        /// </summary>
        private int KeywordWidth(int from)
        {
            // Only clause keywords at depth 0 count, so keywords of subselects do not widen the
            // outer statement. Example: SELECT, FROM and GROUP BY give max(6, 4, 8) = 8.
            int depth = 0;
            int cases = 0;
            int width = 0;
            for (int k = from; k < tokens.Count; k++)
            {
                Token t = tokens[k];
                depth += t.Kind == TokenKind.Open ? 1 : t.Kind == TokenKind.Close ? -1 : 0;
                // Stops at the closing bracket around a subselect (depth below 0), at a top-level
                // semicolon or BEGIN, or at an END that closes no CASE.
                if (depth < 0 || (depth == 0 && (t.Kind == TokenKind.Semicolon || t.Is("BEGIN") || (t.Is("END") && cases-- == 0))))
                {
                    break;
                }
                cases += t.Is("CASE") ? 1 : 0;
                int words;
                if (depth == 0 && t.Keyword && ClauseAt(k, out words) != null)
                {
                    width = Math.Max(width, KeywordLength(k, words));
                    k += words - 1;
                }
            }
            return width;
        }

        /// <summary>
        /// The checks run in order, so an earlier match wins: everything inside an inline region is
        /// inline, then procedure conditions, procedure parameters, insert lists, subselects and
        /// CASE groups; first is the next non-comment token after the bracket.
        /// </summary>
        private Kind Classify(Token first)
        {
            Frame f = Top;
            Token p = prev;
            if (inline > 0)
            {
                return Kind.Inline;
            }
            if (p != null && (p.Is("IF") || p.Is("WHILE")))
            {
                return Kind.ProcCondition;
            }
            bool name = p != null && ((p.Kind == TokenKind.Word && !p.Keyword) || p.Kind == TokenKind.Identifier);
            if (name && prev2 != null && new[] { "PROCEDURE", "PROC", "FUNCTION", "EXEC", "EXECUTE", "CALL" }.Any(prev2.Is))
            {
                return Kind.Param;
            }
            // A bracket after the table name of INSERT INTO is the column list; after VALUES, or
            // after a comma in VALUES, it is a row of values.
            if (f.StatementCapable && ((f.Clause == "INSERT INTO" && name) || (f.Clause == "VALUES" && (p.Is("VALUES") || p.Kind == TokenKind.Comma))))
            {
                return Kind.Insert;
            }
            if (first != null && (first.Is("SELECT") || first.Is("WITH")))
            {
                return Kind.Select;
            }
            if (first != null && first.Is("CASE"))
            {
                return Kind.CaseBracket;
            }
            // A bracket after a name is a function call; LEFT and RIGHT name functions too.
            if (p != null && (name || p.Is("IN") || p.Is("LEFT") || p.Is("RIGHT")))
            {
                return Kind.Inline;
            }
            if (f.Condition || f.Kind == Kind.Condition || f.Kind == Kind.ProcCondition || (f.Kind == Kind.Case && f.InWhen))
            {
                return Kind.Condition;
            }
            return Kind.Inline;
        }

        private void OpenBracket(Token t)
        {
            Kind kind = Classify(Next(pos));
            // Lists keep their layout; other bracket groups that are short stay on one line.
            if (kind != Kind.Inline && kind != Kind.Insert && kind != Kind.Param && OneLineLength(false) <= o.smallSQLWidth)
            {
                kind = Kind.Inline;
            }
            if (kind == Kind.Inline)
            {
                Put(t);
                // An inline bracket raises the counter so nothing breaks until its closing
                // bracket.
                stack.Add(new Frame { Kind = Kind.Inline, Open = cur.Indent, Content = cur.Indent });
                inline++;
                return;
            }
            // Break before "(", after it, before ")", after it; indent the content.
            bool[] options;
            switch (kind)
            {
                case Kind.Select:
                    options = new[] { o.lineBreakBeforeSelectBracket, o.linebreakAfterSubSelectBr, o.lineBreakBeforeCloseSelectBracket, o.lineBreakAfterCloseSelectBracket, o.indentionSelectBracket };
                    break;
                case Kind.Insert:
                    options = new[] { o.linebreakBeforeOpenInsertBracket, o.linebreakAfterOpenInsertBracket, o.linebreakBeforeCloseInsertBracket, o.linebreakAfterCloseInsertBracket, o.indentInsertBracket };
                    break;
                case Kind.CaseBracket:
                    options = new[] { o.linebreakBeforeOpenCaseBracket, o.linebreakAfterOpenCaseBracket, o.linebreakBeforeCloseCaseBracket, o.linebreakAfterCloseCaseBracket, o.indentCaseBracket };
                    break;
                case Kind.Param:
                    options = new[] { o.spLinebreakBeforeParmBracket, o.spLinebreakAfterParmBracket, o.spLinebreakBeforeCloseParmBracket, o.spLinebreakAfterCloseParmBracket, o.spIndentParmBracket };
                    break;
                case Kind.ProcCondition:
                    options = new[] { o.spLinebreakBeforeConditionBracket, o.spLinebreakAfterConditionBracket, o.spLinebreakBeforeCloseConditionBracket, o.spLinebreakAfterCloseConditionBracket, o.spIndentConditionBracket };
                    break;
                default:
                    options = new[] { o.lineBreakBeforeConditionBracket, o.linebreakAfterConditionBr, o.lineBreakBeforeCloseConditionBracket, o.lineBreakAfterCloseConditionBracket, o.indentionConditionBracket };
                    break;
            }
            if (options[0])
            {
                // The break before the bracket goes to a column already asked for, or else to the
                // current line's indent.
                Break(pending >= 0 ? pending : cur.Indent);
            }
            Put(t);
            Frame b = new Frame
            {
                Kind = kind,
                Open = cur.Indent,
                Content = cur.Indent + (options[4] ? W : 0),
                BreakBeforeClose = options[2],
                BreakAfterClose = options[3]
            };
            b.Base = b.Content;
            b.CondCol = b.Content;
            b.OpBlock = (kind == Kind.Condition || kind == Kind.ProcCondition) && o.alignmentOperator ? ++blocks : 0;
            if (kind == Kind.Select)
            {
                // A subselect is already in a statement, so StartStatement is not called for its
                // first token; its keyword width is measured from the token after the bracket.
                b.InStatement = true;
                b.KeywordWidth = KeywordWidth(pos + 1);
            }
            stack.Add(b);
            if (options[1])
            {
                BreakLater(b.Content);
            }
        }

        private void CloseBracket(Token t)
        {
            // The innermost bracket of any kind, inline ones included; a closing bracket with none
            // open is just put.
            int index = stack.FindLastIndex(f => f.IsBracket);
            if (index < 0)
            {
                Put(t);
                return;
            }
            // Frames above the bracket, such as an unclosed CASE, are popped so the bracket closes
            // at its own level.
            while (stack.Count - 1 > index)
            {
                PopFrame();
            }
            Frame b = Top;
            if (b.Kind == Kind.Inline)
            {
                Put(t);
                PopFrame();
                return;
            }
            if (b.BreakBeforeClose)
            {
                Break(b.Open);
            }
            Put(t);
            stack.RemoveAt(stack.Count - 1);
            if (b.BreakAfterClose)
            {
                // What follows the bracket continues in the column the enclosing frame uses for
                // continued content.
                BreakLater(ContinuationCol(Top));
            }
        }

        /// <summary>
        /// With comma alignment, items line up under the first item, for example column 7 after
        /// "SELECT " at column 0; before an item is recorded it uses Content.
        /// </summary>
        private int ItemCol(Frame f) => o.alignmentComma && f.ListFirst >= 0 ? f.ListFirst : f.Content;

        private int ContinuationCol(Frame f)
        {
            if (f.StatementCapable)
            {
                // Outside a clause the base column, in a condition the condition column, otherwise
                // the list item column.
                return f.Clause == null ? f.Base : f.Condition ? f.CondCol : ItemCol(f);
            }
            return f.Content;
        }

        private void Comma(Token t)
        {
            Frame f = Top;
            // Commas stack only outside inline regions, in a clause of a statement frame (GROUP BY
            // and ORDER BY only when their stacking option is on), or in insert and parameter
            // lists.
            bool list = inline == 0
                && ((f.StatementCapable && f.Clause != null && !(f.Clause == "GROUP BY" && !o.stackListGROUPBY) && !(f.Clause == "ORDER BY" && !o.stackListORDERBY))
                    || f.Kind == Kind.Insert || f.Kind == Kind.Param);
            if (!list || !(o.linebreakBeforeComma || o.linebreakAfterComma))
            {
                Put(t);
                return;
            }
            f.Commas++;
            // Breaks at every numCommas-th comma, for example commas 3, 6 and 9 for a count of 3;
            // the count must be positive, since zero throws DivideByZeroException.
            bool breakHere = f.Commas % (f.Kind == Kind.Insert ? o.numCommasINSERT : o.numCommas) == 0;
            int col = ItemCol(f);
            if (o.linebreakBeforeComma && breakHere)
            {
                Token next = Next(pos);
                string after = o.put1SpaceAfterComma ? " " : next == null || next.IsComment ? "" : Spacing(t, next);
                // Moving the comma left puts it before the item column by its own width plus the
                // space after it, so items still start at col: col 7 with one space puts the comma
                // at 5 and the item at 7.
                Break(o.moveCommaLeft ? Math.Max(0, col - 1 - after.Length) : col);
                Put(t);
                if (o.put1SpaceAfterComma)
                {
                    nextSpace = " ";
                }
                return;
            }
            Put(t);
            // With breaks before commas, a comma that does not break leaves no break after it
            // either.
            if (breakHere && !o.linebreakBeforeComma)
            {
                BreakLater(col);
            }
        }

        private void Comment(Token t)
        {
            // A comment stands alone when it began a line in the source or comes first of all.
            bool alone = t.Newlines > 0 || (lines.Count == 0 && cur.Text.Length == 0);
            Token next = pos + 1 < tokens.Count ? tokens[pos + 1] : null;
            // What follows goes where it would have gone without the comment.
            int resume = pending >= 0 ? pending : cur.Indent;
            bool line = t.Kind == TokenKind.LineComment;
            // Otherwise the comment is appended to the code line with one space, bypassing Put, so
            // prev and the spacing rules are not affected.
            if (alone || cur.Text.Length == 0 || (line ? o.linebreakBeforeLineComment : o.linebreakBeforeBlockComment))
            {
                NewLine(CommentCol());
                Put(t);
            }
            else
            {
                Realize(false);
                cur.Text.Append(" ");
                if (line)
                {
                    // Only line comments are marked, for AlignComments.
                    cur.CommentPos = cur.Text.Length;
                }
                cur.Text.Append(t.Text);
            }
            // What follows a line comment, or followed a comment on the next line, goes on the next
            // line.
            if (line || (next != null && next.Newlines > 0))
            {
                // After a line comment, code on the same line would become part of it, so the next
                // token must start a new line at the column it would have had.
                pending = resume;
            }
        }

        private int CommentCol()
        {
            // Comments inside a non-inline bracket align with the bracket: at column 0, at its
            // content, or at the line that holds the bracket.
            int index = stack.FindLastIndex(f => f.IsBracket && f.Kind != Kind.Inline);
            if (index >= 0)
            {
                Frame b = stack[index];
                return o.leftAlignParaComment ? 0 : o.indentParaComment ? (b.Kind == Kind.Select ? b.Base : b.Content) : b.Open;
            }
            return pending >= 0 ? pending : cur.Indent;
        }

        /// <summary>
        /// The first token after from that is not a comment, or null at the end.
        /// </summary>
        private Token Next(int from)
        {
            for (int k = from + 1; k < tokens.Count; k++)
            {
                if (!tokens[k].IsComment)
                {
                    return tokens[k];
                }
            }
            return null;
        }

        private void NewLine(int col)
        {
            // A new line with no text reuses cur, so several breaks in a row never make empty
            // lines; a negative column becomes 0.
            pending = -1;
            if (cur.Text.Length > 0)
            {
                lines.Add(cur);
                cur = new Line();
            }
            cur.Indent = Math.Max(0, col);
        }

        private void Break(int col)
        {
            if (inline == 0)
            {
                NewLine(col);
            }
        }

        private void BreakLater(int col)
        {
            if (inline == 0)
            {
                pending = col;
            }
        }

        /// <summary>
        /// Starts the line that a break asked for; a comment that follows code passes false, so
        /// that it stays at the end of that code's line.
        /// </summary>
        private void Realize(bool breakNow = true)
        {
            // Nothing happens without a pending break; with breakNow false, it breaks only if the
            // current line is still empty.
            if (pending >= 0 && (breakNow || cur.Text.Length == 0))
            {
                NewLine(pending);
            }
        }

        private void AddBlank()
        {
            // Inside a one-line region with text on the line, no blank line is added.
            if (inline > 0 && cur.Text.Length > 0)
            {
                return;
            }
            if (cur.Text.Length > 0)
            {
                int indent = cur.Indent;
                lines.Add(cur);
                // The new line keeps the indent of the one just finished.
                cur = new Line { Indent = indent };
            }
            // Never a blank line first, nor two in a row.
            if (lines.Count > 0 && !lines[lines.Count - 1].Blank)
            {
                lines.Add(new Line { Blank = true });
            }
        }

        private string Display(Token t)
        {
            if (!t.Keyword)
            {
                return t.Text;
            }
            // 0 gives upper case, 1 lower, 2 capitalized ("select" becomes "Select"); any other
            // value keeps the source spelling.
            switch (o.caseMode)
            {
                case 0: return t.Text.ToUpperInvariant();
                case 1: return t.Text.ToLowerInvariant();
                case 2: return t.Text.Substring(0, 1).ToUpperInvariant() + t.Text.Substring(1).ToLowerInvariant();
                default: return t.Text;
            }
        }

        private void Put(Token t)
        {
            Realize();
            // A token after two or more line ends in the source, that is a blank line, keeps one
            // blank line, except at the very start or when copiedFromProgram is set.
            if (t.Newlines >= 2 && o.keepEmptyLines && !o.copiedFromProgram && (lines.Count > 0 || cur.Text.Length > 0))
            {
                AddBlank();
            }
            Frame f = Top;
            if (cur.Text.Length == 0)
            {
                // A line that a CASE starts belongs to the list or condition around the CASE.
                cur.Owner = stack.Last(frame => frame.Kind != Kind.Case);
                // The line takes the AS alignment group of its owner when its first token is put.
                cur.AsBlock = cur.Owner.AsBlock;
            }
            else
            {
                cur.Text.Append(nextSpace ?? Spacing(prev, t));
            }
            nextSpace = null;
            if (f.ListFirst == -1)
            {
                // The column where the token starts, after any spacing; -2 and recorded values are
                // left alone.
                f.ListFirst = cur.Indent + cur.Text.Length;
            }
            f.Empty = false;
            // Only the first comparison on a line is aligned, and only in frames that have an
            // operator group; OpPos is the index where the operator starts.
            if (t.IsComparison && cur.OpPos < 0 && f.OpBlock > 0)
            {
                // The line's first operator joins the block of the condition that it stands in.
                cur.OpBlock = f.OpBlock;
                cur.OpPos = cur.Text.Length;
            }
            if (cur.Owner == f)
            {
                // AS is aligned only on lines owned by the current frame, only in the frame's
                // current group, and only after some text, so a line starting with AS is not
                // padded.
                if (t.Is("AS") && cur.AsPos < 0 && cur.AsBlock > 0 && cur.AsBlock == f.AsBlock && cur.Text.ToString().Trim().Length > 0)
                {
                    cur.AsPos = cur.Text.Length;
                }
            }
            cur.Text.Append(Display(t));
            if (!t.IsComment)
            {
                prev2 = prev;
                prev = t;
            }
        }

        /// <summary>
        /// The white space between two tokens that stand on one line.
        /// </summary>
        private string Spacing(Token p, Token t)
        {
            // The first token on the whole output has no spacing.
            if (p == null)
            {
                return "";
            }
            // A cast, and a string that follows a word directly (N'abc'), stay joined.
            if (p.Text == "::" || t.Text == "::" || (t.Kind == TokenKind.String && p.Kind == TokenKind.Word && t.Space.Length == 0))
            {
                return "";
            }
            // Source spacing is collapsed to one space when suppressSpace is set; no spacing stays
            // none.
            string input = o.suppressSpace && t.Space.Length > 0 ? " " : t.Space;
            if (t.Kind == TokenKind.Comma || p.Kind == TokenKind.Comma)
            {
                bool before = t.Kind == TokenKind.Comma;
                switch (o.commaSpaces)
                {
                    case "noSpacesAroundComma": return "";
                    case "oneSpaceAfterComma": return before ? "" : " ";
                    case "oneSpaceBeforeComma": return before ? " " : "";
                    case "oneSpaceAroundComma": return " ";
                    default: return input;
                }
            }
            if (t.IsComparison || p.IsComparison)
            {
                switch (o.equalSpaces)
                {
                    case "noSpacesAroundEqual": return "";
                    case "oneSpaceAroundEqual": return " ";
                    default: return input;
                }
            }
            bool inside = p.Kind == TokenKind.Open || t.Kind == TokenKind.Close;
            if (inside || t.Kind == TokenKind.Open || p.Kind == TokenKind.Close)
            {
                switch (o.bracketSpaces)
                {
                    case "noSpacesAroundBracket": return "";
                    // One space inside brackets and after a closing bracket, none before an
                    // opening one.
                    case "oneSpaceInsideBracket": return inside || t.Kind != TokenKind.Open ? " " : "";
                    case "oneSpaceOutsideBracket": return inside ? "" : " ";
                    case "oneSpaceAroundBracket": return " ";
                    default: return input;
                }
            }
            if (t.Kind == TokenKind.Semicolon)
            {
                return "";
            }
            if (p.Unary || p.Text == "." || t.Text == ".")
            {
                return "";
            }
            // Tokens that none of the rules above cover are separated by one space, whatever the
            // source had.
            return " ";
        }

        /// <summary>
        /// Length of the text before index at, without its trailing spaces.
        /// </summary>
        private static int LeftWidth(Line l, int at) => l.Text.ToString(0, at).TrimEnd().Length;

        /// <summary>
        /// Pads the text before position at to width columns, with the white space that stood
        /// before at when keepGap is set, and moves the marks behind it along.
        /// </summary>
        private static void PadBefore(Line l, int at, int width, bool keepGap)
        {
            // padded can be shorter than the text when keepGap is false and the trimmed white
            // space was wider than needed, so delta can be negative; PadRight never cuts, so text
            // wider than width stays as it is.
            string text = l.Text.ToString();
            string left = keepGap ? text.Substring(0, at) : text.Substring(0, at).TrimEnd();
            string padded = left.PadRight(width) + text.Substring(at);
            int delta = padded.Length - text.Length;
            l.Text.Clear().Append(padded);
            // Marks of -1 stay -1, because at is never negative.
            l.OpPos += l.OpPos >= at ? delta : 0;
            l.AsPos += l.AsPos >= at ? delta : 0;
            l.CommentPos += l.CommentPos >= at ? delta : 0;
        }

        private void AlignOperators()
        {
            foreach (IGrouping<int, Line> block in lines.Where(l => l.OpBlock > 0 && l.OpPos >= 0).GroupBy(l => l.OpBlock))
            {
                // Lines of one group can have different indents, so the target is a column and
                // each line pads relative to its own indent. Example: "a = 1" and "long_name = 2"
                // at indent 6 give column 16, so "a" is padded to 10 characters.
                int column = block.Max(l => l.Indent + l.OpPos);
                foreach (Line l in block)
                {
                    PadBefore(l, l.OpPos, column - l.Indent, true);
                }
            }
        }

        private void AlignAliases()
        {
            foreach (IGrouping<int, Line> block in lines.Where(l => l.AsBlock > 0 && l.AsPos >= 0).GroupBy(l => l.AsBlock))
            {
                // One past the longest text before AS, so every AS has at least one space before
                // it.
                int column = block.Max(l => l.Indent + LeftWidth(l, l.AsPos)) + 1;
                foreach (Line l in block)
                {
                    int end = l.Indent + LeftWidth(l, l.AsPos);
                    if (o.alignmentPositionOn)
                    {
                        // With a fixed position, AS goes to column alignmentPosition - 1 when the
                        // text ends before that, else one space after the text; for position 31,
                        // text ending at 20 gives column 30, ending at 35 gives 36.
                        column = end < o.alignmentPosition - 1 ? o.alignmentPosition - 1 : end + 1;
                    }
                    PadBefore(l, l.AsPos, column - l.Indent, false);
                }
            }
        }

        private void AlignComments()
        {
            if (!o.alignmentComment)
            {
                return;
            }
            for (int i = 0; i < lines.Count;)
            {
                int j = i;
                // A run is a sequence of consecutive lines that each have a line comment after
                // code; a line without one, a blank line or a comment standing alone ends it.
                while (j < lines.Count && lines[j].CommentPos > 0 && LeftWidth(lines[j], lines[j].CommentPos) > 0)
                {
                    j++;
                }
                if (j == i)
                {
                    i++;
                    continue;
                }
                List<Line> run = lines.GetRange(i, j - i);
                // The comments of the run move to one column past the longest code line.
                int column = run.Max(l => l.Indent + LeftWidth(l, l.CommentPos)) + 1;
                foreach (Line l in run)
                {
                    PadBefore(l, l.CommentPos, column - l.Indent, false);
                }
                i = j;
            }
        }

        private string Indentation(int col)
        {
            // Tabs replace whole levels and spaces make up the rest: column 10 with W 4 gives two
            // tabs and two spaces.
            return o.indentTabs ? new string('\t', col / W) + new string(' ', col % W) : new string(' ', col);
        }

        private List<string> Render()
        {
            List<string> result = new List<string>();
            foreach (Line l in lines)
            {
                if (l.Blank)
                {
                    result.Add("");
                    continue;
                }
                int indent = l.Indent;
                string text = l.Text.ToString().TrimEnd();
                int cut;
                // Each cut is at the last usable space within the width, and each piece after it
                // goes one level deeper than the line. Example: pageWidth 20, indent 4, 30
                // characters cut at the last space at or before index 16. With no usable space the
                // loop ends and the line stays too long.
                while (indent + text.Length > o.pageWidth && (cut = LastSpace(text, o.pageWidth - indent)) > 0)
                {
                    // Text with line feeds, from a token that spans lines, becomes several output
                    // strings.
                    result.AddRange((Indentation(indent) + text.Substring(0, cut).TrimEnd()).Split('\n'));
                    text = text.Substring(cut).TrimStart();
                    indent = l.Indent + W;
                }
                result.AddRange((Indentation(indent) + text).Split('\n'));
            }
            return result;
        }

        /// <summary>
        /// The last space at or before position max that is outside strings, identifiers and
        /// comments, with text before it; -1 when there is none.
        /// </summary>
        private int LastSpace(string text, int max)
        {
            // close holds the character that ends the string or identifier the scan is in, or '\0'
            // outside one; ']' closes '['.
            int found = -1;
            char close = '\0';
            // A space at index max is allowed, since the text before it is then exactly max
            // characters and fits.
            for (int k = 0; k < text.Length && k <= max; k++)
            {
                char c = text[k];
                char next = k + 1 < text.Length ? text[k + 1] : '\0';
                if (close != '\0')
                {
                    if (c == close)
                    {
                        close = '\0';
                    }
                }
                else if (c == '\'' || c == '"' || c == '[')
                {
                    close = c == '[' ? ']' : c;
                }
                else if (c == '-' && next == '-')
                {
                    // The rest of the line is a line comment, so no space after it may be used.
                    break;
                }
                else if (c == '/' && next == '*')
                {
                    int end = text.IndexOf("*/", k + 2, StringComparison.Ordinal);
                    // Skips to the end of the block comment, or to the end of the text when it is
                    // not closed.
                    k = end < 0 ? text.Length : end + 1;
                }
                else if (c == ' ' && text.Substring(0, k).Trim().Length > 0)
                {
                    found = k;
                }
            }
            return found;
        }
    }
}
