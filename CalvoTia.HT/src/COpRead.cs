/*
 * Reads an HTML page into the editor. HtsRead decodes the file with the charset named in its meta
 * tag, and ParseHtml scans the characters. Tags go to OpenTag and CloseTag, which push and pop
 * ClsHtmlGroup entries on html.group, so each group's properties apply to the text inside it. Text
 * is buffered by AddChar and flushed by SendHtmlText through In.ImportHtmlData, whose first
 * argument selects the step: 1 starts, 2 ends, 4 sends text, 5 a picture and 6 a field. EndPara,
 * EndCell and EndCaption decide when paragraph marks are written.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using CalvoTia.TE;
using static CalvoTia.TE.tc;
using static CalvoTia.HT.hc;

namespace CalvoTia.HT
{
	// The HTML reader: parses the page and hands its text, pictures and fields to CIn.ImportHtmlData.
	internal partial class COp
	{
		/// <summary>
		/// Opening one of these ends the current paragraph (except body, td, th and tr), and
		/// closing one ends the paragraph of the innermost open group.
		/// </summary>
		static readonly string[] BlockTags = { "p", "div", "h1", "h2", "h3", "h4", "h5", "h6", "ul", "ol", "li", "pre", "blockquote",
			"table", "tr", "td", "th", "caption", "center", "address", "dl", "dt", "dd", "form", "body", "hr", "section", "article",
			"header", "footer", "nav", "main", "aside" };
		/// <summary>
		/// These elements never have content, so no group is pushed for them.
		/// </summary>
		static readonly string[] VoidTags = { "br", "img", "input", "meta", "base", "hr", "frame", "link", "col", "area", "param", "wbr" };
		static readonly Dictionary<string, char> Entities = new Dictionary<string, char>
		{
			{ "amp", '&' }, { "lt", '<' }, { "gt", '>' }, { "quot", '"' }, { "apos", '\'' }, { "nbsp", '\u00A0' }, { "copy", '\u00A9' },
			{ "reg", '\u00AE' }, { "trade", '\u2122' }, { "mdash", '\u2014' }, { "ndash", '\u2013' }, { "hellip", '\u2026' },
			{ "laquo", '\u00AB' }, { "raquo", '\u00BB' }, { "bull", '\u2022' }, { "euro", '\u20AC' }, { "lsquo", '\u2018' },
			{ "rsquo", '\u2019' }, { "ldquo", '\u201C' }, { "rdquo", '\u201D' }, { "middot", '\u00B7' }, { "deg", '\u00B0' }
		};

		internal ClsHtml html;

		// type 0 reads the file (a name may end in #destination), 1 the HTML in data
		internal bool HtsRead(int type, string file, string data, string key)
		{
			string dest = "";
			if (type == 0)
			{
				// The file is split at '#' only when the full name does not exist, so a file whose
				// name contains '#' still opens.
				int hash = file.LastIndexOf('#');
				if (!File.Exists(file) && hash > 0)
				{
					dest = file.Substring(hash + 1);
					file = file.Substring(0, hash);
				}
				if (!File.Exists(file))
					return PrintError("File not found: " + file, 1);
			}
			HtsInit(type == 0, file, data, key, 0);

			html = new ClsHtml();
			html.dest = dest;
			if (type == 0)
				data = DecodeHtmlFile(html, File.ReadAllBytes(file));
			else
				FindCharSet(html, data ?? "");
			return ParseHtml(data ?? "");
		}

		// the meta charset of the page, and the editor's character set for it
		static string FindCharSet(ClsHtml html, string head)
		{
			// Only a meta tag's charset counts. The name picks the editor's script character set:
			// "windows-1256" gives ARABIC_CHARSET, "euc-kr" gives HANGUL_CHARSET and "tis-620"
			// gives THAI_CHARSET. Any other name leaves 0.
			Match m = Regex.Match(head, "<meta[^>]*charset\\s*=\\s*[\"']?([\\w-]+)", RegexOptions.IgnoreCase);
			if (!m.Success)
				return null;
			string name = m.Groups[1].Value.ToLower();
			html.CharSetFound = true;
			html.IsUTF8 = name == "utf-8" || name == "utf8";
			html.CurCharSet = name.StartsWith("gb") ? GB2312_CHARSET : name.Contains("kr") || name.Contains("5601") ? HANGUL_CHARSET
				: name.EndsWith("1256") || name.EndsWith("8859-6") ? ARABIC_CHARSET : name.EndsWith("1255") || name.EndsWith("8859-8") ? HEBREW_CHARSET
				: name.EndsWith("874") || name.Contains("tis") ? THAI_CHARSET : 0;
			return name;
		}

		static string DecodeHtmlFile(ClsHtml html, byte[] bytes)
		{
			// The charset is looked for in the first 4096 bytes read as ASCII. UTF-8 is kept when
			// none is found or when the name is unknown to Encoding.GetEncoding. The StreamReader
			// also follows a byte order mark.
			string name = FindCharSet(html, Encoding.ASCII.GetString(bytes, 0, Math.Min(bytes.Length, 4096)));
			Encoding enc = Encoding.UTF8;
			if (name != null && !html.IsUTF8)
			{
				try { enc = Encoding.GetEncoding(name); }
				catch (ArgumentException) { }
			}
			using (StreamReader sr = new StreamReader(new MemoryStream(bytes), enc, true))
				return sr.ReadToEnd();
		}

		internal ClsHtmlGroup CurGroup { get { return html.group[html.GroupLevel]; } }

		bool ParseHtml(string text)
		{
			html.group[0] = new ClsHtmlGroup(html);
			html.GroupLevel = 0;
			// Group 0 is the root group; it is never closed by a tag, so CloseTag stops at it.
			In.ImportHtmlData(1, CurGroup, null, null);

			int i = 0, n = text.Length;
			while (i < n)
			{
				char c = text[i];
				// '<' opens a tag only before a letter, '/' or '!', so text such as "a < b" stays
				// literal.
				if (c == '<' && i + 1 < n && (char.IsLetter(text[i + 1]) || text[i + 1] == '/' || text[i + 1] == '!'))
				{
					if (string.CompareOrdinal(text, i, "<!--", 0, 4) == 0)
					{
						int end = text.IndexOf("-->", i + 4);
						// An unterminated comment hides the rest of the page.
						i = end < 0 ? n : end + 3;
						continue;
					}
					int s = ++i;
					char q = '\0';
					while (i < n && (text[i] != '>' || q != '\0'))
					{
						// A quote opens only right after '=', so a '>' inside value="a>b" does not
						// end the tag.
						if (q == '\0' && (text[i] == '"' || text[i] == '\'') && text[i - 1] == '=') q = text[i];
						else if (text[i] == q) q = '\0';
						i++;
					}
					string tag = text.Substring(s, Math.Min(i, n) - s);
					i++;
					if (tag.StartsWith("!"))
						continue;
					bool close = tag.StartsWith("/");
					if (close) tag = tag.Substring(1);
					int k = 0;
					while (k < tag.Length && !char.IsWhiteSpace(tag[k]) && tag[k] != '/') k++;
					// The name stops at white space or '/', so "<br/>" gives "br"; names are
					// lower-cased for the switches below.
					string name = tag.Substring(0, k).ToLower(), args = tag.Substring(k);
					if (!close && (name == "title" || name == "style" || name == "script" || name == "noframes"))
					{		// content not shown
						// The content of these elements is skipped up to its matching close tag;
						// without one, the rest of the page is skipped.
						int end = text.IndexOf("</" + name, i, StringComparison.OrdinalIgnoreCase);
						i = end < 0 ? n : text.IndexOf('>', end) + 1;
						// A close tag with no '>' gives -1 from IndexOf, and -1+1 would restart at
						// 0, so the scan jumps to the end instead.
						if (i == 0) i = n;
						continue;
					}
					if (close) CloseTag(name);
					else OpenTag(name, args);
				}
				else if (c == '&')
					AddChar(Entity(text, ref i));
				else
				{
					AddChar(c);
					i++;
				}
			}
			// The last paragraph is closed before the end call.
			EndPara(CurGroup);
			In.ImportHtmlData(2, html.group[0], null, null);
			return true;
		}

		// the character of the entity at text[i], with i moved past it; '&' when it is none
		char Entity(string text, ref int i)
		{
			int semi = text.IndexOf(';', i);
			// The name must end in ';' within nine characters of the '&'. "&amp;" gives '&' and
			// moves i by 5. "&#65;" and "&#x41;" give 'A'. An unknown name or a missing ';' gives
			// '&' and moves i by one only, so the rest is read as text.
			string ent = semi > i && semi - i < 10 ? text.Substring(i + 1, semi - i - 1) : "";
			char ch;
			if (ent.StartsWith("#x") || ent.StartsWith("#X"))
				ch = (char)HexStrToDec(ent.Substring(2), ent.Length - 2);
			else if (ent.StartsWith("#"))
				ch = (char)ToInt(ent.Substring(1));
			else if (!Entities.TryGetValue(ent, out ch))
				ent = "";
			if (ent.Length == 0)
				ch = '&';
			i += ent.Length == 0 ? 1 : ent.Length + 2;
			return ch;
		}

		// an attribute value with its entities decoded
		internal string Decode(string s)
		{
			StringBuilder sb = new StringBuilder(s.Length);
			for (int i = 0; i < s.Length; )
				sb.Append(s[i] == '&' ? Entity(s, ref i) : s[i++]);
			return sb.ToString();
		}

		// a character of text; white space collapses outside <pre>
		void AddChar(char c)
		{
			ClsHtmlGroup g = CurGroup;
			if (g.InPre)
			{
				// In <pre> a carriage return is dropped and a newline becomes a line-break
				// character, which is sent at once.
				if (c == '\r') return;
				if (c == '\n')
				{
					html.OutBuf += '\u000F';
					SendHtmlText(html);
					html.LineBreak = true;
					return;
				}
			}
			else if (c == ' ' || c == '\t' || c == '\r' || c == '\n')
			{
				char last = html.OutBuf.Length > 0 ? html.OutBuf[html.OutBuf.Length - 1] : html.LastChar;
				if (last == ' ' || last == '\u0015' || last == '\u000F' || last == '\0' || last == '\u000C')
					return;
				if (html.InTable && GetTablePtr(html).CellId == 0 && !GetTablePtr(html).SaveCaption)
					return;		// between cells
				c = ' ';
			}
			html.OutBuf += c;
			html.OutBufLen++;
		}

		// ends the paragraph in the group's paragraph properties
		void EndPara(ClsHtmlGroup g)
		{
			// A pending line break turns into a paragraph end. Otherwise a paragraph mark is
			// written only when the paragraph holds text, so empty paragraphs produce nothing.
			SendHtmlText(html);
			if (html.LineBreak)
				In.LineBreakToPara(html);
			else if (html.ParaTextFound || html.AnchorTextFound)
			{
				In.DelLastSpace(html);
				In.ImportHtmlData(4, g, null, "\u0015");
			}
			else
				return;
			html.ParaTextFound = html.AnchorTextFound = false;
			// Marking the last character as a paragraph end makes the next paragraph's leading
			// white space collapse away.
			html.LastChar = '\u0015';
		}

		ClsHtmlGroup Push(string word)
		{
			ClsHtmlGroup g = CurGroup.Child(word);
			// At MAX_GROUPS the level stops rising and the new group replaces the top slot.
			if (html.GroupLevel + 1 < MAX_GROUPS)
				html.GroupLevel++;
			html.group[html.GroupLevel] = g;
			return g;
		}

		void OpenTag(string name, string args)
		{
			// Pending text is flushed first so it keeps the properties of the group it was typed
			// in.
			SendHtmlText(html);
			bool block = Array.IndexOf(BlockTags, name) >= 0;
			if (block && name != "body" && name != "td" && name != "th" && name != "tr")
				EndPara(CurGroup);
			string val;

			switch (name)
			{
				case "br":
					html.OutBuf += '\u000F';
					SendHtmlText(html);
					html.LineBreak = true;
					return;
				case "img":
				case "input":
					html.CtrlArgs = args;
					// For a data: URL the part after "base64," (7 characters) is kept in pBase64
					// for the picture import.
					if (name == "img" && ExtractHtmlAttrib(args, "src", out val) && val.Trim().StartsWith("data:image"))
					{
						int comma = val.IndexOf("base64,");
						if (comma > 0)
						{
							html.pBase64 = Encoding.ASCII.GetBytes(val.Substring(comma + 7));
							html.Base64Len = html.pBase64.Length;
						}
					}
					// The group exists only so the element's style applies during the import, and
					// it is popped straight after. LastChar is set to a letter so a following
					// space is kept.
					ClsHtmlGroup ig = Push(name);
					ApplyStyle(ig, args);
					In.ImportHtmlData(name == "img" ? 5 : 6, ig, null, null);
					SendHtmlText(html);
					html.GroupLevel--;
					html.LastChar = 'x';
					return;
				case "base":
					if (ExtractHtmlAttrib(args, "href", out val))		// a folder for CIn: file: URLs as paths, relative to the page's folder
						e.LinkBase = val.StartsWith("file:", StringComparison.OrdinalIgnoreCase) ? new Uri(val).LocalPath
							: val.Contains("://") ? val : Path.Combine(e.LinkBase, val);
					return;
				case "frameset":
					if (ExtractHtmlAttrib(args, "cols", out val)) e.frame.cols = true;
					else ExtractHtmlAttrib(args, "rows", out val);
					// Only the first frameset's sizes are used; cols takes priority over rows.
					if (e.frame.TotalFrames == 0) e.frame.sizes = val.Split(',');
					return;
				case "frame":
					ClsFrame fr = new ClsFrame();
					ExtractHtmlAttrib(args, "src", out fr.src);
					ExtractHtmlAttrib(args, "name", out fr.name);
					e.frame.frames.Add(fr);
					return;
				case "hr":
					ClsHtmlGroup hg = Push(name);
					hg.ParaBorderWidth = 15;
					hg.ParaBorderColor = Color.Gray;
					// A no-break space gives the rule's paragraph text, so EndPara writes it with
					// the gray border.
					html.OutBuf = "\u00A0";
					EndPara(hg);
					html.GroupLevel--;
					return;
			}
			if (Array.IndexOf(VoidTags, name) >= 0)
				return;

			ClsHtmlGroup g = Push(name);
			if (block)
			{
				// Block groups start with no justification, spacing, border or background.
				// Alignment comes from the align attribute, otherwise from the parent's
				// justification bits.
				g.ParaFlags = g.ParaFlags & ~JUSTIFY;
				g.SpaceBefore = g.SpaceAfter = 0;
				g.ParaBkColor = tc.CLR_WHITE;
				g.ParaBorderWidth = 0;
				g.ParaFlags |= CurGroupAlign(args, html.group[html.GroupLevel - 1].ParaFlags & JUSTIFY);
			}
			ClsHtmlTable ptab = GetTablePtr(html);
			switch (name)
			{
				case "body":
					if (ExtractHtmlAttrib(args, "bgcolor", out val) && ParseColor(val) != Color.Empty)
					{
						e.NewWinBkColor = ParseColor(val);
						e.BkColorSet = true;
					}
					if (ExtractHtmlAttrib(args, "text", out val) && ParseColor(val) != Color.Empty)
					{
						e.CurTextColor = ParseColor(val);
						e.TextColorSet = true;
					}
					break;
				case "p": g.SpaceAfter = 160; break;
				case "h1": case "h2": case "h3": case "h4": case "h5": case "h6":
					// h1 to h6 map to 24, 18, 14, 12, 10 and 8 points, e.g. h3 gives index 2 and
					// 14 points.
					g.PointSize = new float[] { 24, 18, 14, 12, 10, 8 }[name[1] - '1'];
					g.style |= BOLD;
					g.SpaceBefore = 120;
					g.SpaceAfter = 120;
					break;
				case "b": case "strong": g.style |= BOLD; break;
				case "i": case "em": case "cite": case "var": g.style |= ITALIC; break;
				case "u": case "ins": g.style |= ULINE; break;
				case "s": case "strike": case "del": g.style |= STRIKE; break;
				case "sup": g.CharFlow = 1; break;
				case "sub": g.CharFlow = 2; break;
				case "center": g.ParaFlags |= CENTER; break;
				case "blockquote": g.MarginLeft = g.MarginRight = 720; break;
				case "dd": g.MarginLeft = 720; break;
				case "pre": case "code": case "tt": case "kbd":
					g.font = PRE_FONT;
					g.InPre = name == "pre";
					break;
				case "font":
					if (ExtractHtmlAttrib(args, "face", out val)) g.FontFace = val.Split(',')[0].Trim();
					if (ExtractHtmlAttrib(args, "color", out val)) g.TextColor = ParseColor(val);
					if (ExtractHtmlAttrib(args, "size", out val) && val.Length > 0)
					{
						int size = ToInt(val.TrimStart('+', '-'));
						// "+2" gives 5, "-1" gives 2 and "4" gives 4. PointSize is cleared so this
						// HTML size is the one RetrieveFont2 uses.
						g.FontSize = val[0] == '+' ? 3 + size : val[0] == '-' ? 3 - size : size;
						g.PointSize = 0;
					}
					break;
				case "a":
					if (ExtractHtmlAttrib(args, "name", out val) || ExtractHtmlAttrib(args, "id", out val))
						AddName(val);
					if (ExtractHtmlAttrib(args, "href", out val))
					{
						// Text from here until </a> is written as a hyperlink field whose code is
						// the href.
						g.InAnchor = g.InLinkAnchor = true;
						html.FieldId = FIELD_HLINK;
						html.FieldCode = val;
					}
					break;
				case "ul":
				case "ol":
					g.ListType = name == "ul" ? UL : OL;
					g.ListLevel++;
					g.ListOrId = tern.TerCreateListOrId(name == "ol");
					g.MarginLeft = 720;
					g.ListId = 0;
					break;
				case "li":
					// The item is numbered only inside a list; the hanging indent of -360 puts the
					// bullet left of the text.
					g.ListId = g.ListOrId > 0 ? 1 : 0;
					if (g.ListId > 0) g.AuxFlags |= LIST_PARA;
					g.FirstIndent = -360;
					g.ListGroupIndex = html.GroupLevel;
					g.ListTextWritten = false;
					break;
				case "table":
					html.TableFound = html.InTable = true;
					// The table level is capped, so deeper tables reuse the last slot. Table ids
					// count up through the page.
					if (html.TableLevel < MAX_TABLE_LEVELS - 1) html.TableLevel++;
					html.table[html.TableLevel] = new ClsHtmlTable { TableId = ++html.TableCount };
					// Lists do not carry into a table's cells.
					g.ListId = 0;
					g.AuxFlags &= ~LIST_PARA;
					break;
				case "caption":
					if (ptab != null) ptab.SaveCaption = true;
					g.ParaFlags |= CENTER;
					break;
				case "tr":
					if (ptab == null) break;
					ptab.row++;
					// col starts at -1 so the first cell becomes column 0. The height is in
					// pixels, times 15 for twips.
					ptab.col = -1;
					ptab.RowHeight = ExtractHtmlAttrib(args, "height", out val) ? ToInt(val) * 15 : 0;
					break;
				case "td":
				case "th":
					if (ptab == null) break;
					// Opening a cell ends the previous one. A cell without a <tr> goes into row 0.
					EndCell();
					if (ptab.row < 0) ptab.row = 0;
					ptab.col++;
					ptab.CellId = tern.TerCreateCellId(ptab.TableId, ptab.row, ptab.col);
					g.StartGroup = html.GroupLevel;
					if (name == "th")
					{
						g.style |= BOLD;
						// A header cell is centered unless it has its own align attribute, since
						// CurGroupAlign returns the -1 default only when align is missing.
						if (CurGroupAlign(args, -1) < 0) g.ParaFlags |= CENTER;
					}
					break;
			}
			// The style attribute is applied last, so it overrides the defaults set by the tag.
			ApplyStyle(g, args);
		}

		void CloseTag(string name)
		{
			int level = html.GroupLevel;
			// Searches down the stack for the nearest open group of this name. A close tag with no
			// open match is ignored, and a match closes every group opened inside it, e.g. </ul>
			// also closes an open <li>.
			while (level > 0 && html.group[level].ControlWord != name)
				level--;
			if (level == 0)
				return;
			SendHtmlText(html);
			ClsHtmlGroup g = html.group[level];
			ClsHtmlTable ptab = GetTablePtr(html);
			bool block = false;
			for (int i = level; i <= html.GroupLevel; i++)
				block |= Array.IndexOf(BlockTags, html.group[i].ControlWord) >= 0;
			if (name == "td" || name == "th")
				EndCell();
			else if (block)
				EndPara(html.group[html.GroupLevel]);
			if (name == "a" && g.InAnchor)
			{
				html.FieldId = 0;
				html.FieldCode = "";
			}
			else if (name == "caption" && ptab != null)
				EndCaption(ptab);
			else if (name == "table" && ptab != null)
			{
				EndCell();
				html.TableLevel--;
				html.InTable = html.TableLevel >= 0;
			}
			// Pops the matched group and everything above it.
			html.GroupLevel = level - 1;
		}

		// a cell ends in a paragraph mark, even when it is empty
		void EndCell()
		{
			ClsHtmlTable ptab = GetTablePtr(html);
			if (ptab == null || ptab.CellId == 0)
				return;
			// The cell has no text of its own.
			if (!html.ParaTextFound && !html.AnchorTextFound && !html.LineBreak)
			{
				In.DelLastBreak(html, '\u0015');		// the mark of the cell's last paragraph ends the cell
				// ParaTextFound is set so EndPara still writes a mark even for an empty cell.
				html.ParaTextFound = true;
			}
			EndPara(CurGroup);
			html.LastBreakDeleted = false;
			// CellId 0 means no cell is open, so AddChar drops white space until the next cell.
			ptab.CellId = 0;
		}

		// the caption's text goes before the rows of its table
		void EndCaption(ClsHtmlTable ptab)
		{
			ptab.SaveCaption = false;
			ClsCaption last = null;
			for (ClsCaption cap = ptab.pCapFirst; cap != null; cap = cap.pNext)
			{
				// Each saved caption piece is appended without its paragraph marks, and one mark
				// with the last piece's font and paragraph ids ends the caption.
				tern.TerAppendTextEx2(cap.pText.TrimEnd('\u0015'), cap.FontId, cap.ParaId, 0, 0, 0, 0, false);
				last = cap;
			}
			if (last != null)
				tern.TerAppendTextEx2("\u0015", last.FontId, last.ParaId, 0, 0, 0, 0, false);
			ptab.pCapFirst = ptab.pCapLast = null;
			html.ParaTextFound = html.AnchorTextFound = false;
			html.LastChar = '\u0015';
		}

		// the line that the next text goes to is the destination of a name
		void AddName(string name)
		{
			StrTerField f = new StrTerField();
			tern.GetTerFields(ref f);
			int line = f.TotalLines - 1;
			string text = null;
			int[] pa = null;
			if (line >= 0 && tern.TerGetLine(line, ref text, ref pa) > 0 && (html.LastChar == '\u0015' || html.LastChar == '\u000F'))
				line++;
			e.names[name] = Math.Max(0, line);
		}

		int CurGroupAlign(string args, int def)
		{
			string val;
			if (!ExtractHtmlAttrib(args, "align", out val))
				return def;
			val = val.ToLower();
			// A missing align attribute returns def; an unknown value gives 0, which is left
			// alignment.
			return val == "center" ? CENTER : val == "right" ? RIGHT_JUSTIFY : val == "justify" ? JUSTIFY : 0;
		}

		internal static Color ParseColor(string s)
		{
			s = s.Trim();
			try
			{
				// "#f80" is widened to "#ff8800". The alpha bits make hex colors opaque, and the
				// alpha of rgba() is ignored.
				if (s.StartsWith("#") && s.Length == 4)
					s = "#" + s[1] + s[1] + s[2] + s[2] + s[3] + s[3];
				if (s.StartsWith("#") && s.Length == 7)
					return Color.FromArgb(Convert.ToInt32(s.Substring(1), 16) | unchecked((int)0xFF000000));
				Match m = Regex.Match(s, @"rgba?\(\s*(\d+)\s*,\s*(\d+)\s*,\s*(\d+)");
				if (m.Success)
					return Color.FromArgb(int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value), int.Parse(m.Groups[3].Value));
				Color c = Color.FromName(s);
				// A known color name is rebuilt from its ARGB value; unknown names, bad hex and
				// rgb() parts above 255 all give Color.Empty.
				return c.IsKnownColor ? Color.FromArgb(c.ToArgb()) : Color.Empty;
			}
			catch (Exception)
			{
				return Color.Empty;
			}
		}

		// the style attribute of an element
		void ApplyStyle(ClsHtmlGroup g, string args)
		{
			string style, val;
			bool pct = false;
			if (!ExtractHtmlAttrib(args, "style", out style))
				return;
			if (ExtractSpanStyleAttrib(style, "color", out val)) g.TextColor = ParseColor(val);
			if (ExtractSpanStyleAttrib(style, "background-color", out val) || ExtractSpanStyleAttrib(style, "background", out val))
			{
				// Only the first word of a background shorthand is read. A block with an
				// unreadable color gets a white paragraph background, while inline text takes the
				// color, which may be empty.
				Color c = ParseColor(val.Split(' ')[0]);
				if (Array.IndexOf(BlockTags, g.ControlWord) >= 0) g.ParaBkColor = c.IsEmpty ? tc.CLR_WHITE : c;
				else g.TextBkColor = c;
			}
			if (ExtractSpanStyleAttrib(style, "font-family", out val)) g.FontFace = val.Split(',')[0].Trim(' ', '"', '\'');
			if (ExtractSpanStyleAttrib(style, "font-size", out val))
			{
				// Keywords map through HtmlPointSize, e.g. "small" gives 12 and "xx-large" gives
				// 36. "150%" with a parent of 12 gives 18, "1.5em" gives 360/240 of the parent,
				// and "12pt" or "16px" gives 12 points. Values that cannot be read leave the size
				// unchanged.
				int i = Array.IndexOf(new[] { "", "x-small", "small", "medium", "large", "x-large", "xx-large" }, val.ToLower());
				float parent = g.PointSize > 0 ? g.PointSize : HtmlPointSize[Math.Max(0, Math.Min(7, g.FontSize))];
				int tw = SizeToTwips(val, false, true, ref pct);
				if (i > 0) g.PointSize = HtmlPointSize[i + 1];
				else if (tw < 0) g.PointSize = parent * -tw / 100;
				else if (val.EndsWith("em")) g.PointSize = parent * tw / 240;
				else if (tw > 0) g.PointSize = tw / 20f;
			}
			if (ExtractSpanStyleAttrib(style, "font-weight", out val))
			{
				// Bold is set by "bold", "bolder" or a weight of 600 or more; any other weight,
				// such as "normal" or "400", clears it.
				if (val == "bold" || val == "bolder" || ToInt(val) >= 600) g.style |= BOLD;
				else g.style &= ~BOLD;
			}
			if (ExtractSpanStyleAttrib(style, "font-style", out val))
				g.style = val == "italic" || val == "oblique" ? g.style | ITALIC : g.style & ~ITALIC;
			if (ExtractSpanStyleAttrib(style, "text-decoration", out val))
				g.style = val.Contains("underline") ? g.style | ULINE : val.Contains("line-through") ? g.style | STRIKE : g.style & ~(ULINE | STRIKE);
			if (ExtractSpanStyleAttrib(style, "vertical-align", out val))
				g.CharFlow = val == "super" ? 1 : val == "sub" ? 2 : g.CharFlow;
			if (ExtractSpanStyleAttrib(style, "text-align", out val))
			{
				g.ParaFlags &= ~JUSTIFY;
				g.ParaFlags |= CurGroupAlign("align=" + val, 0);
			}
			if (ExtractSpanStyleAttrib(style, "display", out val) && val == "none")
				g.style |= HIDDEN;
			// Only positive sizes are kept, so percentages, which come back negative, and
			// unreadable sizes are skipped.
			if (ExtractSpanStyleAttrib(style, "width", out val) && SizeToTwips(val, true, true, ref pct) > 0)
			{
				g.sty.width = SizeToTwips(val, true, true, ref pct);
				g.StyPropUsed |= STY_WIDTH;
			}
			if (ExtractSpanStyleAttrib(style, "height", out val) && SizeToTwips(val, false, true, ref pct) > 0)
			{
				g.sty.height = SizeToTwips(val, false, true, ref pct);
				g.StyPropUsed |= STY_HEIGHT;
			}
			Box(style, "margin", ref g.MarginLeft, ref g.MarginRight, ref g.SpaceBefore, ref g.SpaceAfter);
			int top = 0, bot = 0;
			// Top and bottom padding are gathered locally and kept as the inline padding values.
			Box(style, "padding", ref g.PaddingLeft, ref g.PaddingRight, ref top, ref bot);
			g.InlinePadTop = top;
			g.InlinePadBot = bot;
		}

		// a box property: its shorthand (1 to 4 sizes) and its -left, -right, -top, -bottom properties
		void Box(string style, string name, ref int left, ref int right, ref int top, ref int bot)
		{
			string val;
			bool pct = false;
			if (ExtractSpanStyleAttrib(style, name, out val))
			{
				// The shorthand uses the CSS order top, right, bottom, left, e.g. "10px 20px"
				// gives 150 for top and bottom and 300 for left and right. Negative sizes and
				// percentages become 0.
				string[] p = val.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				if (p.Length > 0)
				{
					int[] t = new int[p.Length];
					for (int i = 0; i < p.Length; i++) t[i] = Math.Max(0, SizeToTwips(p[i], false, true, ref pct));
					top = t[0];
					right = p.Length > 1 ? t[1] : t[0];
					bot = p.Length > 2 ? t[2] : t[0];
					left = p.Length > 3 ? t[3] : right;
				}
			}
			// The single-side properties are applied after the shorthand, so they override it.
			if (ExtractSpanStyleAttrib(style, name + "-left", out val)) left = Math.Max(0, SizeToTwips(val, true, true, ref pct));
			if (ExtractSpanStyleAttrib(style, name + "-right", out val)) right = Math.Max(0, SizeToTwips(val, true, true, ref pct));
			if (ExtractSpanStyleAttrib(style, name + "-top", out val)) top = Math.Max(0, SizeToTwips(val, false, true, ref pct));
			if (ExtractSpanStyleAttrib(style, name + "-bottom", out val)) bot = Math.Max(0, SizeToTwips(val, false, true, ref pct));
		}
	}
}
