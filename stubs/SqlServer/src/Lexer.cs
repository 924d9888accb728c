// Stand-in for the POS's SQL Server: splits T-SQL text into tokens.
using System;
using System.Collections.Generic;
using System.Text;

namespace SqlServerStandIn
{
    enum K { Word, Quoted, Str, Num, Sym, Var }

    class Tok
    {
        public K Kind;
        public string Text;
        public string U => Kind == K.Word ? Text.ToUpperInvariant() : "";
        public bool Is(string sym) => Kind == K.Sym && Text == sym;
        public Tok(K k, string t) { Kind = k; Text = t; }
        public override string ToString() => Text;
    }

    static class Lexer
    {
        public static List<Tok> Lex(string s)
        {
            var t = new List<Tok>();
            int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
                if (c == '/' && i + 1 < n && s[i + 1] == '*') { int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal); i = e < 0 ? n : e + 2; continue; }
                if ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\'') { i++; c = '\''; }
                if (c == '\'' || c == '"' || c == '[')
                {
                    char close = c == '[' ? ']' : c;
                    var sb = new StringBuilder();
                    for (i++; i < n; i++)
                    {
                        if (s[i] == close) { if (i + 1 < n && s[i + 1] == close) { sb.Append(close); i++; continue; } break; }
                        sb.Append(s[i]);
                    }
                    i++;
                    t.Add(new Tok(c == '\'' ? K.Str : K.Quoted, sb.ToString()));
                    continue;
                }
                int st = i;
                if (c == '@' || c == '#' || char.IsLetter(c) || c == '_')
                {
                    i++;
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++;
                    t.Add(new Tok(c == '@' ? K.Var : K.Word, s.Substring(st, i - st)));
                    continue;
                }
                if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
                {
                    if (c == '0' && i + 1 < n && (s[i + 1] == 'x' || s[i + 1] == 'X')) { i += 2; while (i < n && Uri.IsHexDigit(s[i])) i++; }
                    else
                    {
                        while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                        if (i < n && (s[i] == 'e' || s[i] == 'E') && i + 1 < n && (char.IsDigit(s[i + 1]) || s[i + 1] == '-' || s[i + 1] == '+')) { i += 2; while (i < n && char.IsDigit(s[i])) i++; }
                    }
                    t.Add(new Tok(K.Num, s.Substring(st, i - st)));
                    continue;
                }
                var two = i + 1 < n ? s.Substring(i, 2) : "";
                // Only += and -= become one token; SQL Server's *=, /=, %=, &=, |= and ^= lex as
                // two symbols here.
                if (two == "<=" || two == ">=" || two == "<>" || two == "!=" || two == "||" || two == "+=" || two == "-=" || two == "!<" || two == "!>")
                { t.Add(new Tok(K.Sym, two)); i += 2; continue; }
                t.Add(new Tok(K.Sym, c.ToString()));
                i++;
            }
            return t;
        }
    }
}
