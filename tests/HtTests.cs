/*
 * Tests that turn HTML into a Tern editor through Htn, then check the result through the editor's
 * line texts, font and paragraph parameters, rendered page bitmaps, child controls and saved
 * output. The helpers build a document from a string (Read), list the lines (Lines), find the font
 * id at a word (Font), write solid red PNGs into a shared temp folder (Png), and find the first
 * dark pixel column (LeftmostDark). Tests share and overwrite files such as red.png in Dir, and
 * one test swaps CurrentCulture, so the assembly attribute below runs the tests one at a time.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using CalvoTia.HT;
using CalvoTia.TE;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class HtTests
{
	/// <summary>
	/// Created once when the class is first used; CreateDirectory does nothing if the folder
	/// already exists, so files written here stay between runs and are overwritten.
	/// </summary>
	internal static readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ht-tests")).FullName;

	/// <summary>
	/// A null tern gets a fresh editor from HtnTern. The HTML is passed as a string with mode 1 and
	/// an empty name, and a failed read fails the test at once. Callers use the returned Htn for
	/// its tern or its In.
	/// </summary>
	internal static Htn Read(string html, Tern tern = null)
	{
		Htn htn = new Htn(tern ?? Htn.HtnTern());
		Assert.True(htn.HtsRead(1, "", html, null));
		return htn;
	}

	/// <summary>
	/// Walks line indexes 0 to TotalLines - 1 and keeps only the text; the per-character array
	/// filled by TerGetLine is dropped.
	/// </summary>
	internal static string[] Lines(Tern t)
	{
		StrTerField f = new StrTerField();
		t.GetTerFields(ref f);
		return Enumerable.Range(0, f.TotalLines).Select(i => { string s = null; int[] pa = null; t.TerGetLine(i, ref s, ref pa); return s; }).ToArray();
	}

	// the font id of the first character of a word
	internal static int Font(Tern t, string word)
	{
		// Takes the first line that contains the word and reads pa at the word's character offset,
		// because pa holds one font id per character. The word must be present, or FindIndex gives
		// -1.
		string[] lines = Lines(t);
		int line = Array.FindIndex(lines, l => l.Contains(word));
		string s = null;
		int[] pa = null;
		t.TerGetLine(line, ref s, ref pa);
		return pa[s.IndexOf(word)];
	}

	internal static string Png(string name, int w, int h)
	{
		string file = Path.Combine(Dir, name);
		using (Bitmap bm = new Bitmap(w, h))
		{
			// The whole bitmap is one colour, so any size drawn for it comes only from the pixel
			// size and the tag's attributes.
			using (Graphics g = Graphics.FromImage(bm)) g.Clear(Color.Red);
			bm.Save(file, ImageFormat.Png);
		}
		return file;
	}

	internal static int LeftmostDark(Bitmap bm)
	{
		// Scans column by column, so the result is the smallest x with any pixel of brightness
		// under 0.5, or -1 for a page with no such pixel.
		for (int x = 0; x < bm.Width; x++)
			for (int y = 0; y < bm.Height; y++)
				if (bm.GetPixel(x, y).GetBrightness() < 0.5) return x;
		return -1;
	}

	// T1
	[Fact]
	public void ReadsTextStylesParagraphsAndBreaks()
	{
		Tern t = Read("<h1>Title</h1><p align=center>a <b>bold</b> <i>ital</i> <u>under</u> <font face=Arial size=5 color=red>big</font><br>next</p>").tern;
		Assert.Equal(new[] { "Title\u0015", "a bold ital under big\u000F", "next\u0015" }, Lines(t));
		Assert.Equal(tc.BOLD, t.TerGetFontParam(Font(t, "Title"), 21) & tc.BOLD);
		Assert.Equal(480, t.TerGetFontParam(Font(t, "Title"), 1));
		Assert.Equal(tc.BOLD, t.TerGetFontParam(Font(t, "bold"), 21));
		Assert.Equal(tc.ITALIC, t.TerGetFontParam(Font(t, "ital"), 21));
		Assert.Equal(tc.ULINE, t.TerGetFontParam(Font(t, "under"), 21));
		Assert.Equal("Arial", t.TerGetFontFace(Font(t, "big")));
		Assert.Equal(360, t.TerGetFontParam(Font(t, "big"), 1));
		// ToArgb includes alpha, so the mask keeps only 0xFF0000 to match the stored colour.
		Assert.Equal(Color.Red.ToArgb() & 0xFFFFFF, t.TerGetFontParam(Font(t, "big"), 2));
		StrTerField f = new StrTerField();
		t.GetTerFieldsAlt(ref f, 1);
		Assert.Equal(tc.CENTER, f.ParaFlags);
	}

	[Fact]
	public void ListItemsAreIndentedBehindBullets()
	{
		// At 96 dpi, 360 twips is 360 / 1440 × 96 = 24 pixels, so the bullet's first dark column
		// should lie 20 to 30 pixels right of plain text; numbered items must keep the same
		// offset.
		int plain = LeftmostDark(Read("<p>Item</p>").tern.TerPageBitmapHin(0, 1000, 96));
		int bullet = LeftmostDark(Read("<ul><li>Item</li></ul>").tern.TerPageBitmapHin(0, 1000, 96));
		Tern ol = Read("<ol><li>One</li><li>Two</li></ol>").tern;
		Assert.Equal(new[] { "One\u0015", "Two\u0015" }, Lines(ol));
		Assert.InRange(bullet - plain, 20, 30);		// the bullet stands 360 twips in, the text 720
		Assert.InRange(LeftmostDark(ol.TerPageBitmapHin(0, 1000, 96)) - plain, 20, 30);
	}

	[Fact]
	public void LinksAndNamedDestinations()
	{
		string file = Path.Combine(Dir, "dest.htm");
		// The file is read with a "#sec" fragment, so the cursor should land on the third
		// paragraph, which holds the named anchor (CurLine 2).
		File.WriteAllText(file, "<p>top <a href='http://x.example/a'>link</a></p><p>more</p><p><a name=sec>Section</a> two</p>");
		Htn htn = new Htn(Htn.HtnTern());
		Assert.True(htn.HtsRead(0, file + "#sec", "", null));
		Tern t = htn.tern;
		int link = Font(t, "link");
		// Param 5 is the field type; an href gives a hyperlink field whose code is the URL,
		// underlined and blue, while a name-only anchor gives no field (0).
		Assert.Equal(tc.FIELD_HLINK, t.TerGetFontParam(link, 5));
		Assert.Equal("http://x.example/a", t.TerGetFontFieldCode(link));
		Assert.Equal(tc.ULINE, t.TerGetFontParam(link, 21));
		Assert.Equal(Color.Blue.ToArgb() & 0xFFFFFF, t.TerGetFontParam(link, 2));
		Assert.Equal(0, t.TerGetFontParam(Font(t, "Section"), 5));
		StrTerField f = new StrTerField();
		t.GetTerFields(ref f);
		Assert.Equal(2, f.CurLine);
	}

	[Fact]
	public void HiddenTextAndBodyColours()
	{
		// #00ff00 equals Color.Lime, which pixel (2,2) of the rendered page must show as the body
		// background.
		Tern t = Read("<body bgcolor=#00ff00 text=#0000ff>Seen <span style='display:none'>gone</span></body>").tern;
		Assert.Equal(tc.HIDDEN, t.TerGetFontParam(Font(t, "gone"), 21) & tc.HIDDEN);
		Bitmap bm = t.TerPageBitmapHin(0, 1000, 96);
		Assert.Equal(Color.Lime.ToArgb(), bm.GetPixel(2, 2).ToArgb());
		Bitmap seen = Read("Seen").tern.TerPageBitmapHin(0, 1000, 96), hidden = Read("Seen <span style='display:none'>gone</span>").tern.TerPageBitmapHin(0, 1000, 96);
		// Hidden text must leave no trace: the band x 0–199, y 60–119 renders the same with or
		// without the hidden span.
		Assert.True(Enumerable.Range(0, 200).All(x => Enumerable.Range(60, 60).All(y => seen.GetPixel(x, y) == hidden.GetPixel(x, y))));
		// At least one strongly blue pixel in x 90–149, y 90–119 shows the body's text=#0000ff
		// reached the visible word.
		Assert.Contains(Enumerable.Range(90, 30).SelectMany(y => Enumerable.Range(90, 60).Select(x => bm.GetPixel(x, y))), c => c.B > 150 && c.R < 100 && c.G < 100);
	}

	// the rules CIn rests on
	[Fact]
	public void CharacterSetFollowsTheScript()
	{
		// SetTextCharSet picks the charset from the script in the text; one CJK character in "a中文"
		// is enough for GB2312, and Latin-only text gives 0.
		CIn cin = new CIn(new Htn(Htn.HtnTern()));
		ClsHtml html = new ClsHtml();
		Assert.Equal(tc.GB2312_CHARSET, cin.SetTextCharSet(html, "a\u4E2D\u6587"));
		Assert.Equal(tc.HANGUL_CHARSET, cin.SetTextCharSet(html, "\uD55C\uAD6D"));
		Assert.Equal(tc.ARABIC_CHARSET, cin.SetTextCharSet(html, "\u0639\u0631\u0628"));
		Assert.Equal(tc.HEBREW_CHARSET, cin.SetTextCharSet(html, "\u05E2\u05D1"));
		Assert.Equal(tc.THAI_CHARSET, cin.SetTextCharSet(html, "\u0E44\u0E17\u0E22"));
		Assert.Equal(0, cin.SetTextCharSet(html, "plain"));
		// Once a charset was found in a document that is not UTF-8, that charset wins even over
		// Chinese text.
		html.IsUTF8 = false;
		html.CharSetFound = true;
		html.CurCharSet = tc.HEBREW_CHARSET;
		Assert.Equal(tc.HEBREW_CHARSET, cin.SetTextCharSet(html, "\u4E2D"));
	}

	[Fact]
	public void BreaksAtTheEndOfAParagraph()
	{
		Assert.Equal(new[] { "one\u0015" }, Lines(Read("<p>one<br></p>").tern));
		Assert.Equal(new[] { "one\u000F", "two\u0015" }, Lines(Read("<p>one<br>two</p>").tern));

		Htn htn = Read("<p>end </p>");
		CIn cin = htn.In;
		ClsHtml html = new ClsHtml();
		// The appended text starts its own last line after the paragraph of "end", so each step
		// below can be checked on "tail" alone.
		htn.tern.TerAppendText("tail ", 0, 0, false);
		cin.DelLastSpace(html);
		Assert.Equal("tail", Lines(htn.tern).Last());
		htn.tern.TerAppendText("\u0015", 0, 0, false);
		cin.DelLastBreak(html, '\u0015');
		Assert.True(html.LastBreakDeleted);
		Assert.Equal("tail", Lines(htn.tern).Last());
		htn.tern.TerAppendText("\u000F", 0, 0, false);
		cin.ConvertLastBreak(html, '\u000F', ' ');
		Assert.Equal("tail ", Lines(htn.tern).Last());
	}

	// T2
	[Fact]
	public void PicturesFromFilesDataAndAltText()
	{
		// Sizes are 15 twips per pixel: width=120 on a 60×40 picture keeps the ratio, 120×80 px =
		// 1800×1200 twips; the 40×40 data picture gives 600×600.
		Png("red.png", 60, 40);
		string data = Convert.ToBase64String(File.ReadAllBytes(Png("blue.png", 40, 40)));
		string file = Path.Combine(Dir, "pict.htm");
		File.WriteAllText(file, "<p><img src='red.png' width=120><img src='data:image/png;base64," + data + "'><img src='none.png' alt='No pic'></p>");
		// Deleting test.png in the working folder first lets the later check show that the data:
		// picture was never written to disk.
		File.Delete("test.png");
		Htn htn = new Htn(Htn.HtnTern());
		Assert.True(htn.HtsRead(0, file, "", null));
		Assert.False(File.Exists("test.png"));		// the inline picture stays in memory
		Tern t = htn.tern;
		Assert.Equal("\u0018\u0018No pic\u0015", Lines(t)[0]);
		// The two pictures hold consecutive font ids, so the second is the first plus one.
		int[] pict = { Font(t, "\u0018"), Font(t, "\u0018") + 1 };
		Assert.True(t.TerIsPicture(pict[0]) && t.TerIsPicture(pict[1]));
		Assert.Equal(new[] { 1800, 1200 }, new[] { t.TerGetFontParam(pict[0], 3), t.TerGetFontParam(pict[0], 4) });
		Assert.Equal(new[] { 600, 600 }, new[] { t.TerGetFontParam(pict[1], 3), t.TerGetFontParam(pict[1], 4) });
		// A picture that cannot be loaded is replaced by its alt text, whose font carries field
		// type 20.
		Assert.Equal(20, t.TerGetFontParam(Font(t, "No pic"), 5));
	}

	[Fact]
	public void PictureSizeRules()
	{
		// Only four pictures appear, so width:0 and display:none drop the image.
		Png("red.png", 60, 40);
		string file = Path.Combine(Dir, "sizes.htm");
		File.WriteAllText(file, "<img src='red.png' width='50%'><img src='red.png' style='max-width:30px'><img src='red.png' height=20>"
			+ "<img src='red.png' style='width:0'><img src='red.png' style='display:none'><img src='red.png' style='width:90px;height:10px'>");
		Htn htn = new Htn(Htn.HtnTern());
		htn.HtsRead(0, file, "", null);
		Tern t = htn.tern;
		Assert.Equal("\u0018\u0018\u0018\u0018\u0015", Lines(t)[0]);
		int first = Font(t, "\u0018");
		// 50% is half the width between margins: (12240 − 2880) / 2 = 4680 twips.
		Assert.Equal((12240 - 2880) / 2, t.TerGetFontParam(first, 3));
		// max-width:30px and height=20 both scale the 60×40 picture to 30×20 px = 450×300 twips;
		// width:90px;height:10px sets both sides, 1350×150, without keeping the ratio.
		Assert.Equal(new[] { 450, 300 }, new[] { t.TerGetFontParam(first + 1, 3), t.TerGetFontParam(first + 1, 4) });
		Assert.Equal(new[] { 450, 300 }, new[] { t.TerGetFontParam(first + 2, 3), t.TerGetFontParam(first + 2, 4) });
		Assert.Equal(new[] { 1350, 150 }, new[] { t.TerGetFontParam(first + 3, 3), t.TerGetFontParam(first + 3, 4) });
	}

	// T3
	[Fact]
	public void TableTextGoesIntoItsCells()
	{
		// The caption becomes a paragraph outside the table (cell id 0), each of the four cells,
		// the empty one included, gets its own nonzero cell id, and "after" is outside again.
		Tern t = Read("<table><caption>Cap</caption><tr><td>A1</td><td>B1</td></tr><tr><td><p>A2</p></td><td></td></tr></table><p>after</p>").tern;
		Assert.Equal(new[] { "Cap\u0015", "A1\u0015", "B1\u0015", "A2\u0015", "\u0015", "after\u0015" }, Lines(t));
		StrTerField f = new StrTerField();
		int[] cells = Enumerable.Range(0, 6).Select(i => { t.GetTerFieldsAlt(ref f, i); return f.ParaCellId; }).ToArray();
		Assert.Equal(0, cells[0]);
		Assert.Equal(4, cells.Skip(1).Take(4).Distinct().Count(c => c > 0));
		Assert.Equal(0, cells[5]);
	}

	// T4
	[Fact]
	public void InputsBecomeFields()
	{
		Png("red.png", 60, 40);
		string file = Path.Combine(Dir, "form.htm");
		// The text box shows its value padded with no-break spaces to size 5, a checked checkbox
		// shows "[x]", and the image input becomes a picture; InField records the three types in
		// document order as 1, 3, 8.
		File.WriteAllText(file, "<p><input type=text name=q value=abc size=5><input type=checkbox checked><input type=image src='red.png'></p>");
		Htn htn = new Htn(Htn.HtnTern());
		htn.HtsRead(0, file, "", null);
		Tern t = htn.tern;
		Assert.Equal("abc\u00A0\u00A0[x]\u0018\u0015", Lines(t)[0]);
		Assert.Equal(tc.FIELD_TEXTBOX, t.TerGetFontParam(Font(t, "abc"), 5));
		Assert.Equal("q", t.TerGetFontFieldCode(Font(t, "abc")));
		Assert.True(t.TerIsPicture(Font(t, "\u0018")));
		Assert.Equal(new[] { 1, 3, 8 }, htn.InField.Select(x => x.type));
	}

	// T5
	[Fact]
	public void FramesetLoadsEachFrameInItsWindow()
	{
		// On a 1000×500 editor, cols='30%,*' gives child editors 300 and 700 pixels wide, each
		// loaded from its frame's file, and the outer editor is made read-only.
		File.WriteAllText(Path.Combine(Dir, "left.htm"), "<p>Left side</p>");
		File.WriteAllText(Path.Combine(Dir, "right.htm"), "<p>Right side</p>");
		string file = Path.Combine(Dir, "frames.htm");
		File.WriteAllText(file, "<html><frameset cols='30%,*'><frame src='left.htm' name=l><frame src='right.htm' name=r></frameset></html>");
		Tern t = Htn.HtnTern();
		t.Width = 1000;
		t.Height = 500;
		Assert.True(new Htn(t).HtsRead(0, file, "", null));
		Assert.Equal(2, t.Controls.Count);
		Assert.Equal(new Rectangle(0, 0, 300, 500), t.Controls[0].Bounds);
		Assert.Equal(new Rectangle(300, 0, 700, 500), t.Controls[1].Bounds);
		Assert.Equal("Left side\u0015", Lines((Tern)t.Controls[0])[0]);
		Assert.Equal("Right side\u0015", Lines((Tern)t.Controls[1])[0]);
		Assert.True(t.TerGetReadOnly());
	}

	// T6
	[Fact]
	public void ReadFromTerKeepsTheEditorsLinkStyle()
	{
		// HtsReadFromTer keeps the editor's own default font, so the link stays bold and green
		// without underline; the underline style is kept in LinkStyle, and the read does not mark
		// the document modified.
		Tern t = Htn.HtnTern();
		t.SetTerDefaultFont("Arial", 12, tc.BOLD, Color.Green, false);
		Htn htn = new Htn(t);
		Assert.True(htn.HtsReadFromTer(false, "", "<p><a href=x>link</a></p>", null));
		int link = Font(t, "link");
		Assert.Equal(tc.BOLD, t.TerGetFontParam(link, 21) & (tc.BOLD | tc.ULINE));
		Assert.Equal(Color.Green.ToArgb() & 0xFFFFFF, t.TerGetFontParam(link, 2));
		Assert.Equal(tc.ULINE, htn.LinkStyle);
		StrTerField f = new StrTerField();
		t.GetTerFields(ref f);
		Assert.False(f.modified);
	}

	// T7: the paths that need no answer from a person
	[Fact]
	public void NewFileClearsWhenNothingNeedsSaving()
	{
		// HtsNewFile empties the text to one paragraph mark and clears FileName; a modified but
		// read-only document is also cleared without a prompt.
		Htn htn = Read("<p>old text</p>");
		htn.FileName = "old.htm";
		Assert.True(htn.HtsNewFile());
		Assert.Equal(new[] { "\u0015" }, Lines(htn.tern));
		Assert.Equal("", htn.FileName);

		htn = Read("<p>viewed</p>");
		htn.tern.TerSetModify(true);
		htn.tern.TerSetReadOnly(true);
		Assert.True(htn.HtsNewFile());
		Assert.Equal(new[] { "\u0015" }, Lines(htn.tern));
	}

	// T8: an RTF file read by the editor becomes HTML
	[Fact]
	public void RtfReadByTheEditorIsConvertedToHtml()
	{
		string file = Path.Combine(Dir, "doc.rtf");
		// The escape \'e9 must come back as é, and the converted document takes the file name with
		// a .htm extension; mode 0 returns false.
		File.WriteAllText(file, "{\\rtf1\\ansi{\\fonttbl{\\f0 Arial;}}{\\colortbl;\\red255\\green0\\blue0;}\\f0 Hello \\b RTF\\b0\\par Caf\\'e9 line\\par}");
		Tern t = Htn.HtnTern();
		Htn htn = new Htn(t);
		Assert.True(t.ReadTerFile(file));
		Assert.True(htn.HtsRtfToHtmlEx(file, 1));
		Assert.Equal(new[] { "Hello RTF\u0015", "Caf\u00E9 line\u0015" }, Lines(t));
		Assert.Equal(Path.ChangeExtension(file, ".htm"), htn.FileName);
		Assert.False(htn.HtsRtfToHtmlEx(file, 0));
	}

	// T9: read, save and read back under a culture that writes 10,5
	[Fact]
	public void SavedHtmlReadsBackTheSame()
	{
		string data = Convert.ToBase64String(File.ReadAllBytes(Png("blue.png", 40, 40)));
		// The source covers body colours, an escaped ampersand in a link, a break, coloured and
		// fractional font sizes, a table with caption, nested lists, a blockquote and an inline
		// picture.
		Htn htn = Read("<body bgcolor=#ffff00 text=#800000><p>plain <b>bold</b> &amp; <a href='http://example.org/page?a=1&amp;b=2'>link</a></p>"
			+ "<p align=center>mid<br><span style='color:#ffffff'>white</span> <span style='font-size:10.5pt'>size</span></p>"
			+ "<table><caption>Table Caption</caption><tr><td>A1</td><td>B1</td></tr><tr><td>A2</td><td></td></tr></table>"
			+ "<ul><li>one<ol><li>two</li></ol></li></ul><blockquote>quoted</blockquote><p><img src='data:image/png;base64," + data + "'></p></body>");
		string file = Path.Combine(Dir, "saved.htm"), html;
		CultureInfo culture = CultureInfo.CurrentCulture;
		// Restored in finally so a failed save cannot leave de-DE for later tests; 10.5pt must
		// still save in a form that reads back as 210.
		CultureInfo.CurrentCulture = new CultureInfo("de-DE");
		try { Assert.True(htn.HtsSave(0, file, out html)); }
		finally { CultureInfo.CurrentCulture = culture; }
		// The out string must match what was written to the file byte for byte.
		Assert.Equal(html, File.ReadAllText(file));
		Htn back = new Htn(Htn.HtnTern());
		Assert.True(back.HtsRead(0, file, "", null));
		Tern t = back.tern;
		Assert.Equal(new[] { "plain bold & link\u0015", "mid\u000F", "white size\u0015", "Table Caption\u0015", "A1\u0015", "B1\u0015", "A2\u0015", "\u0015",
			"one\u0015", "two\u0015", "quoted\u0015", "\u0018\u0015" }, Lines(t));
		// For example "0 0/0 4 1440" is the nested numbered item, 1440 twips in, and "0 1/1 0 0"
		// the second table row; the 1 at the front marks the centred lines.
		Assert.Equal(new[] { "0 0/0 0 0", "1 0/0 0 0", "1 0/0 0 0", "1 0/0 0 0", "0 1/0 0 0", "0 1/0 0 0", "0 1/1 0 0", "0 1/1 0 0",
			"0 0/0 1 720", "0 0/0 4 1440", "0 0/0 0 720", "0 0/0 0 0" }, Paras(t));
		// The original editor must give the same paragraph summary, so the save and reread lose no
		// layout.
		Assert.Equal(Paras(htn.tern), Paras(t));
		Assert.Equal("http://example.org/page?a=1&b=2", t.TerGetFontFieldCode(Font(t, "link")));
		Assert.Equal(tc.BOLD, t.TerGetFontParam(Font(t, "bold"), 21));
		Assert.Equal(0xFFFFFF, t.TerGetFontParam(Font(t, "white"), 2));
		Assert.Equal(210, t.TerGetFontParam(Font(t, "size"), 1));
		Assert.True(t.TerIsPicture(Font(t, "\u0018")));
		// Body colours come back as Yellow (#ffff00) and Maroon (#800000).
		Assert.Equal(new[] { Color.Yellow.ToArgb(), Color.Maroon.ToArgb() }, new[] { back.CurWinBkColor.ToArgb(), back.CurTextColor.ToArgb() });
	}

	// each line's alignment, table/row, list (level + 2 when numbered) and left indent
	static string[] Paras(Tern t)
	{
		StrTerField f = new StrTerField();
		return Lines(t).Select((l, i) =>
		{
			t.GetTerFieldsAlt(ref f, i);
			// Builds "flags cell1/cell2 list indent"; one StrTerField is reused and refilled for
			// each line.
			return f.ParaFlags + " " + t.TerGetCellParam(f.ParaCellId, 1) + "/" + t.TerGetCellParam(f.ParaCellId, 2) + " "
				+ (t.TerGetParaParam(f.pfmt, 3) + 2 * t.TerGetParaParam(f.pfmt, 4)) + " " + t.TerGetParaParam(f.pfmt, 1);
		}).ToArray();
	}

	// <base href> reaches CIn as a folder; a new read replaces the frames of the last one
	[Fact]
	public void BaseFolderAndFramesOfTheLastRead()
	{
		Directory.CreateDirectory(Path.Combine(Dir, "sub"));
		File.Copy(Png("red.png", 60, 40), Path.Combine(Dir, "sub", "red.png"), true);
		string file = Path.Combine(Dir, "base.htm");
		// Both an absolute file URI and the relative "sub/" must resolve red.png through the base
		// folder, so the picture appears instead of the alt text.
		foreach (string href in new[] { new Uri(Path.Combine(Dir, "sub") + "/").AbsoluteUri, "sub/" })
		{
			File.WriteAllText(file, "<base href='" + href + "'><img src='red.png' alt='lost'>");
			Htn htn = new Htn(Htn.HtnTern());
			Assert.True(htn.HtsRead(0, file, "", null));
			Assert.Equal(new[] { "\u0018\u0015" }, Lines(htn.tern));
		}
		File.WriteAllText(Path.Combine(Dir, "one.htm"), "<p>One</p>");
		File.WriteAllText(file, "<frameset rows='50%,*'><frame src='one.htm'><frame src='one.htm'></frameset>");
		Tern t = Htn.HtnTern();
		Htn frames = new Htn(t);
		Assert.True(frames.HtsRead(0, file, "", null));
		// Reading the frameset twice into the same editor must still leave two child controls,
		// since a new read replaces the old frames.
		Assert.True(frames.HtsRead(0, file, "", null));
		Assert.Equal(2, t.Controls.Count);
	}
}
