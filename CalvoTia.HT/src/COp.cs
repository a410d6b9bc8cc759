/*
 * Shared helpers for the HTML reader and the editor window it fills. HtsInit resets the per-read
 * tables and disposes child frame windows before a page is read. The methods here cover attribute
 * and style parsing, unit conversion to twips, font lookup, form fields, the text buffer and
 * frames. Text gathered in html.OutBuf reaches the editor only through SendHtmlText. Frame pages
 * are read by building a child window with its own Htn for each frame and reading its file there.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CalvoTia.TE;
using static CalvoTia.TE.tc;
using static CalvoTia.HT.hc;

namespace CalvoTia.HT
{
	// The common part of the add-on's workers: the editor, the HTML reader and writer, and helpers.
	internal partial class COp
	{
		internal Htn e;
		internal Tern tern;

		/// <summary>
		/// Index 0 is the default size and indexes 1 to 7 are the HTML font sizes, so size=+2 gives
		/// 3+2=5, which is 18 points.
		/// </summary>
		internal static readonly float[] HtmlPointSize = { 12, 8, 10, 12, 14, 18, 24, 36 };		// by <font size>

		internal COp(Htn Htn)
		{
			e = Htn;
			tern = Htn.tern;
		}

		internal CIn In { get { return (CIn)this; } }

		internal bool HtsInit(bool FromFile, string file, string data, string key, int flags)
		{
			// An empty or null key leaves the current license key in place.
			if (key != null && key.Length > 0)
				Htn.HtsSetLicenseKey(key);
			e.TagTbl.Clear();
			e.InField.Clear();
			e.names.Clear();
			e.frame = new ClsFrameSet();
			// Disposing a child control removes it from the Controls collection, so the loop
			// always disposes index 0 until no frame windows are left.
			while (tern.Controls.Count > 0)
				tern.Controls[0].Dispose();		// frames of the last read
			// Relative links are resolved against this folder; HTML passed as a string has no
			// folder, so its base starts empty.
			e.LinkBase = FromFile ? Path.GetDirectoryName(Path.GetFullPath(file)) : "";
			return true;
		}

		// ends an RTF to HTML conversion
		internal void TernClosing()
		{
			e.InRtfToHtml = false;
			ResetUintFlag(ref e.HtsFlags, 16);
		}

		/// <summary>
		/// Clears the given bits in flags and returns the new value, e.g. flags 0x13 with flag 16
		/// gives 0x03.
		/// </summary>
		internal int ResetUintFlag(ref int flags, int flag)
		{
			return flags &= ~flag;
		}

		internal DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons)
		{
			return MessageBox.Show(text, caption, buttons);
		}

		// asks for a file; returns the number of the chosen filter, 0 when cancelled
		internal int GetFileName(bool open, ref string file, string ext, string filter)
		{
			FileDialog dlg = open ? (FileDialog)new OpenFileDialog() : new SaveFileDialog();
			// A trailing '|' would leave an unpaired filter segment, which the Filter property
			// rejects with an exception.
			dlg.Filter = filter.TrimEnd('|');
			dlg.DefaultExt = ext;
			dlg.FileName = file ?? "";
			if (dlg.ShowDialog() != DialogResult.OK)
				return 0;
			file = dlg.FileName;
			// FilterIndex starts at 1, so 0 can only mean a cancelled dialog.
			return dlg.FilterIndex;
		}

		/// <summary>
		/// Logs the error and shows it in a message box, but only when the window is not running in
		/// a server. It always returns false, so callers can write "return PrintError(...)".
		/// </summary>
		internal bool PrintError(string msg, int id)
		{
			DbPrintf("Htn error", id, msg);
			if (!tern.InServer)
				ShowMessage(msg, "Error " + id, MessageBoxButtons.OK);
			return false;
		}

		/// <summary>
		/// Joins the parts with single spaces, writes "null object" for null, and sends the line to
		/// debug output only; it always returns true.
		/// </summary>
		internal bool DbPrintf(params object[] msg)
		{
			StringBuilder sb = new StringBuilder();
			foreach (object o in msg)
				sb.Append(sb.Length > 0 ? " " : "").Append(o == null ? "null object" : o.ToString());
			Debug.WriteLine(sb.ToString());
			return true;
		}

		internal ClsHtmlTable GetTablePtr(ClsHtml html)
		{
			// Gives null outside any table; the level index is clamped to the last slot, so
			// nesting deeper than MAX_TABLE_LEVELS reuses the innermost table.
			return html.TableLevel >= 0 ? html.table[Math.Min(html.TableLevel, MAX_TABLE_LEVELS - 1)] : null;
		}

		internal int MulDiv(int x, int y, int z)
		{
			// The product is taken as long so that large twip values cannot overflow int. Halves
			// round away from zero: MulDiv(5,1,2) is 3 and MulDiv(-5,1,2) is -3.
			return (int)Math.Round((long)x * y / (double)z, MidpointRounding.AwayFromZero);
		}

		internal int strcmpi(string x, string y)
		{
			return string.Compare(x, y, true);
		}

		internal bool True(int val) { return val != 0; }
		internal bool True(object val) { return val != null; }
		internal bool False(int val) { return val == 0; }

		internal int TwipsToScrX(int x) { return MulDiv(x, 96, TernKit.TWIPS_PER_INCH); }
		internal int TwipsToScrY(int x) { return MulDiv(x, 96, TernKit.TWIPS_PER_INCH); }

		// the editor font for a group's character properties
		internal int RetrieveFont2(int font, int style, Color TextColor, Color TextBkColor, bool InAnchor, int FontSize, float Fpt,
			string FontFace, int charset, int expand, bool NoBold)
		{
			// An explicit point size wins; otherwise preformatted text uses 10 points and other
			// text uses the HTML size clamped to 0..7, e.g. FontSize 9 is read as 7, which gives
			// 36 points.
			float points = Fpt > 0 ? Fpt : font == PRE_FONT ? 10 : HtmlPointSize[Math.Max(0, Math.Min(7, FontSize))];
			if (FontFace == null && font == PRE_FONT)
				FontFace = "Courier New";
			if (InAnchor)
			{
				// Link text takes the window's link style and link color, whatever color the group
				// asked for.
				style |= e.LinkStyle;
				TextColor = e.LinkColor;
			}
			if (NoBold)
				style &= ~BOLD;
			// The size is passed in twentieths of a point, e.g. 12 points becomes 240.
			return tern.TerCreateFontId(FontFace, (int)(points * 20), style, TextColor, TextBkColor, charset);
		}

		// the value of an attribute in a tag's attribute text; an attribute without a value gives ""
		internal bool ExtractHtmlAttrib(string args, string name, out string value)
		{
			value = "";
			int i = 0, n = args == null ? 0 : args.Length;
			// Scans name[=value] pairs left to right and returns the first name that matches
			// case-insensitively. A quoted value may hold spaces and the other quote character; an
			// unquoted value ends at white space. A name with no '=' matches with the value "".
			while (i < n)
			{
				while (i < n && (char.IsWhiteSpace(args[i]) || args[i] == '/')) i++;
				int s = i;
				while (i < n && !char.IsWhiteSpace(args[i]) && args[i] != '=' && args[i] != '/') i++;
				string attr = args.Substring(s, i - s);
				while (i < n && char.IsWhiteSpace(args[i])) i++;
				string val = "";
				if (i < n && args[i] == '=')
				{
					i++;
					while (i < n && char.IsWhiteSpace(args[i])) i++;
					if (i < n && (args[i] == '"' || args[i] == '\''))
					{
						char q = args[i++];
						s = i;
						while (i < n && args[i] != q) i++;
						val = args.Substring(s, i - s);
						i++;
					}
					else
					{
						s = i;
						while (i < n && !char.IsWhiteSpace(args[i])) i++;
						val = args.Substring(s, i - s);
					}
				}
				if (attr.Length > 0 && strcmpi(attr, name) == 0)
				{
					// The value is decoded, so href="a&amp;b" gives "a&b".
					value = Decode(val);
					return true;
				}
				if (attr.Length == 0 && i < n) i++;
			}
			return false;
		}

		// the value of one property in a style attribute ("a: b; c: d")
		internal bool ExtractSpanStyleAttrib(string style, string name, out string value)
		{
			value = "";
			// Items without a colon or with an empty name are skipped, and the first matching item
			// wins; "!important" is dropped from the value.
			foreach (string item in style.Split(';'))
			{
				int colon = item.IndexOf(':');
				if (colon > 0 && strcmpi(item.Substring(0, colon).Trim(), name) == 0)
				{
					value = item.Substring(colon + 1).Replace("!important", "").Trim();
					return true;
				}
			}
			return false;
		}

		// A size in twips: a plain number is in pixels; a percentage comes back negative with PctX set; 0 when unreadable.
		internal int SizeToTwips(string size, bool IsWidth, bool PixelDefault, ref bool PctX)
		{
			// Reads the leading number and its unit: "12pt" gives 240, "1in" 1440, "2em" 480, and
			// "10px" or a bare "10" gives 150 (15 twips per pixel). "50%" gives -50 and sets PctX
			// only for widths; a value with no leading number, such as "auto", gives 0.
			size = size.Trim().ToLower();
			int i = 0;
			while (i < size.Length && (char.IsDigit(size[i]) || size[i] == '.' || size[i] == '-')) i++;
			double val;
			if (!double.TryParse(size.Substring(0, i), NumberStyles.Float, CultureInfo.InvariantCulture, out val))
				return 0;
			string unit = size.Substring(i).Trim();
			if (unit == "%")
			{
				if (IsWidth) PctX = true;
				return -(int)val;
			}
			double twips = unit == "pt" ? val * 20 : unit == "in" ? val * 1440 : unit == "cm" ? val * 567 : unit == "mm" ? val * 56.7
				: unit == "em" || unit == "rem" ? val * 240 : unit == "pc" ? val * 240 : val * 15;
			return (int)Math.Round(twips);
		}

		internal byte[] DecodeBase64(ClsHtml html, byte[] data, int len, out int OutLen)
		{
			// White space is removed first because base64 data in pages is often split over lines;
			// data that is still not valid base64 gives null and OutLen 0.
			StringBuilder sb = new StringBuilder(len);
			for (int i = 0; i < len; i++)
				if (!char.IsWhiteSpace((char)data[i]))
					sb.Append((char)data[i]);
			try
			{
				byte[] bits = Convert.FromBase64String(sb.ToString());
				OutLen = bits.Length;
				return bits;
			}
			catch (FormatException)
			{
				OutLen = 0;
				return null;
			}
		}

		internal int InsertHtmlPict(string file, int align)
		{
			return tern.TerInsertPictureFile(file, true, align, false);
		}

		internal int SaveTag(int type, int id, string str)
		{
			e.TagTbl.Add(new ClsTag { type = type, id = id, str = str });
			// Returns the new tag's index in TagTbl.
			return e.TagTbl.Count - 1;
		}

		// sends the text gathered so far to the editor
		internal bool SendHtmlText(ClsHtml html)
		{
			// An empty buffer sends nothing and still reports success.
			if (html.OutBuf.Length == 0)
				return true;
			string text = html.OutBuf;
			html.OutBuf = "";
			html.OutBufLen = 0;
			html.LineBreak = false;
			// LastChar remembers the last character sent, because AddChar compares against it when
			// the buffer is empty in order to collapse white space across flushes.
			html.LastChar = text[text.Length - 1];
			return In.ImportHtmlData(4, html.group[html.GroupLevel], null, text);
		}

		// text whose characters are the bytes of UTF-8, decoded; false when it isn't such text
		internal bool ConvertUTF8(ClsHtml html, string text, out string result)
		{
			result = text;
			// Each character is taken as one byte, so a character above 255 means the text is not
			// raw UTF-8.
			byte[] bytes = new byte[text.Length];
			bool multi = false;
			for (int i = 0; i < text.Length; i++)
			{
				if (text[i] > 255) return false;
				bytes[i] = (byte)text[i];
				multi |= text[i] > 127;
			}
			// Pure ASCII needs no decoding and reports false with the text unchanged.
			if (!multi) return false;
			try
			{
				// The throwing decoder rejects invalid sequences instead of putting in replacement
				// characters, e.g. the two characters 0xC3 0xA9 become "é", while a lone 0xC3
				// fails.
				result = new UTF8Encoding(false, true).GetString(bytes);
				return true;
			}
			catch (ArgumentException)
			{
				return false;
			}
		}

		internal int HexStrToDec(string s, int len)
		{
			int val = 0;
			// Reads at most len hex digits and stops at the first non-hex character, e.g. "1F;"
			// gives 31.
			for (int i = 0; i < len && i < s.Length && Uri.IsHexDigit(s[i]); i++)
				val = val * 16 + Convert.ToInt32(s[i].ToString(), 16);
			return val;
		}

		internal int ToInt(string s)
		{
			int val = 0;
			// Only leading digits count and no sign is read: "20px" gives 20, while "-5" and ""
			// give 0.
			for (int i = 0; i < s.Length && char.IsDigit(s[i]); i++)
				val = val * 10 + (s[i] - '0');
			return val;
		}

		internal bool IsThaiChar(char c)
		{
			return c >= 0x0E00 && c <= 0x0E7F;
		}

		// An <input> as a form field: its text in a field font; type=image is a picture.
		internal bool ImportHtmlField(ClsHtmlGroup group, bool insert, bool KeepField)
		{
			ClsHtml html = group.html;
			string type, name, value, size;
			ExtractHtmlAttrib(html.CtrlArgs, "type", out type);
			ExtractHtmlAttrib(html.CtrlArgs, "name", out name);
			bool HasValue = ExtractHtmlAttrib(html.CtrlArgs, "value", out value);
			type = type.ToLower();
			// The field code is the type's position in this list plus one; an unknown or missing
			// type falls back to 1, a text box.
			int code = Array.IndexOf(new[] { "text", "password", "checkbox", "radio", "submit", "reset", "button", "image", "hidden" }, type) + 1;
			if (code == 0) code = 1;
			e.InField.Add(new ClsField { type = code, name = name, value = value });
			html.CurField = e.InField.Count - 1;

			bool result = true;
			if (code == FIELD_IMAGE)
				result = In.ImportHtmlPict(group);
			else if (insert && type != "hidden")
			{
				if (code == 1 || code == 2)
				{
					// Text and password boxes are padded with no-break spaces to their size (20 by
					// default), so an empty box still shows its width; longer values are not cut.
					int len = ExtractHtmlAttrib(html.CtrlArgs, "size", out size) && ToInt(size) > 0 ? ToInt(size) : 20;
					if (code == 2) value = new string('*', value.Length);
					value = value.PadRight(len, '\u00A0');
				}
				else if (code == 3 || code == 4)
					value = ExtractHtmlAttrib(html.CtrlArgs, "checked", out size) ? "[x]" : "[ ]";
				else if (!HasValue)
					value = code == 5 ? "Submit" : code == 6 ? "Reset" : " ";
				// Text before the field is flushed first so it stays outside the field; the field
				// text is then sent alone with the text-box field id and the input's name, and
				// both are cleared again.
				SendHtmlText(html);
				html.FieldId = FIELD_TEXTBOX;
				html.FieldCode = name;
				html.OutBuf = value;
				SendHtmlText(html);
				html.FieldId = 0;
				html.FieldCode = "";
			}
			// Unless the caller keeps it, CurField is cleared, so later text is not tied to this
			// field.
			if (!KeepField)
				html.CurField = -1;
			return result;
		}

		// frame rectangles from the frameset's sizes: pixels, percentages and shares of the rest (*)
		internal bool CalcFrameSizes(ClsFrameSet fs)
		{
			// Sizes split the window width for cols and the height for rows.
			int total = fs.cols ? tern.Width : tern.Height, count = fs.TotalFrames;
			int[] size = new int[count];
			int used = 0, stars = 0;
			for (int i = 0; i < count; i++)
			{
				// Missing sizes count as "*". Each "n*" stores -n in size and adds -n to stars, so
				// both stay negative for the division below.
				string s = i < fs.sizes.Length ? fs.sizes[i].Trim() : "*";
				if (s.EndsWith("*"))
					stars += size[i] = -Math.Max(1, ToInt(s));
				else
					used += size[i] = s.EndsWith("%") ? total * ToInt(s) / 100 : ToInt(s);
			}
			int rest = Math.Max(0, total - used), pos = 0;
			for (int i = 0; i < count; i++)
			{
				// For example, with a width of 800 and sizes "200,*,2*": 200 is used, stars is -3
				// and rest is 600, so the frames get 200, 600*-1/-3=200 and 600*-2/-3=400. When
				// fixed sizes take all the space, rest is 0 and star frames get no width.
				int len = size[i] < 0 ? rest * size[i] / stars : size[i];
				fs.frames[i].rect = fs.cols ? new Rectangle(pos, 0, len, tern.Height) : new Rectangle(0, pos, tern.Width, len);
				pos += len;
			}
			return true;
		}

		// an editor window for each frame, with its page read in
		internal bool CreateFrames(ClsFrameSet fs)
		{
			foreach (ClsFrame fr in fs.frames)
			{
				Tern child = Htn.HtnTern();
				child.Bounds = fr.rect;
				child.Name = fr.name ?? "";
				child.InServer = tern.InServer;
				tern.Controls.Add(child);
				fr.htn = new Htn(child);
				// The child shares the top-level Htn and project folder, so links and files in
				// frame pages resolve the same way as in the main page.
				fr.htn.TopHtn = e.TopHtn;
				fr.htn.ProjectDir = e.ProjectDir;
				string src = fr.src;
				if (e.LinkBase.Length > 0 && !Path.IsPathRooted(src))
					src = Path.Combine(e.LinkBase, src);
				// The frame's page is read as a file, so a frameset inside it builds its own
				// frames inside this child.
				fr.htn.HtsRead(0, src, "", null);
			}
			return true;
		}
	}
}
