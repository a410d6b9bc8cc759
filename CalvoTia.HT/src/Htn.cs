/*
 * Gives a host one public object per editor. It holds that editor as tern and a CIn object, In,
 * which does the reading and builds the HTML, along with the settings and tables they share. Most
 * public methods pass straight to In or to the editor. HtsSave and HtsRtfToHtmlEx add file
 * handling around the HTML that In.HtmlFromTer returns, and names lets HtsPositionName look up a
 * destination's line.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using CalvoTia.TE;
using static CalvoTia.TE.tc;

namespace CalvoTia.HT
{
	public delegate void HtsPictIdHandler(Htn sender, int PictId);

	// The HTML add-on of one editor.
	public class Htn
	{
		internal static string LicenseKey = "";

		internal Tern tern;
		internal CIn In;
		internal Htn TopHtn;

		internal int HtsFlags;
		internal string FileName = "", LinkBase = "", ProjectDir = "", TempString = "", Target = "";
		internal bool IsHtmlFile, InRtfToHtml, BkColorSet, TextColorSet;
		internal int InitAlign;
		internal int LinkStyle = ULINE;
		internal Color LinkColor = Color.Blue;
		internal Color CurTextColor = Color.Black, TextDefBkColor = Color.White, CurWinBkColor = Color.White, NewWinBkColor = Color.White;
		internal List<ClsTag> TagTbl = new List<ClsTag>();
		internal List<ClsField> InField = new List<ClsField>();
		internal ClsFrameSet frame = new ClsFrameSet();
		internal Dictionary<string, int> names = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);		// named destinations and their lines

		// fired for each picture read in
		public event HtsPictIdHandler PictId;

		public Htn(Tern tern)
		{
			this.tern = tern;
			TopHtn = this;
			In = new CIn(this);
		}

		public static Tern HtnTern()
		{
			return new Tern();
		}

		public static void HtsSetLicenseKey(string key)
		{
			// Null is stored as an empty string, as ProjectFolder and HtsSetTarget also do.
			LicenseKey = key ?? "";
		}

		public string ProjectFolder
		{
			get { return ProjectDir; }
			set { ProjectDir = value ?? ""; }
		}

		// type 0 reads the file, 1 the HTML in data
		public bool HtsRead(int type, string file, string data, string key)
		{
			return In.HtsRead(type, file, data, key);
		}

		public bool HtsReadFromTer(bool FromFile, string InFile, string data, string key)
		{
			return In.HtsReadFromTer(FromFile, InFile, data, key);
		}

		public bool HtsNewFile()
		{
			return In.HtsNewFile();
		}

		public bool HtsOpenFile()
		{
			return In.HtsOpenFile();
		}

		public int HtsSetFlags(bool set, int flags)
		{
			// Sets or clears the given bits and returns the whole flag word: flags 0x5 with set
			// false on a word of 0x7 leaves 0x2.
			if (set)
				HtsFlags |= flags;
			else
				HtsFlags &= ~flags;
			return HtsFlags;
		}

		// type 0 saves to the file (asks for a name when none), 1 only returns the HTML
		public bool HtsSave(int type, string file, out string html)
		{
			// The HTML is built for every type, so type 1 returns it without writing any file.
			html = In.HtmlFromTer();
			if (type == 1)
				return true;
			// If GetFileName returns 0 the save stops with false, although html already holds the
			// text.
			if (string.IsNullOrEmpty(file) && In.GetFileName(false, ref file, "htm", "HTML Format(*.HTM)|*.HTM|") == 0)
				return false;
			// File.WriteAllText writes UTF-8 without a byte order mark, which matches the utf-8
			// charset meta that the writer puts in the head.
			File.WriteAllText(file, html);
			FileName = file;
			// The editor is marked unmodified only after the write has succeeded.
			tern.TerSetModify(false);
			return true;
		}

		public bool HtsClearWindow()
		{
			In.HtsInit(false, null, null, null, 0);
			return tern.TerClear();
		}

		public bool HtsInViewMode()
		{
			return tern.TerGetReadOnly();
		}

		// puts the cursor on the line of a named destination
		public bool HtsPositionName(string name)
		{
			int line;
			// Names match regardless of case, because the dictionary uses OrdinalIgnoreCase.
			if (!names.TryGetValue(name, out line))
				return false;
			return tern.SetTerCursorPos(line, 0, true);
		}

		// converts the editor's text, read from RTF, to HTML (type 1)
		public bool HtsRtfToHtmlEx(string file, int type)
		{
			string html;
			// Only type 1 is handled; any other type returns false at once. The HTML is taken from
			// the editor before the window is cleared and the HTML read back in, so the editor
			// ends up holding the HTML version.
			if (type != 1 || !HtsSave(1, null, out html))
				return false;
			HtsClearWindow();
			if (!In.HtsRead(1, "", html, null))
				return false;
			// FileName gets the given path with a .htm extension, so a.rtf becomes a.htm; nothing
			// is written there.
			FileName = Path.ChangeExtension(file, ".htm");
			return true;
		}

		public void HtsSetTarget(string target)
		{
			Target = target ?? "";
		}

		public void FirePictId(int id)
		{
			// Does nothing when no handler is attached.
			if (PictId != null)
				PictId(this, id);
		}
	}
}
