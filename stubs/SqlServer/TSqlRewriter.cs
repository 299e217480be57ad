// Stand-in for SQL Server: rewrites only the T-SQL forms the project's own SQL uses into MariaDB SQL:
// table(nolock) / with(nolock), [name], dbo., sysdatabases, Host_Name(), len(), Convert(type, x),
// getdate(), isnull(), '+' joining strings, if [not] exists (...) <statement>, exec/execute proc args.
// Batches that are MariaDB DDL (CREATE/DROP/ALTER first) or start with /*mariadb*/ pass untouched.
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn;

record ProcParam(string Name, string Mode);

class TSqlRewriter
{
    const string Databases = "(select SCHEMA_NAME as name from information_schema.SCHEMATA where SCHEMA_NAME not in " +
        "('information_schema','mysql','performance_schema','sys')) as sysdatabases";
    static readonly string[] StringFunctions = { "right", "left", "substring", "ltrim", "rtrim", "trim", "upper", "lower", "replace", "concat" };
    static readonly Node Empty = new() { Kind = K.Space, Text = "" };

    enum K { Space, Comment, Str, Num, Word, Quoted, Punct, Group }
    class Node
    {
        public K Kind;
        public string Text = "";
        public List<Node> Items;
    }

    readonly string hostName;
    readonly Func<string, List<ProcParam>> procParams;

    public TSqlRewriter(string hostName, Func<string, List<ProcParam>> procParams)
    {
        this.hostName = hostName;
        this.procParams = procParams;
    }

    public string Rewrite(string sql)
    {
        var o = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        if (Regex.IsMatch(sql, @"^(\s|--[^\n]*\n|/\*(?!mariadb\*/).*?\*/)*(/\*mariadb\*/|(create|drop|alter)\b)", o)) return sql;
        // A batch made only of SET option ON/OFF lines becomes a statement that does nothing, so
        // the options are ignored here, unlike SQL Server, which applies them to the session.
        if (Regex.IsMatch(sql, @"^\s*(set\s+\w+(\s*,\s*\w+)*\s+(on|off)\s*;?\s*)+$", o)) return "DO 0";
        var toks = Lex(sql);
        int i = 0;
        var top = Parse(toks, ref i);
        while (i < toks.Count) { top.Add(new Node { Kind = K.Punct, Text = ")" }); top.AddRange(Parse(toks, ref i)); }
        Level(top);
        return Statement(top);
    }

    // @X in T-SQL is the MariaDB parameter p_X (or X).
    public static bool NameMatches(string mariaName, string tsqlName)
    {
        string t = tsqlName.TrimStart('@');
        return mariaName.Equals("p_" + t, StringComparison.OrdinalIgnoreCase) || mariaName.Equals(t, StringComparison.OrdinalIgnoreCase);
    }

    // "SET @__out1 = v; ... CALL proc(a, @__out1, ...)": OUT/INOUT parameters become user variables
    // set to the given value first (NULL when none); args[i] is the SQL text for parameter i or null.
    public static string BuildCall(string proc, List<ProcParam> defs, string[] args, List<(string Var, ProcParam Def)> outs)
    {
        var sets = new StringBuilder();
        var list = new List<string>();
        for (int i = 0; i < defs.Count; i++)
        {
            string a = args[i] ?? "NULL";
            if (defs[i].Mode.Equals("IN", StringComparison.OrdinalIgnoreCase)) { list.Add(a); continue; }
            string v = "@__out" + (outs.Count + 1);
            outs.Add((v, defs[i]));
            sets.Append("SET " + v + " = " + a + "; ");
            list.Add(v);
        }
        return sets + "CALL " + proc + "(" + string.Join(", ", list) + ")";
    }

    static List<Node> Lex(string s)
    {
        var list = new List<Node>();
        int i = 0;
        char At(int k) => k < s.Length ? s[k] : '\0';
        while (i < s.Length)
        {
            char c = s[i];
            int st = i;
            K k;
            if (char.IsWhiteSpace(c)) { while (char.IsWhiteSpace(At(i))) i++; k = K.Space; }
            else if (c == '-' && At(i + 1) == '-') { while (i < s.Length && s[i] != '\n') i++; k = K.Comment; }
            else if (c == '/' && At(i + 1) == '*') { i = s.IndexOf("*/", i + 2); i = i < 0 ? s.Length : i + 2; k = K.Comment; }
            else if (c == '\'' || c == '"' || ((c == 'N' || c == 'n') && At(i + 1) == '\''))
            {
                if (c == 'N' || c == 'n') i++;
                char q = s[i++];
                while (i < s.Length && !(s[i] == q && At(i + 1) != q)) i += s[i] == q ? 2 : 1;
                i = Math.Min(i + 1, s.Length);
                k = K.Str;
            }
            else if (c == '[' || c == '`')
            {
                char q = c == '[' ? ']' : '`';
                i++;
                while (i < s.Length && !(s[i] == q && At(i + 1) != q)) i += s[i] == q ? 2 : 1;
                i = Math.Min(i + 1, s.Length);
                string name = c == '[' ? s[(st + 1)..(i - 1)].Replace("]]", "]").Replace("`", "``") : s[(st + 1)..(i - 1)];
                list.Add(new Node { Kind = K.Quoted, Text = "`" + name + "`" });
                continue;
            }
            else if (char.IsDigit(c)) { while (char.IsLetterOrDigit(At(i)) || At(i) == '.') i++; k = K.Num; }
            else if (char.IsLetter(c) || c == '_' || c == '@' || c == '#')
            {
                while (char.IsLetterOrDigit(At(i)) || "_@#$".IndexOf(At(i)) >= 0) i++;
                k = K.Word;
            }
            else { i++; k = K.Punct; }
            list.Add(new Node { Kind = k, Text = s[st..i] });
        }
        return list;
    }

    static List<Node> Parse(List<Node> toks, ref int i)
    {
        var list = new List<Node>();
        while (i < toks.Count)
        {
            var t = toks[i++];
            if (t.Kind == K.Punct && t.Text == "(") list.Add(new Node { Kind = K.Group, Items = Parse(toks, ref i) });
            else if (t.Kind == K.Punct && t.Text == ")") return list;
            else list.Add(t);
        }
        return list;
    }

    static string Render(IEnumerable<Node> l)
    {
        var sb = new StringBuilder();
        foreach (var n in l) sb.Append(n.Kind == K.Group ? n.Text + "(" + Render(n.Items) + ")" : n.Text);
        return sb.ToString();
    }

    static bool Sig(Node n) => n.Kind != K.Space && n.Kind != K.Comment;
    static bool Is(Node n, string word) => n.Kind == K.Word && n.Text.Equals(word, StringComparison.OrdinalIgnoreCase);

    static int Next(List<Node> l, int i)
    {
        for (i++; i < l.Count; i++) if (Sig(l[i])) return i;
        return -1;
    }

    static int Prev(List<Node> l, int i)
    {
        for (i--; i >= 0; i--) if (Sig(l[i])) return i;
        return -1;
    }

    static List<List<Node>> Split(List<Node> l)
    {
        var parts = new List<List<Node>> { new() };
        foreach (var n in l)
            if (n.Kind == K.Punct && n.Text == ",") parts.Add(new List<Node>());
            else parts[^1].Add(n);
        return parts.Any(p => p.Any(Sig)) ? parts : new List<List<Node>>();
    }

    // One parenthesis level, inner levels first.
    void Level(List<Node> l)
    {
        foreach (var n in l) if (n.Kind == K.Group) Level(n.Items);
        for (int i = 0; i < l.Count; i++)
        {
            var n = l[i];
            int g = Next(l, i);
            if (n.Kind == K.Group && n.Text == "" && n.Items.Count(Sig) == 1 && Is(n.Items.First(Sig), "nolock"))
            {
                int p = Prev(l, i);
                l[i] = new Node { Kind = K.Space, Text = " " };
                if (p >= 0 && Is(l[p], "with")) l[p] = Empty;
            }
            else if (Is(n, "sysdatabases"))
            {
                for (int j = i - 1; j >= 0 && (l[j].Text == "" || l[j].Text == "." || Is(l[j], "dbo") || Is(l[j], "master")); j--) l[j] = Empty;
                l[i] = new Node { Kind = K.Word, Text = Databases };
            }
            else if ((Is(n, "dbo") || n.Text == "`dbo`") && i + 1 < l.Count && l[i + 1].Text == ".")
            {
                l[i] = Empty;
                l[i + 1] = Empty;
            }
            else if (n.Kind == K.Word && g > 0 && l[g].Kind == K.Group && l[g].Text == "")
            {
                string f = n.Text.ToLowerInvariant();
                if (f == "host_name")
                {
                    l[i] = new Node { Kind = K.Str, Text = "'" + hostName.Replace("'", "''") + "'" };
                    for (int j = i + 1; j <= g; j++) l[j] = Empty;
                }
                else if (f == "getdate") n.Text = "NOW";
                else if (f == "isnull") n.Text = "IFNULL";
                else if (f == "len")
                {
                    n.Text = "CHAR_LENGTH";
                    l[g] = new Node { Kind = K.Group, Items = new() { new Node { Kind = K.Group, Text = "RTRIM", Items = l[g].Items } } };
                }
                else if (f == "convert")
                {
                    // Only the type and the value are used: a third style argument, as in
                    // Convert(nvarchar(16), ChangeDate, 120), is dropped, unlike SQL Server, where
                    // the style picks the text format of a date.
                    var args = Split(l[g].Items);
                    if (args.Count >= 2)
                    {
                        n.Text = "CAST";
                        var items = new List<Node>(args[1]) { new() { Kind = K.Word, Text = " AS " + CastType(Render(args[0])) } };
                        l[g] = new Node { Kind = K.Group, Items = items };
                    }
                }
            }
        }
        Concat(l);
    }

    static string CastType(string t)
    {
        t = Regex.Replace(t, @"\s", "").ToLowerInvariant();
        var m = Regex.Match(t, @"^n?(var)?char(\((\d+|max)\))?$");
        if (m.Success) return m.Groups[3].Value.All(char.IsDigit) && m.Groups[3].Value != "" ? "CHAR(" + m.Groups[3].Value + ")" : "CHAR";
        if (Regex.IsMatch(t, @"^(bigint|int|smallint|tinyint|bit)$")) return "SIGNED";
        if (Regex.IsMatch(t, @"^(decimal|numeric)")) return "DECIMAL" + Regex.Replace(t, @"^(decimal|numeric)", "");
        if (t == "float" || t == "real") return "DOUBLE";
        if (t == "datetime" || t == "datetime2" || t == "smalldatetime") return "DATETIME";
        return t;
    }

    // a + b + c where one operand is a string literal or a string function -> CONCAT(a, b, c).
    static void Concat(List<Node> l)
    {
        var items = new List<(int S, int E)>();
        for (int i = 0; i < l.Count; i++)
        {
            if (!Sig(l[i])) continue;
            int e = i;
            while (l[e].Kind == K.Word || l[e].Kind == K.Quoted)
            {
                int nx = Next(l, e);
                if (nx < 0) break;
                if (l[e].Kind == K.Word && l[nx].Kind == K.Group) { e = nx; break; }
                int n2 = Next(l, nx);
                if (l[nx].Text != "." || n2 < 0 || (l[n2].Kind != K.Word && l[n2].Kind != K.Quoted)) break;
                e = n2;
            }
            items.Add((i, e));
            i = e;
        }
        bool Op(int k, string ops) => k >= 0 && k < items.Count && items[k].S == items[k].E && l[items[k].S].Kind == K.Punct && ops.Contains(l[items[k].S].Text);
        bool Operand(int k) => l[items[k].S].Kind != K.Punct;
        for (int k = 0; k < items.Count; k++)
        {
            int e = k;
            while (e + 2 < items.Count && Op(e + 1, "+") && Operand(e + 2)) e += 2;
            if (e == k || !Operand(k) || Op(k - 1, "*/%-") || Op(e + 1, "*/%-")) { k = e; continue; }
            bool str = false;
            for (int j = k; j <= e; j += 2) str |= IsString(l, items[j].S, items[j].E);
            if (str)
            {
                var inner = new List<Node>();
                for (int j = k; j <= e; j += 2)
                {
                    if (j > k) inner.Add(new Node { Kind = K.Punct, Text = ", " });
                    inner.AddRange(l.GetRange(items[j].S, items[j].E - items[j].S + 1));
                }
                for (int j = items[k].S; j <= items[e].E; j++) l[j] = Empty;
                l[items[k].S] = new Node { Kind = K.Group, Text = "CONCAT", Items = inner };
            }
            k = e;
        }
    }

    static bool IsString(List<Node> l, int s, int e)
    {
        var n = l[s];
        if (n.Kind == K.Str) return true;
        if (n.Kind == K.Group && n.Text == "CONCAT") return true;
        if (n.Kind == K.Group && s == e)
        {
            var sig = n.Items.Where(Sig).ToList();
            return sig.Count == 1 && (sig[0].Kind == K.Str || sig[0].Text == "CONCAT");
        }
        if (n.Kind != K.Word || l[e].Kind != K.Group) return false;
        if (Is(n, "cast")) return Regex.IsMatch(Render(l[e].Items), @"\bAS\s+CHAR\b", RegexOptions.IgnoreCase);
        return StringFunctions.Contains(n.Text.ToLowerInvariant());
    }

    // Statement forms at the top level: if [not] exists (...) <statement>, exec proc args.
    string Statement(List<Node> l)
    {
        var sig = Enumerable.Range(0, l.Count).Where(i => Sig(l[i])).ToList();
        if (sig.Count == 0) return Render(l);
        if (Is(l[sig[0]], "if") && sig.Count > 3)
        {
            int k = Is(l[sig[1]], "not") ? 2 : 1;
            if (Is(l[sig[k]], "exists") && l[sig[k + 1]].Kind == K.Group)
            {
                string cond = Render(l.GetRange(sig[1], sig[k + 1] - sig[1] + 1));
                string rest = Render(l.GetRange(sig[k + 1] + 1, l.Count - sig[k + 1] - 1)).Trim().TrimEnd(';');
                return "IF " + cond + " THEN " + rest + "; END IF";
            }
        }
        if (!(Is(l[sig[0]], "exec") || Is(l[sig[0]], "execute")) || sig.Count < 2) return Render(l);
        if (l[sig[^1]].Text == ";") l[sig[^1]] = Empty;
        int j = sig[1];
        var name = new StringBuilder();
        while (j < l.Count && (l[j].Kind == K.Word || l[j].Kind == K.Quoted || l[j].Text == "." || l[j].Text == "")) name.Append(l[j++].Text);
        string proc = name.ToString();
        var args = Split(l.GetRange(j, l.Count - j)).Select(a => Regex.Replace(Render(a).Trim(), @"\s+(output|out)$", "", RegexOptions.IgnoreCase)).ToList();
        var defs = procParams(proc.Replace("`", ""));
        if (defs.Count == 0) return "CALL " + proc + "(" + string.Join(", ", args) + ")";
        var values = new string[defs.Count];
        int pos = 0;
        foreach (var a in args)
        {
            var m = Regex.Match(a, @"^(@\w+)\s*=\s*(.*)$", RegexOptions.Singleline);
            if (m.Success)
            {
                int d = defs.FindIndex(x => NameMatches(x.Name, m.Groups[1].Value));
                if (d >= 0) values[d] = m.Groups[2].Value;
                continue;
            }
            while (pos < defs.Count && defs[pos].Name.Equals("p_RETURN_VALUE", StringComparison.OrdinalIgnoreCase)) pos++;
            if (pos < defs.Count) values[pos++] = a;
        }
        return BuildCall(proc, defs, values, new List<(string, ProcParam)>());
    }
}
