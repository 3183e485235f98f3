// Stand-in for the Wilco syntax highlighting library, which is not served: PythonHighlighter finds
// the Python keywords, strings and comments in a text, and RtfParser writes the text with them
// coloured as the RTF that the script editor's rich text box shows, in that box's font.
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Wilco.SyntaxHighlighting
{
    using Wilco.Windows.SyntaxHighlighting;

    public class PythonHighlighter
    {
        private static readonly Regex Tokens = new Regex(
            @"(?<comment>#[^\n]*)" +
            @"|(?<string>[rRbBuUfF]{0,2}(""""""[\s\S]*?(""""""|\z)|'''[\s\S]*?('''|\z)|""(\\.|[^""\\\n])*(""|$)|'(\\.|[^'\\\n])*('|$)))" +
            @"|(?<keyword>\b(False|None|True|and|as|assert|async|await|break|class|continue|def|del|elif|else|except|finally|for|from|global|if|import|in|is|lambda|nonlocal|not|or|pass|raise|return|try|while|with|yield)\b)",
            RegexOptions.Multiline);

        private static readonly string[] Kinds = { "keyword", "string", "comment" };

        public string FullName { get; set; }

        public string Name { get; set; }

        public RtfParser Parser { get; set; }

        /// <summary>
        /// The text as RTF, each keyword, string and comment in its colour.
        /// </summary>
        public string Parse(string text)
        {
            List<RtfParser.Span> spans = new List<RtfParser.Span>();
            foreach (Match match in Tokens.Matches(text))
            {
                for (int kind = 0; kind < Kinds.Length; kind++)
                {
                    if (match.Groups[Kinds[kind]].Success)
                    {
                        spans.Add(new RtfParser.Span(match.Index, match.Length, kind + 1));
                    }
                }
            }
            return Parser.Write(text, spans);
        }
    }
}

namespace Wilco.Windows.SyntaxHighlighting
{
    public class RtfParser
    {
        /// <summary>
        /// The colours of the kinds 1 (keyword), 2 (string) and 3 (comment); 0 is the box's own.
        /// </summary>
        private static readonly Color[] Colors = { Color.Blue, Color.Brown, Color.Green };

        private readonly RichTextBox box;

        public RtfParser(RichTextBox box)
        {
            this.box = box;
        }

        internal struct Span
        {
            internal readonly int Start;
            internal readonly int Length;
            internal readonly int Kind;

            internal Span(int start, int length, int kind)
            {
                Start = start;
                Length = length;
                Kind = kind;
            }
        }

        /// <summary>
        /// The text as RTF in the box's font, the spans (in order, not overlapping) in their colours.
        /// </summary>
        internal string Write(string text, List<Span> spans)
        {
            StringBuilder rtf = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0\fmodern " + box.Font.Name + @";}}{\colortbl ;");
            foreach (Color color in Colors)
            {
                rtf.Append(@"\red" + color.R + @"\green" + color.G + @"\blue" + color.B + ";");
            }
            rtf.Append(@"}\f0\fs" + (int)(box.Font.SizeInPoints * 2) + " ");
            int position = 0;
            foreach (Span span in spans)
            {
                Append(rtf, text, position, span.Start);
                rtf.Append(@"{\cf" + span.Kind + " ");
                Append(rtf, text, span.Start, span.Start + span.Length);
                rtf.Append("}");
                position = span.Start + span.Length;
            }
            Append(rtf, text, position, text.Length);
            return rtf.Append("}").ToString();
        }

        private static void Append(StringBuilder rtf, string text, int start, int end)
        {
            for (int index = start; index < end; index++)
            {
                char c = text[index];
                if (c == '\\' || c == '{' || c == '}')
                {
                    rtf.Append('\\').Append(c);
                }
                else if (c == '\n')
                {
                    rtf.Append("\\par\n");
                }
                else if (c == '\t')
                {
                    rtf.Append("\\tab ");
                }
                else if (c > 127)
                {
                    rtf.Append("\\u" + (short)c + "?");
                }
                else if (c != '\r')
                {
                    rtf.Append(c);
                }
            }
        }
    }
}
