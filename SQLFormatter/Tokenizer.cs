/*
 * Splits SQL text into Token objects, each carrying the spaces and line-break count that came
 * before it, so later code can see the input's layout. The first character picks the rule:
 * comments, quoted strings or identifiers, words and numbers, punctuation, operators from a table,
 * or a one-character Other. Keyword is looked up by upper-case text in the set the caller passes
 * in. Unary is decided only from the token just before. Token's Is, IsComment and IsComparison are
 * shorthand tests that callers apply to the finished list.
 */
using System.Collections.Generic;
using System.Text;

namespace SQLFormatter
{
    internal enum TokenKind
    {
        Word,
        Number,
        String,
        Identifier,
        LineComment,
        BlockComment,
        Operator,
        Open,
        Close,
        Comma,
        Semicolon,
        Other
    }

    /// <summary>
    /// One piece of the input with the white space that stood before it.
    /// </summary>
    internal sealed class Token
    {
        public TokenKind Kind;
        public string Text;
        /// <summary>
        /// The spaces before the token on its line; a line break without spaces counts as one.
        /// </summary>
        public string Space = "";
        /// <summary>
        /// Count of '\n' characters between the previous token and this one; 0 means the token
        /// stays on the same line.
        /// </summary>
        public int Newlines;
        public bool Keyword;
        /// <summary>
        /// A + or - that signs the value after it.
        /// </summary>
        public bool Unary;

        /// <summary>
        /// Computed anew on each read; nothing is cached.
        /// </summary>
        public string Upper => Text.ToUpperInvariant();

        /// <summary>
        /// Only Word tokens found in the keyword set can match, so a quoted identifier with the
        /// same letters never does; the argument must be upper case.
        /// </summary>
        public bool Is(string keyword) => Keyword && Upper == keyword;

        public bool IsComment => Kind == TokenKind.LineComment || Kind == TokenKind.BlockComment;

        public bool IsComparison => Kind == TokenKind.Operator && (Text == "=" || Text == "<>" || Text == "!=" || Text == "<" || Text == ">" || Text == "<=" || Text == ">=");
    }

    internal static class Tokenizer
    {
        /// <summary>
        /// Two-character operators come first and the first match wins, so "&lt;=" is one token
        /// rather than "&lt;" then "=".
        /// </summary>
        private static readonly string[] Operators = { "<>", "!=", "<=", ">=", "||", "::", "=", "<", ">", "+", "-", "*", "/", "%" };

        private static bool IsWordChar(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#' || c == '$';

        /// <summary>
        /// Splits the SQL into tokens; an unclosed string, identifier or comment runs to the end.
        /// </summary>
        public static List<Token> Tokenize(string sql, char quote, ISet<string> keywords)
        {
            List<Token> tokens = new List<Token>();
            StringBuilder space = new StringBuilder();
            int newlines = 0;
            int i = 0;
            int n = sql.Length;
            while (i < n)
            {
                char c = sql[i];
                // Line breaks are counted, not kept in the space buffer.
                if (c == '\n')
                {
                    newlines++;
                    i++;
                    continue;
                }
                if (char.IsWhiteSpace(c))
                {
                    // '\r' is dropped so CRLF input gives the same Space as LF input.
                    if (c != '\r')
                    {
                        space.Append(c);
                    }
                    i++;
                    continue;
                }
                char next = i + 1 < n ? sql[i + 1] : '\0';
                Token token = new Token { Kind = TokenKind.Other };
                // The default is one character, used for punctuation and for characters no rule
                // below claims.
                int end = i + 1;
                if (c == '-' && next == '-')
                {
                    token.Kind = TokenKind.LineComment;
                    // The comment stops before '\n', so that line break is counted for the next
                    // token.
                    end = sql.IndexOf('\n', i);
                    end = end < 0 ? n : end;
                }
                else if (c == '/' && next == '*')
                {
                    token.Kind = TokenKind.BlockComment;
                    end = sql.IndexOf("*/", i + 2, System.StringComparison.Ordinal);
                    end = end < 0 ? n : end + 2;
                }
                else if (c == quote || c == '"' || c == '[')
                {
                    // The caller's quote character marks strings and is tested first, so if it is
                    // '"' double quotes give String, not Identifier.
                    token.Kind = c == quote ? TokenKind.String : TokenKind.Identifier;
                    char close = c == '[' ? ']' : c;
                    end = i + 1;
                    while (end < n)
                    {
                        if (sql[end] == close)
                        {
                            // A doubled closing character stands for itself.
                            if (close != ']' && end + 1 < n && sql[end + 1] == close)
                            {
                                end += 2;
                                continue;
                            }
                            end++;
                            break;
                        }
                        end++;
                    }
                }
                else if (IsWordChar(c))
                {
                    // Dots are taken in, so a.b.c is one Word and 12.5 is one Number; the kind
                    // comes from the first character only.
                    token.Kind = char.IsDigit(c) ? TokenKind.Number : TokenKind.Word;
                    while (end < n && (IsWordChar(sql[end]) || sql[end] == '.'))
                    {
                        end++;
                    }
                    // A name ending in '.' takes a following '*', so "t.*" is a single Word.
                    if (sql[end - 1] == '.' && end < n && sql[end] == '*')
                    {
                        end++;
                    }
                }
                else if (c == '(' || c == ')' || c == ',' || c == ';')
                {
                    token.Kind = c == '(' ? TokenKind.Open : c == ')' ? TokenKind.Close : c == ',' ? TokenKind.Comma : TokenKind.Semicolon;
                }
                else
                {
                    // If no operator matches, the token stays Other with one character.
                    foreach (string op in Operators)
                    {
                        if (string.CompareOrdinal(sql, i, op, 0, op.Length) == 0)
                        {
                            token.Kind = TokenKind.Operator;
                            end = i + op.Length;
                            break;
                        }
                    }
                }
                // TrimEnd removes a '\r' that a line comment keeps before its '\n'.
                token.Text = sql.Substring(i, end - i).TrimEnd();
                token.Newlines = newlines;
                // A token after a line break with no leading spaces still gets one space: "a\nb"
                // gives b Space " " and Newlines 1.
                token.Space = space.Length == 0 && newlines > 0 ? " " : space.ToString();
                token.Keyword = token.Kind == TokenKind.Word && keywords.Contains(token.Upper);
                Token previous = tokens.Count > 0 ? tokens[tokens.Count - 1] : null;
                // A sign is unary at the start or after a keyword, operator, '(' or ','. In "x =
                // -1" the '-' follows '=' and is unary; in "a - 1" it follows a plain Word and is
                // not.
                token.Unary = token.Kind == TokenKind.Operator && (token.Text == "-" || token.Text == "+")
                    && (previous == null || previous.Keyword || previous.Kind == TokenKind.Operator || previous.Kind == TokenKind.Open || previous.Kind == TokenKind.Comma);
                tokens.Add(token);
                // Reset so that each token carries only the layout since the token before it.
                space.Clear();
                newlines = 0;
                i = end;
            }
            return tokens;
        }
    }
}
