// Stand-in for the vendor's word-processing editor control and page renderer (CalvoTia.TE), which
// can't be had here. Not the editor itself: it keeps a plain document (lines of text with a font id
// per character, paragraph and cell ids, pictures in the font table, header and footer text), lays it
// out into pages (TernPage.cs) and draws a page. Only the members that the HT and HI code call.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace CalvoTia.TE
{
	public static class TernKit
	{
		public const int TWIPS_PER_INCH = 1440;
	}

	public static class tc
	{
		public static readonly Color CLR_WHITE = Color.FromArgb(255, 255, 255);
		public static readonly Color CLR_BLACK = Color.FromArgb(0, 0, 0);
		public const int GB2312_CHARSET = 134, HANGUL_CHARSET = 129, ARABIC_CHARSET = 178, HEBREW_CHARSET = 177, THAI_CHARSET = 222;
		// character styles (TerGetFontParam(id, 21))
		public const int ITALIC = 1, BOLD = 2, ULINE = 4, STRIKE = 8, HIDDEN = 64;
		// paragraph alignment (pfmt)
		public const int CENTER = 1, RIGHT_JUSTIFY = 2, JUSTIFY = 3;
		// field ids of a font: a hyperlink, a form field (drawn boxed)
		public const int FIELD_HLINK = 1, FIELD_TEXTBOX = 2;
	}

	public class StrTerField
	{
		public int TotalLines, LineLen, CurLine;
		public bool modified;
		public int LinkStyle;
		public Color LinkColor;
		public int ParaCellId, ParaSpaceBetween, pfmt, ParaFlags;		// pfmt: the paragraph id, ParaFlags: its alignment
	}

	public partial class Tern : Control
	{
		// one entry of the font table; a picture is an entry with an image
		internal class TFont
		{
			public string face = "Times New Roman";
			public int twips = 240, style, charset, flow, lang, FieldId, MapId, info, frame;
			public Color color = Color.Empty, back = Color.Empty;
			public string FieldCode = "", alt = "", link = "";
			public Image pict;
			public int pw, ph;		// picture size in twips

			public TFont Copy() { return (TFont)MemberwiseClone(); }
			public bool Same(TFont f)
			{
				return pict == null && f.pict == null && face == f.face && twips == f.twips && style == f.style && charset == f.charset
					&& flow == f.flow && lang == f.lang && FieldId == f.FieldId && FieldCode == f.FieldCode
					&& color.ToArgb() == f.color.ToArgb() && back.ToArgb() == f.back.ToArgb();
			}
		}

		internal class TPara
		{
			public int left, right, first, before, after, between, pfmt, list, flags, aux, shading, flags1;
			public int BorderWidth, BorderSpace, width, height, flow, div, box, PadLeft, PadRight, PadTop, PadBot;
			public Color back = tc.CLR_WHITE, border = tc.CLR_BLACK;
			public TPara Copy() { return (TPara)MemberwiseClone(); }
		}

		internal class TLine
		{
			public StringBuilder text = new StringBuilder();
			public List<int> pa = new List<int>();
			public int para, cell;
		}

		internal class TList { public int or, level, arg; public bool numbered; }
		internal class TFrame { public int pict, type, x, y, flags; }

		internal List<TFont> fonts = new List<TFont>();
		internal List<TPara> paras = new List<TPara>();
		internal List<TLine> lines = new List<TLine>();
		internal List<int[]> cells = new List<int[]> { null };		// table, row, column
		internal List<TList> lists = new List<TList> { null };
		internal List<bool> ListOrs = new List<bool> { false };
		internal List<TFrame> frames = new List<TFrame> { null };
		internal Dictionary<string, int> maps = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
		internal string[] HdrFtr = new string[4];		// first header, first footer, header, footer
		internal int HdrFtrPos = -1;		// where inserted text goes: -1 = body
		internal int[] flags = new int[9];
		internal int CurLine, NextParaAux1, DefTabWidth = 1440, LastCommand;
		internal bool modified, ReadOnly, PrintPreview, ShrinkToFit, dirty = true;
		internal Color DefTextColor = Color.Black, PageBkColor = Color.White;
		internal Assembly HtnAssembly;
		internal object HtnObject;
		internal static string LicenseKey;

		public bool InServer;
		public bool UseWindow = true;

		public Tern()
		{
			fonts.Add(new TFont());
			paras.Add(new TPara());
			lines.Add(new TLine());
			lines[0].text.Append('\u0015');
			lines[0].pa.Add(0);
		}

		public static void TerSetLicenseKey(string key) { LicenseKey = key; }
		public void TerSetHtnAssembly(Assembly a) { HtnAssembly = a; }
		public void TerSetHtnObject(object o) { HtnObject = o; }
		public void TerCommand(int cmd) { LastCommand = cmd; }

		public bool TerSetFlags(bool set, int f) { return SetFlag(1, set, f); }
		public bool TerSetFlags2(bool set, int f) { return SetFlag(2, set, f); }
		public bool TerSetFlags3(bool set, int f) { return SetFlag(3, set, f); }
		public bool TerSetFlags4(bool set, int f) { return SetFlag(4, set, f); }
		public bool TerSetFlags5(bool set, int f) { return SetFlag(5, set, f); }
		public bool TerSetFlags8(bool set, int f) { return SetFlag(8, set, f); }
		bool SetFlag(int n, bool set, int f)
		{
			if (set) flags[n] |= f; else flags[n] &= ~f;
			return true;
		}

		public bool TerSetModify(bool m) { modified = m; return true; }
		public bool TerGetReadOnly() { return ReadOnly; }
		public bool TerSetReadOnly(bool r) { ReadOnly = r; return true; }
		public bool TerSetPrintPreview(bool p) { PrintPreview = p; dirty = true; return true; }
		public bool TerRepaint(bool repaint) { if (repaint) Invalidate(); return true; }
		public bool TerSetDefTabWidth(int width, bool repaint) { DefTabWidth = width; dirty = true; return true; }
		public bool TerSetDefTextColor(Color c, bool repaint) { DefTextColor = c; return true; }
		public bool TerSetPageBkColor(Color c) { PageBkColor = c; return true; }
		public bool TerSetNextParaAux1Id(int id) { NextParaAux1 = id; return true; }
		public bool TerSetPagePos(int page, int y) { return page >= 0 && page < TerGetParam(5); }
		public bool TerAdjustHtmlTable() { dirty = true; return true; }
		public bool TerRepaginate(bool repaint) { Paginate(); return true; }

		public bool SetTerDefaultFont(string face, int points, int style, Color color, bool repaint)
		{
			fonts[0].face = face;
			fonts[0].twips = points * 20;
			fonts[0].style = style;
			fonts[0].color = color;
			dirty = true;
			return true;
		}

		public void GetTerFields(ref StrTerField f)
		{
			f.TotalLines = lines.Count;
			f.LineLen = lines.Count > 0 ? lines[lines.Count - 1].text.Length : 0;
			f.CurLine = CurLine;
			f.modified = modified;
			f.LinkStyle = fonts[0].style;
			f.LinkColor = fonts[0].color.IsEmpty ? DefTextColor : fonts[0].color;
		}

		public void GetTerFieldsAlt(ref StrTerField f, int line)
		{
			TPara p = paras[lines[line].para];
			f.ParaCellId = lines[line].cell;
			f.ParaSpaceBetween = p.between;
			f.pfmt = lines[line].para;
			f.ParaFlags = p.pfmt;
		}

		public int TerGetLine(int line, ref string text, ref int[] pa)
		{
			text = lines[line].text.ToString();
			pa = lines[line].pa.ToArray();
			return text.Length;
		}

		// Replaces the text of a line; without font ids the line keeps its own.
		public bool TerSetLine(int line, string text, int[] pa)
		{
			TLine l = lines[line];
			int last = l.pa.Count > 0 ? l.pa[l.pa.Count - 1] : 0;
			l.text.Clear().Append(text);
			if (pa == null)
			{
				while (l.pa.Count > text.Length) l.pa.RemoveAt(l.pa.Count - 1);
				while (l.pa.Count < text.Length) l.pa.Add(last);
			}
			else
				l.pa = new List<int>(pa);
			dirty = modified = true;
			return true;
		}

		static bool IsBreak(char c) { return c == '\u0015' || c == '\u000F' || c == '\u000C'; }

		// Appends text in a font, with a paragraph id (-1 keeps the line's) and a cell id.
		public bool TerAppendTextEx2(string text, int font, int para, int cell, int FID, int BefCell, int BefFrame, bool repaint)
		{
			foreach (char c in text)
			{
				TLine l = lines.Count > 0 ? lines[lines.Count - 1] : null;
				if (l == null || (l.text.Length > 0 && (IsBreak(l.text[l.text.Length - 1]) || l.cell != cell)))
				{
					TLine n = new TLine();
					n.para = l != null && para < 0 && l.cell == cell ? l.para : 0;
					n.cell = cell;
					lines.Add(n);
					l = n;
				}
				else if (l.text.Length == 0)
					l.cell = cell;
				l.text.Append(c);
				l.pa.Add(font);
				if (para >= 0) l.para = para;
			}
			dirty = modified = true;
			return true;
		}

		public bool TerAppendText(string text, int font, int para, bool repaint)
		{
			return TerAppendTextEx2(text, font, para, 0, 0, 0, 0, repaint);
		}

		// Inserts at the cursor: the header or footer being edited, else the end of the body.
		public bool InsertTerText(string text, bool repaint)
		{
			text = text.Replace("\r\n", "\u0015").Replace('\n', '\u0015');
			if (HdrFtrPos >= 0)
				HdrFtr[HdrFtrPos] = (HdrFtr[HdrFtrPos] ?? "") + text;
			else
				TerAppendText(text, 0, -1, repaint);
			dirty = true;
			return true;
		}

		public bool InsertRtfBuf(string rtf, int start, int end, bool repaint)
		{
			return InsertTerText(RtfToText(rtf), repaint);
		}

		public bool ReadTerFile(string file)
		{
			if (!File.Exists(file)) return false;
			string s = File.ReadAllText(file, Encoding.GetEncoding(1252));
			lines.Clear();
			TerAppendText(s.StartsWith("{\\rtf") ? RtfToText(s) : s.Replace("\r\n", "\u0015"), 0, 0, false);
			modified = false;
			return true;
		}

		// The text and paragraphs of RTF: groups of fonts, colours, styles and other destinations are skipped.
		internal static string RtfToText(string rtf)
		{
			StringBuilder sb = new StringBuilder();
			int depth = 0, skip = int.MaxValue, i = 0, n = rtf.Length;
			while (i < n)
			{
				char c = rtf[i++];
				if (c == '{') depth++;
				else if (c == '}') { if (depth-- == skip) skip = int.MaxValue; }
				else if (c == '\\' && i < n)
				{
					char d = rtf[i];
					if (d == '\\' || d == '{' || d == '}') { i++; if (depth < skip) sb.Append(d); continue; }
					if (d == '\'' && i + 2 < n) { if (depth < skip) sb.Append((char)Convert.ToInt32(rtf.Substring(i + 1, 2), 16)); i += 3; continue; }
					if (d == '*') { i++; if (depth < skip) skip = depth; continue; }
					int s = i;
					while (i < n && char.IsLetter(rtf[i])) i++;
					string word = rtf.Substring(s, i - s);
					s = i;
					if (i < n && rtf[i] == '-') i++;
					while (i < n && char.IsDigit(rtf[i])) i++;
					string num = rtf.Substring(s, i - s);
					if (i < n && rtf[i] == ' ') i++;
					if (depth >= skip) continue;
					if (word == "fonttbl" || word == "colortbl" || word == "stylesheet" || word == "info" || word == "pict") skip = depth;
					else if (word == "par") sb.Append('\u0015');
					else if (word == "line") sb.Append('\u000F');
					else if (word == "page") sb.Append('\u000C');
					else if (word == "tab") sb.Append('\t');
					else if (word == "u" && num.Length > 0) { sb.Append((char)(short)int.Parse(num)); if (i < n && rtf[i] == '?') i++; }
				}
				else if (c != '\r' && c != '\n' && depth < skip)
					sb.Append(c);
			}
			return sb.ToString();
		}

		public bool TerPosHdrFtrEx(int sect, char HdrFtrChar, int pos, bool repaint)
		{
			HdrFtrPos = "\u0019\u001A\u0011\u0010".IndexOf(HdrFtrChar);
			if (HdrFtrPos >= 0) HdrFtr[HdrFtrPos] = "";
			return HdrFtrPos >= 0;
		}

		public bool TerPosBodyText(int line, int col, bool repaint) { HdrFtrPos = -1; return true; }

		public bool SetTerCursorPos(int line, int col, bool repaint)
		{
			HdrFtrPos = -1;
			CurLine = line < 0 || line >= lines.Count ? lines.Count - 1 : line;
			return true;
		}

		// empties the document
		public bool TerClear()
		{
			lines.Clear();
			TerAppendText("\u0015", 0, 0, false);
			CurLine = 0;
			modified = false;
			return true;
		}

		public bool TerPageBreak(bool repaint) { return TerAppendText("\u000C", 0, -1, repaint); }

		// ----- fonts -----

		int AddFont(TFont f)
		{
			for (int i = 0; i < fonts.Count; i++)
				if (fonts[i].Same(f)) return i;
			fonts.Add(f);
			return fonts.Count - 1;
		}

		public int TerCreateFontId(string face, int twips, int style, Color color, Color back, int charset)
		{
			TFont f = fonts[0].Copy();
			if (!string.IsNullOrEmpty(face)) f.face = face;
			if (twips > 0) f.twips = twips;
			f.style = style;
			f.color = color;
			f.back = back;
			f.charset = charset;
			return AddFont(f);
		}

		internal int Variant(int id, Action<TFont> change)
		{
			if (id < 0 || id >= fonts.Count) return id;
			if (fonts[id].pict != null)
			{
				change(fonts[id]);
				return id;
			}
			TFont f = fonts[id].Copy();
			change(f);
			return AddFont(f);
		}

		public int TerSetFontStyle(int id, int style, bool set) { return Variant(id, f => f.style = set ? f.style | style : f.style & ~style); }
		public int TerGetFieldFont(int id, int FieldId, string code) { return Variant(id, f => { f.FieldId = FieldId; f.FieldCode = code ?? ""; }); }
		public int TerGetFlowFont(int id, int flow) { return Variant(id, f => f.flow = flow); }
		public int TerGetLangFont(int id, int lang) { return Variant(id, f => f.lang = lang); }

		// 1 size in twips, 2 text colour (RGB), 3 and 4 picture width and height in twips, 5 field id, 21 style
		public int TerGetFontParam(int id, int param)
		{
			if (id < 0 || id >= fonts.Count) return 0;
			TFont f = fonts[id];
			switch (param)
			{
				case 1: return f.twips;
				case 2: return f.color.IsEmpty ? -1 : f.color.ToArgb() & 0xFFFFFF;
				case 3: return PictSize(f).Width;
				case 4: return PictSize(f).Height;
				case 5: return f.FieldId;
				case 21: return f.style;
			}
			return 0;
		}

		public string TerGetFontFace(int id) { return fonts[id].face; }
		public string TerGetFontFieldCode(int id) { return fonts[id].FieldCode; }
		public bool TerIsPicture(int id) { return id >= 0 && id < fonts.Count && fonts[id].pict != null; }
		public Image TerGetPictImage(int id) { return TerIsPicture(id) ? fonts[id].pict : null; }

		// ----- pictures -----

		public int TerPictFromImage(Image img, int align, bool copy, string name)
		{
			if (img == null) return 0;
			TFont f = new TFont();
			f.pict = img;
			f.info = align;
			f.link = name ?? "";
			fonts.Add(f);
			return fonts.Count - 1;
		}

		public int TerInsertPictureFile(string file, bool embed, int align, bool insert)
		{
			Image img;
			try
			{
				img = Image.FromStream(new MemoryStream(File.ReadAllBytes(file)));
			}
			catch (Exception)
			{
				return 0;
			}
			int id = TerPictFromImage(img, align, embed, file);
			if (insert) TerAppendText("\u0018", id, -1, false);
			return id;
		}

		internal Size PictSize(TFont f)
		{
			if (f.pict == null) return Size.Empty;
			int w = f.pw, h = f.ph;
			int iw = f.pict.Width * 15, ih = f.pict.Height * 15;		// 96 dpi screen pixels
			if (w <= 0 && h <= 0) { w = iw; h = ih; }
			else if (w <= 0) w = ih > 0 ? h * iw / ih : h;
			else if (h <= 0) h = iw > 0 ? w * ih / iw : w;
			return new Size(w, h);
		}

		// A positive size is in screen pixels, a size below -1 in twips; 0 or -1 keeps the aspect ratio.
		public bool TerSetPictSize(int id, int width, int height)
		{
			if (!TerIsPicture(id)) return false;
			fonts[id].pw = width > 0 ? width * 15 : width < -1 ? -width : 0;
			fonts[id].ph = height > 0 ? height * 15 : height < -1 ? -height : 0;
			dirty = true;
			return true;
		}

		// Size in percent of the text width (or height) of the page.
		public bool TerSetPictPctSize(int id, int WidthPct, int HeightPct, bool InTable, bool repaint)
		{
			if (!TerIsPicture(id)) return false;
			if (WidthPct > 0) fonts[id].pw = (PageWidth - MargLeft - MargRight) * WidthPct / 100;
			if (HeightPct > 0) fonts[id].ph = (PageHeight - MargTop - MargBot) * HeightPct / 100;
			dirty = true;
			return true;
		}

		public bool TerSetPictInfo(int id, int style, int align, int color) { if (!TerIsPicture(id)) return false; fonts[id].info = align; return true; }
		public bool TerSetPictMapId(int id, int map) { if (!TerIsPicture(id)) return false; fonts[id].MapId = map; return true; }

		public int TerImageMapNameToId(string name)
		{
			if (!maps.ContainsKey(name)) maps[name] = maps.Count + 1;
			return maps[name];
		}

		// get (true) or set (false) the link name of a picture
		public bool TerPictLinkName(int id, bool get, ref string name)
		{
			if (!TerIsPicture(id)) return false;
			if (get) name = fonts[id].link; else fonts[id].link = name ?? "";
			return true;
		}

		public bool TerPictAltInfo(int id, bool get, ref string alt)
		{
			if (!TerIsPicture(id)) return false;
			if (get) alt = fonts[id].alt; else fonts[id].alt = alt ?? "";
			return true;
		}

		// A picture frame: 1 floats left, 2 floats right, 3 stands at x, y (twips) on its page.
		public int TerSetPictFrame2(int id, int type, int x, int y, bool repaint)
		{
			if (!TerIsPicture(id)) return 0;
			frames.Add(new TFrame { pict = id, type = type, x = x, y = y });
			fonts[id].frame = frames.Count - 1;
			dirty = true;
			return frames.Count - 1;
		}

		public int TerSetPictFrame(int id, int align, bool repaint) { return TerSetPictFrame2(id, align, 0, 0, repaint); }
		public int TerGetFrameParam(int frame, int param) { return frame > 0 && frame < frames.Count && param == 12 ? frames[frame].flags : 0; }
		public bool TerSetFrameParam(int frame, int param, int value)
		{
			if (frame <= 0 || frame >= frames.Count || param != 12) return false;
			frames[frame].flags = value;
			return true;
		}

		public byte[] TerFileToMemBytes(string file, ref int size)
		{
			byte[] b = File.ReadAllBytes(file);
			size = b.Length;
			return b;
		}

		// ----- paragraphs, lists, cells -----

		public int TerCreateParaIdEx(int from, bool shared, int left, int right, int first, int tabs, int border, int aux, int shading,
			int flags1, int before, int after, int between, int pfmt, int list, Color back)
		{
			TPara p = new TPara { left = left, right = right, first = first, aux = aux, shading = shading, flags1 = flags1,
				before = before, after = after, between = between, pfmt = pfmt, list = list, back = back, flags = NextParaAux1 };
			NextParaAux1 = 0;
			paras.Add(p);
			return paras.Count - 1;
		}

		int ParaVariant(int id, Action<TPara> change)
		{
			TPara p = paras[id < 0 || id >= paras.Count ? 0 : id].Copy();
			change(p);
			paras.Add(p);
			return paras.Count - 1;
		}

		public int TerSetParaIdWidthHeight(int id, int width, int height) { return ParaVariant(id, p => { p.width = width; p.height = height; }); }
		public int TerSetParaIdTextFlow(int id, int flow) { return ParaVariant(id, p => p.flow = flow); }
		public int TerSetParaIdBorderColor(int id, Color c, int space) { return ParaVariant(id, p => { p.border = c; p.BorderSpace = space; }); }
		public int TerSetParaIdBorderWidth(int id, int width) { return ParaVariant(id, p => p.BorderWidth = width); }
		public int TerSetParaIdDiv(int id, int div, int box) { return ParaVariant(id, p => { p.div = div; p.box = box; }); }
		public int TerSetParaIdBorderSpace(int id, int left, int right, int top, int bot)
		{
			return ParaVariant(id, p => { p.PadLeft = left; p.PadRight = right; p.PadTop = top; p.PadBot = bot; });
		}

		// 1 left and 2 right indent in twips, 3 list level (0 for none), 4 1 in a numbered list
		public int TerGetParaParam(int id, int param)
		{
			TPara p = paras[id];
			TList l = lists[p.list];
			switch (param)
			{
				case 1: return p.left;
				case 2: return p.right;
				case 3: return l == null ? 0 : l.level + 1;
				case 4: return l != null && l.numbered ? 1 : 0;
			}
			return 0;
		}

		// 1 table, 2 row of a cell; 0 outside a table
		public int TerGetCellParam(int cell, int param)
		{
			return cell > 0 && cell < cells.Count && param >= 1 && param <= 2 ? cells[cell][param - 1] : 0;
		}

		public int TerCreateListOrId(bool numbered)
		{
			ListOrs.Add(numbered);
			return ListOrs.Count - 1;
		}

		// A list level of a list override; arg is the bullet or restart number, -1 for none.
		public int TerCreateListBulletId2(int or, int level, int arg)
		{
			for (int i = 1; i < lists.Count; i++)
				if (lists[i].or == or && lists[i].level == level && lists[i].arg == arg) return i;
			lists.Add(new TList { or = or, level = level, arg = arg, numbered = or > 0 && or < ListOrs.Count && ListOrs[or] });
			return lists.Count - 1;
		}

		public int TerCreateCellId(int table, int row, int col)
		{
			cells.Add(new int[] { table, row, col });
			return cells.Count - 1;
		}
	}
}
