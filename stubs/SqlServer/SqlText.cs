// Stand-in for Microsoft SQL Server (stubs/SqlServer): splitting T-SQL text into statements and the few
// general rewrites PostgreSQL needs (`::function(`, `CONVERT(type, expr)`); strings, quoted names,
// comments and dollar-quoted bodies are left alone.
using System.Text.RegularExpressions;

namespace SqlServerStandIn;

/// <summary>
/// Builds a per-character mask of which positions are SQL code, leaving out quoted text, comments
/// and dollar-quoted bodies. The other routines use this mask so that semicolons, parentheses and
/// commas count only in code. Rewrite drops :: before a function call and turns CONVERT into CAST.
/// </summary>
static class SqlText
{
    // true where the character is SQL code (not inside a string, quoted name, comment or $$ body).
    public static bool[] CodeMask(string s)
    {
        var m = new bool[s.Length + 1];
        int i = 0;
        while (i < s.Length)
        {
            char c = s[i], n = i + 1 < s.Length ? s[i + 1] : '\0';
            int end;
            if (c == '\'' || c == '"')
            {
                end = i + 1;
                while (end < s.Length)
                {
                    if (s[end] == c) { if (end + 1 < s.Length && s[end + 1] == c) { end += 2; continue; } break; }
                    end++;
                }
                i = end + 1;
            }
            else if (c == '-' && n == '-')
            {
                end = s.IndexOf('\n', i);
                i = end < 0 ? s.Length : end;
            }
            else if (c == '/' && n == '*')
            {
                int depth = 0;
                for (end = i; end < s.Length; end++)
                {
                    if (s[end] == '/' && end + 1 < s.Length && s[end + 1] == '*') { depth++; end++; }
                    else if (s[end] == '*' && end + 1 < s.Length && s[end + 1] == '/') { depth--; end++; if (depth == 0) break; }
                }
                i = end + 1;
            }
            else if (c == '$' && (i == 0 || !(char.IsLetterOrDigit(s[i - 1]) || s[i - 1] == '_')) && Regex.Match(s[i..], @"^\$([A-Za-z_]\w*)?\$") is { Success: true } tag)
            {
                end = s.IndexOf(tag.Value, i + tag.Length, StringComparison.Ordinal);
                i = end < 0 ? s.Length : end + tag.Length;
            }
            else { m[i] = true; i++; }
        }
        return m;
    }

    public static bool IsCode(string s, int pos) => CodeMask(s)[pos];

    public static bool IsOnlyComments(string s)
    {
        var m = CodeMask(s);
        for (int i = 0; i < s.Length; i++) if (m[i] && !char.IsWhiteSpace(s[i])) return false;
        return true;
    }

    // Statements split at the semicolons in code.
    public static List<string> Split(string s)
    {
        var m = CodeMask(s);
        var list = new List<string>();
        int start = 0;
        for (int i = 0; i < s.Length; i++)
            if (m[i] && s[i] == ';') { list.Add(s[start..i]); start = i + 1; }
        list.Add(s[start..]);
        return list;
    }

    public static int MatchingParen(string s, int open)
    {
        var m = CodeMask(s);
        int depth = 0;
        for (int i = open; i < s.Length; i++)
        {
            if (!m[i]) continue;
            if (s[i] == '(') depth++;
            else if (s[i] == ')' && --depth == 0) return i;
        }
        return -1;
    }

    static readonly Regex ColonFn = new(@"(?<=(^|[\s(,=]))::(?=\s*[A-Za-z_][\w.]*\s*\()");
    static readonly Regex ConvertRx = new(@"(?<![\w.])convert\s*\(", RegexOptions.IgnoreCase);
    static readonly Regex TypeName = new(@"^\s*[A-Za-z_][\w ]*(\(\s*(\d+|max)\s*(,\s*\d+\s*)?\))?\s*$", RegexOptions.IgnoreCase);

    public static string Rewrite(string s)
    {
        var mask = CodeMask(s);
        s = ColonFn.Replace(s, x => mask[x.Index] ? "" : x.Value);
        for (int from = 0; ;)
        {
            mask = CodeMask(s);
            var m = ConvertRx.Match(s, from);
            while (m.Success && !mask[m.Index]) m = m.NextMatch();
            if (!m.Success) return s;
            int open = m.Index + m.Length - 1, close = MatchingParen(s, open);
            from = m.Index + 1;
            if (close < 0) continue;
            var args = SplitArgs(s, open + 1, close, mask);
            // A third CONVERT argument, the style, is dropped, whereas SQL Server uses it to
            // choose the output format.
            if (args.Count < 2 || args.Count > 3 || !TypeName.IsMatch(args[0])) continue;
            s = s[..m.Index] + "CAST(" + args[1].Trim() + " AS " + args[0].Trim() + ")" + s[(close + 1)..];
        }
    }

    static List<string> SplitArgs(string s, int from, int to, bool[] mask)
    {
        var args = new List<string>();
        int depth = 0, start = from;
        for (int i = from; i < to; i++)
        {
            if (!mask[i]) continue;
            if (s[i] == '(') depth++;
            else if (s[i] == ')') depth--;
            else if (s[i] == ',' && depth == 0) { args.Add(s[start..i]); start = i + 1; }
        }
        args.Add(s[start..to]);
        return args;
    }
}
