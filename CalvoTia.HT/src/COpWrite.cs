/*
 * Writes the editor's document as one HTML string by walking its lines character by character.
 * HtmlFromTer opens a paragraph or list item whenever none is open. Before doing so it lets Enter
 * close and open the lists, table, row and cell that the paragraph needs. Runs of characters with
 * one font id become nested span, b, i and u tags (and a for hyperlinks), opened by OpenFont and
 * closed in reverse by CloseFont, and picture characters become img tags from PictTag. The fields
 * cell, table, row and lists carry that nesting between Enter calls, so HtmlFromTer resets them
 * before each write.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Text;
using CalvoTia.TE;
using static CalvoTia.TE.tc;

namespace CalvoTia.HT
{
	// The HTML writer: the editor's paragraphs and character styles as HTML.
	internal partial class COp
	{
		/// <summary>
		/// Cell 0 means no table cell is open; Enter compares the next paragraph's cell, table and
		/// row ids with these to decide which tags to close and open.
		/// </summary>
		int cell, table, row;		// the cell, table and row being written
		/// <summary>
		/// Innermost list last; Enter pushes and pops it in step with each ol or ul it writes, so
		/// its count is always the current list depth.
		/// </summary>
		List<int> lists = new List<int>();		// the open lists, 1 for a numbered one

		internal string HtmlFromTer()
		{
			// Hex drops the alpha byte, so an opaque white window colour gives bgcolor #ffffff.
			StringBuilder sb = new StringBuilder("<html>\r\n<head><meta charset=\"utf-8\"></head>\r\n<body bgcolor=\"").Append(Hex(e.CurWinBkColor.ToArgb()))
				.Append("\" text=\"").Append(Hex(e.CurTextColor.ToArgb())).Append("\">\r\n");
			StrTerField f = new StrTerField();
			tern.GetTerFields(ref f);
			bool InPara = false;
			string tag = "p";
			// Reset so that a previous write's open table or lists are not closed into this
			// document.
			cell = table = row = 0;
			lists.Clear();
			for (int line = 0; line < f.TotalLines; line++)
			{
				string text = null;
				int[] pa = null;
				// pa holds one font id per character of text, read as pa[i] below.
				int len = tern.TerGetLine(line, ref text, ref pa);
				// Paragraph properties are read only on the first line of a paragraph; its later
				// lines go straight to the characters.
				if (!InPara)
				{
					tern.GetTerFieldsAlt(ref f, line);
					int align = f.ParaFlags & JUSTIFY, level = tern.TerGetParaParam(f.pfmt, 3);
					int left = tern.TerGetParaParam(f.pfmt, 1), right = tern.TerGetParaParam(f.pfmt, 2);
					// Enter runs before the opening tag, so lists and cells close and open around
					// the paragraph rather than inside it.
					sb.Append(Enter(f.ParaCellId, level, tern.TerGetParaParam(f.pfmt, 4)));
					string style = align == CENTER ? "text-align:center;" : align == RIGHT_JUSTIFY ? "text-align:right;" : align == JUSTIFY ? "text-align:justify;" : "";
					// Twips become points by integer division, so 730 twips gives 36pt.
					if (level == 0 && left > 0) style += "margin-left:" + left / 20 + "pt;";		// a list item's indent comes with its list
					if (level == 0 && right > 0) style += "margin-right:" + right / 20 + "pt;";
					// A paragraph at list level 1 or more is written as li inside the lists that
					// Enter has just opened.
					tag = level > 0 ? "li" : "p";
					sb.Append("<" + tag + (style.Length > 0 ? " style=\"" + style + "\">" : ">"));
					InPara = true;
				}
				// Each line starts with no run open and closes its last run at the end, so a run
				// that carries on to the next line is reopened there.
				int font = -1;
				for (int i = 0; i < len; i++)
				{
					char c = text[i];
					// A paragraph mark closes the paragraph. A page break closes it and at once
					// opens a page-break paragraph, keeping InPara true, so the text that follows
					// goes into that paragraph without its paragraph properties being read.
					if (c == '\u0015' || c == '\u000C')
					{
						if (font >= 0) sb.Append(CloseFont(font));
						font = -1;
						sb.Append(c == '\u000C' ? "</" + tag + ">\r\n<p style=\"page-break-before:always\">" : "</" + tag + ">\r\n");
						tag = "p";
						InPara = c == '\u000C';
						continue;
					}
					// A line break never starts a run, so its br stays inside the current span. A
					// picture id does start one, but OpenFont writes nothing for it.
					if (pa[i] != font && c != '\u000F')
					{
						if (font >= 0) sb.Append(CloseFont(font));
						font = pa[i];
						sb.Append(OpenFont(font));
					}
					if (c == '\u000F') sb.Append("<br>\r\n");
					else if (c == '\u0018') sb.Append(PictTag(pa[i]));
					else if (c == '&') sb.Append("&amp;");
					else if (c == '<') sb.Append("&lt;");
					else if (c == '>') sb.Append("&gt;");
					else if (c == '\u00A0') sb.Append("&nbsp;");
					else sb.Append(c);
				}
				if (font >= 0) sb.Append(CloseFont(font));
			}
			// A last paragraph without an end mark is closed here. Enter with cell 0 and level 0
			// then closes every open list and, if a cell is open, its td and the row and table
			// ending with it.
			if (InPara) sb.Append("</" + tag + ">\r\n");
			sb.Append(Enter(0, 0, 0));
			return sb.Append("</body>\r\n</html>\r\n").ToString();
		}

		// closes the lists and cells that end before a paragraph, and opens its table, row, cell and lists
		string Enter(int NewCell, int level, int numbered)
		{
			StringBuilder sb = new StringBuilder();
			// When the cell changes every list closes, so no list spans two cells; otherwise up to
			// level lists may stay open.
			int keep = NewCell != cell ? 0 : level;
			// Past the depth, the innermost kept list also closes when its kind differs. With
			// lists [1, 0] and a numbered paragraph at level 2, the ul closes and the loop stops
			// at one list; the loop below then opens an ol, giving [1, 1].
			while (lists.Count > keep || keep > 0 && lists.Count == keep && lists[keep - 1] != numbered)
			{
				sb.Append(lists[lists.Count - 1] == 1 ? "</ol>\r\n" : "</ul>\r\n");
				lists.RemoveAt(lists.Count - 1);
			}
			if (NewCell != cell)
			{
				// Whether the table or only the row differs decides how much of the old cell's
				// markup is closed and how much of the new one's is opened.
				int NewTable = tern.TerGetCellParam(NewCell, 1), NewRow = tern.TerGetCellParam(NewCell, 2);
				bool RowEnds = NewTable != table || NewRow != row;
				if (cell > 0) sb.Append(NewTable != table ? "</td></tr>\r\n</table>\r\n" : RowEnds ? "</td></tr>\r\n" : "</td>");
				if (NewCell > 0) sb.Append(NewTable != table ? "<table border=\"1\">\r\n<tr><td>" : RowEnds ? "<tr><td>" : "<td>");
				cell = NewCell;
				table = NewTable;
				row = NewRow;
			}
			// Every level opened here takes the paragraph's own kind, so going from level 0 to a
			// numbered level 3 writes three ol tags.
			for (; lists.Count < level; lists.Add(numbered))
				sb.Append(numbered == 1 ? "<ol>\r\n" : "<ul>\r\n");
			return sb.ToString();
		}

		static string Hex(int rgb)
		{
			// Keeps the low 24 bits as six lowercase hex digits: 0xFF0080FF gives #0080ff.
			return "#" + (rgb & 0xFFFFFF).ToString("x6");
		}

		string OpenFont(int id)
		{
			if (tern.TerIsPicture(id)) return "";
			int style = tern.TerGetFontParam(id, 21), color = tern.TerGetFontParam(id, 2);
			StringBuilder sb = new StringBuilder();
			if (tern.TerGetFontParam(id, 5) == FIELD_HLINK)
				sb.Append("<a href=\"").Append(Attr(tern.TerGetFontFieldCode(id))).Append("\">");
			// The size is twips over 20, formatted in the invariant culture, so 230 gives 11.5pt
			// with a point in any locale. A colour of -1 leaves color out.
			sb.Append("<span style=\"font-family:").Append(tern.TerGetFontFace(id)).Append(";font-size:").Append((tern.TerGetFontParam(id, 1) / 20f).ToString(CultureInfo.InvariantCulture)).Append("pt");
			if (color != -1) sb.Append(";color:").Append(Hex(color));
			if (True(style & HIDDEN)) sb.Append(";display:none");
			sb.Append("\">");
			// b, i and u open in this order so that CloseFont can close them in reverse and keep
			// the tags nested.
			if (True(style & BOLD)) sb.Append("<b>");
			if (True(style & ITALIC)) sb.Append("<i>");
			if (True(style & ULINE)) sb.Append("<u>");
			return sb.ToString();
		}

		/// <summary>
		/// Must get the same id that OpenFont got, because it rebuilds the closing tags from that
		/// font's style and field rather than from what was written.
		/// </summary>
		string CloseFont(int id)
		{
			if (tern.TerIsPicture(id)) return "";
			int style = tern.TerGetFontParam(id, 21);
			return (True(style & ULINE) ? "</u>" : "") + (True(style & ITALIC) ? "</i>" : "") + (True(style & BOLD) ? "</b>" : "") + "</span>"
				+ (tern.TerGetFontParam(id, 5) == FIELD_HLINK ? "</a>" : "");
		}

		static string Attr(string s)
		{
			// & is replaced first; replacing it after the quote would turn &quot; into &amp;quot;.
			return s.Replace("&", "&amp;").Replace("\"", "&quot;");
		}

		/// <summary>
		/// A picture with a link name points at it; one without is written inline as a PNG data
		/// URI. The source and the alt text both go through Attr.
		/// </summary>
		string PictTag(int id)
		{
			string src = "", alt = "";
			tern.TerPictLinkName(id, true, ref src);
			tern.TerPictAltInfo(id, true, ref alt);
			if (src.Length == 0)
				using (MemoryStream ms = new MemoryStream())
				{		// a picture read from inline data
					tern.TerGetPictImage(id).Save(ms, ImageFormat.Png);
					src = "data:image/png;base64," + Convert.ToBase64String(ms.ToArray());
				}
			return "<img src=\"" + Attr(src) + "\" alt=\"" + Attr(alt) + "\" width=\"" + TwipsToScrX(tern.TerGetFontParam(id, 3))
				+ "\" height=\"" + TwipsToScrY(tern.TerGetFontParam(id, 4)) + "\">";
		}
	}
}
