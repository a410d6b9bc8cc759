/*
 * Runs the HTML-to-image wrapper end to end. Each test builds its own Hin, loads HTML from a file
 * or a string, and then checks page counts, image sizes, and how many dark pixels fall in chosen
 * regions of the rendered pages. The pixel checks need only dark text on a light page, not any
 * particular font. Two tests change outside state, the per-user registry and a fixed log file, and
 * they restore or delete what they change.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using CalvoTia.HI;
using Microsoft.Win32;
using Xunit;

// Every run here is in the evaluation period, and no message box waits: messages come back as ids.
public class HinTests
{
	/// <summary>
	/// Scratch files share the folder that HtTests uses.
	/// </summary>
	static readonly string Dir = HtTests.Dir;
	/// <summary>
	/// A heading, a paragraph, a list and a one-row table, short enough that the tests expect
	/// exactly one page.
	/// </summary>
	const string Page = "<html><body><h1>Report</h1><p>Some text on the page.</p><ul><li>one</li></ul>"
		+ "<table><tr><td>A</td><td>B</td></tr></table></body></html>";

	static Hin NewHin()
	{
		Hin hin = new Hin();
		hin.HisSetFlags(true, Hin.HIFLAG_RETURN_MSG_ID);
		return hin;
	}

	static string File1(string html)
	{
		string file = Path.Combine(Dir, "page.htm");
		File.WriteAllText(file, html);
		return file;
	}

	/// <summary>
	/// GetPixel runs over every pixel of r, so r must lie inside the bitmap.
	/// </summary>
	static int Dark(Bitmap bm, Rectangle r)
	{
		int n = 0;
		for (int y = r.Top; y < r.Bottom; y++)
			for (int x = r.Left; x < r.Right; x++)
				if (bm.GetPixel(x, y).GetBrightness() < 0.5) n++;
		return n;
	}

	/// <summary>
	/// Eighty paragraphs of this length run past one page under the default sizes and margins.
	/// </summary>
	static string LongPage(int paras)
	{
		return string.Concat(Enumerable.Range(1, paras).Select(i => "<p>Paragraph number " + i + " of the long page.</p>"));
	}

	// H1
	[Fact]
	public void FileBecomesPageImagesWithItsText()
	{
		Hin hin = NewHin();
		Assert.Equal(1, hin.HisLoadFile(File1(Page)));
		Bitmap bm = (Bitmap)hin.HisGetPageImage(1);
		// 816 by 1056 pixels is 8.5 by 11 inches at 96 pixels per inch.
		Assert.Equal(new Size(816, 1056), bm.Size);
		Assert.True(Dark(bm, new Rectangle(72, 72, 200, 40)) > 100);		// the heading inside the 1080 twip margins
		// The strip above 70 pixels stays blank because the margin begins at 72.
		Assert.Equal(0, Dark(bm, new Rectangle(0, 0, 816, 70)));
		// Page numbers start at 1, so 0 and anything past the last page give null.
		Assert.Null(hin.HisGetPageImage(2));
		Assert.Null(hin.HisGetPageImage(0));
		// Reloading on the same instance returns the new document's page count.
		Assert.True(hin.HisLoadFile(File1(LongPage(80))) > 1);
	}

	// H1, H7
	[Fact]
	public void MissingFileGivesNoPagesAndItsMessage()
	{
		Hin hin = NewHin();
		string msg, debug;
		Assert.Equal(0, hin.HisLoadFile(Path.Combine(Dir, "missing.htm")));
		Assert.Equal(Hin.MSG_FILE_NOT_FOUND, hin.HisGetLastMessage(out msg, out debug));
		Assert.Equal("Input File Not Found!", msg);
		Assert.Equal("HisLoadFile", debug);
		Assert.True(hin.HisResetLastMessage());
		// After the reset, the last message reads as 0.
		Assert.Equal(0, hin.HisGetLastMessage(out msg, out debug));

		// A Hin without the return-id flag but with InWebServer set still records the message id.
		hin = new Hin();
		hin.InWebServer = true;
		Assert.Equal(0, hin.HisLoadFile(Path.Combine(Dir, "missing.htm")));
		Assert.Equal(Hin.MSG_FILE_NOT_FOUND, hin.HisGetLastMessage(out msg, out debug));
		Assert.Equal(0, hin.HisSetFlags(false, Hin.HIFLAG_RETURN_MSG_ID));
	}

	// H2
	[Fact]
	public void StringBecomesPageImages()
	{
		Hin hin = NewHin();
		Assert.Equal(1, hin.HisLoadBuffer(Page));
		Assert.True(Dark((Bitmap)hin.HisGetPageImage(1), new Rectangle(72, 72, 200, 40)) > 100);
	}

	// H3
	[Fact]
	public void ImageTypesFilesBytesAndStrings()
	{
		Hin hin = NewHin();
		hin.HisLoadBuffer(Page);
		Assert.Equal(Hin.PICT_JPG, hin.HisGetImageType("a.JPEG"));
		Assert.Equal(Hin.PICT_TIF, hin.HisGetImageType("a.tiff"));
		Assert.Equal(Hin.PICT_EMF, hin.HisGetImageType("a.wmf"));
		Assert.Equal(Hin.PICT_BMP, hin.HisGetImageType("a.xyz"));
		Image image = hin.HisGetPageImage(1);

		hin.ImageType = Hin.PICT_PNG;
		byte[] png = hin.HisImageToBytes(image);
		Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, png.Take(4));
		// The string form maps each byte to one char, so it matches the PNG bytes exactly.
		Assert.True(new string(png.Select(b => (char)b).ToArray()) == hin.HisImageToStr(image));
		hin.ImageType = Hin.PICT_JPG;
		Assert.Equal(new byte[] { 0xFF, 0xD8 }, hin.HisImageToBytes(image).Take(2));
		// A type number the wrapper doesn't know falls back to BMP.
		hin.ImageType = 77;
		Assert.Equal(Hin.PICT_BMP, hin.ImageType);
		string file = Path.Combine(Dir, "page.bmp");
		Assert.True(hin.HisImageToFile(image, file));
		Assert.Equal("BM", File.ReadAllText(file).Substring(0, 2));

		hin.ImageType = Hin.PICT_EMF;
		Metafile mf = Assert.IsType<Metafile>(hin.HisGetPageImage(1));
		Assert.Equal(new Size(2550, 3300), mf.Size);		// letter paper at MetaRes 300
	}

	// H4
	[Fact]
	public void PaperOrientationAndMarginsShapeThePages()
	{
		Hin hin = NewHin();
		hin.HisSetPaperSize(PaperKind.A4, 0, 0);
		hin.HisLoadBuffer(Page);
		// A4 at 96 pixels per inch gives 793.7 by 1122.5, and the fractions are dropped.
		Assert.Equal(new Size(793, 1122), hin.HisGetPageImage(1).Size);

		hin = NewHin();
		hin.HisSetPaperOrient(false);
		hin.HisLoadBuffer(Page);
		// Landscape swaps the letter page's width and height.
		Assert.Equal(new Size(1056, 816), hin.HisGetPageImage(1).Size);

		hin = NewHin();
		int pages = hin.HisLoadBuffer(LongPage(60));
		// Margins set between loads apply to the second load. A 2880-twip margin is 2 inches, or
		// 192 pixels, so the 185-pixel top strip stays blank.
		hin.HisSetPageMargin(2880, 2880, 2880, 2880);
		Assert.True(hin.HisLoadBuffer(LongPage(60)) > pages);
		Assert.Equal(0, Dark((Bitmap)hin.HisGetPageImage(1), new Rectangle(0, 0, 816, 185)));
	}

	// H5
	[Fact]
	public void HeaderAndFooterAreDrawn()
	{
		Hin hin = NewHin();
		// Part 7 isn't a header or footer kind, so the call is refused.
		Assert.False(hin.HisSetHdrFtrText(7, Hin.HFTYPE_TEXT, "x"));
		Assert.True(hin.HisSetHdrFtrText(Hin.HF_HDR, Hin.HFTYPE_TEXT, "HEADER TEXT"));
		Assert.True(hin.HisSetHdrFtrText(Hin.HF_FTR, Hin.HFTYPE_RTF, "{\\rtf1{\\fonttbl{\\f0 Arial;}}\\f0 FOOTER\\par}"));
		hin.HisLoadBuffer("<p>body</p>");
		Bitmap bm = (Bitmap)hin.HisGetPageImage(1);
		Assert.True(Dark(bm, new Rectangle(72, 0, 300, 60)) > 50);
		// The footer is looked for in the bottom 66 pixels, from 990 to the page's 1056.
		Assert.True(Dark(bm, new Rectangle(72, 990, 300, 66)) > 50);
	}

	// H6
	[Fact]
	public void ZoomResolutionAndShrinkToFit()
	{
		Hin hin = NewHin();
		hin.SizePercent = 50;
		hin.HisLoadBuffer(Page);
		// 50 percent halves both sides of 816 by 1056.
		Assert.Equal(new Size(408, 528), hin.HisGetPageImage(1).Size);
		hin.SizePercent = 0;
		// A percent of 0 gives the default zoom. At 192 dpi the size is twice the first test's, so
		// the default works out to 96.
		hin.ImageRes = 192;
		Assert.Equal(new Size(1632, 2112), hin.HisGetPageImage(1).Size);

		hin = NewHin();
		hin.ShrinkToFit = true;
		hin.HisLoadBuffer(Page);
		Image image = hin.HisGetPageImage(1);
		Assert.Equal(816, image.Width);
		// Shrink-to-fit keeps the full width but cuts the height down to the content plus the
		// bottom margin.
		Assert.InRange(image.Height, 200, 600);
	}

	// H8: the trial, its days kept in the registry
	[Fact]
	public void EvaluationStatusAndLicenceInfo()
	{
		Hin hin = NewHin();
		Assert.Equal(1, hin.HisLoadBuffer(Page));
		Assert.Equal(1, Hin.HisGetLicenseStatus());
		// Made-up licence values leave the status at 1.
		Assert.Equal(1, Hin.HisSetLicenseInfo("", "donthave", "Company"));
		Assert.Equal(1, Hin.HisGetLicenseStatus());
		using (RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\CalvoTia\\Hin17\\Eval"))
			Assert.True((DateTime.Today - new DateTime(Convert.ToInt64(key.GetValue("Date")))).Days < 15);
	}

	// H8: an expired trial refuses loading (in its own domain, so that this process's trial goes on)
	[Fact]
	public void ExpiredEvaluationRefusesLoading()
	{
		const string path = "Software\\CalvoTia\\Hin17\\Eval";
		NewHin().HisLoadBuffer("<p>x</p>");
		object start;
		using (RegistryKey key = Registry.CurrentUser.OpenSubKey(path))
			start = key.GetValue("Date");
		// The new domain reuses this domain's setup so that it can load the test assembly and run
		// LoadWhenExpired.
		AppDomain domain = AppDomain.CreateDomain("expired", null, AppDomain.CurrentDomain.SetupInformation);
		try
		{
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(path, true))
				key.SetValue("Date", DateTime.Today.AddDays(-20).Ticks);
			domain.DoCallBack(LoadWhenExpired);
			// The expected result is no pages, the expiry message, and status 4.
			Assert.Equal(new[] { 0, Hin.MSG_EXPIRED, 4 }, (int[])domain.GetData("result"));
		}
		finally
		{
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(path, true))
				key.SetValue("Date", start);
			AppDomain.Unload(domain);
		}
	}

	static void LoadWhenExpired()
	{
		Hin hin = NewHin();
		string msg, debug;
		int pages = hin.HisLoadBuffer("<p>x</p>");
		// The callback runs in the other domain, so its results come back through domain data as
		// an int array.
		AppDomain.CurrentDomain.SetData("result", new[] { pages, hin.HisGetLastMessage(out msg, out debug), Hin.HisGetLicenseStatus() });
	}

	// H9
	[Fact]
	public void FileHelpers()
	{
		Hin hin = NewHin();
		string file = Path.Combine(Dir, "text.bin");
		Assert.True(hin.HisWriteToFile(file, "abc\u00E9"));
		// Each char is written as one byte, so é becomes 0xE9.
		Assert.Equal(new byte[] { 97, 98, 99, 0xE9 }, File.ReadAllBytes(file));
		Assert.Equal(new byte[] { 97, 0xE9 }, hin.HisStrToBytes("a\u00E9"));
		Assert.True(hin.HisWriteToFile(file, new byte[] { 104, 105 }));
		Assert.Equal("hi", hin.HisFileToStr(file));
		// A missing file reads as an empty string rather than throwing.
		Assert.Equal("", hin.HisFileToStr(Path.Combine(Dir, "none.txt")));
		// A path inside a folder that doesn't exist makes the write fail and return false.
		Assert.False(hin.HisWriteToFile(Path.Combine(Dir, "no", "dir.txt"), "x"));
	}

	// H11: the log file (its name is a Windows path, kept as it is)
	[Fact]
	public void LogPrintfAppendsToTheLog()
	{
		string log = "c:\\temp\\hin.log";
		// Deleting first leaves only this test's two lines in the log.
		File.Delete(log);
		Hin hin = NewHin();
		Assert.True(hin.LogPrintf("first", 1));
		Assert.True(hin.LogPrintf("second", null));
		string[] lines = File.ReadAllLines(log);
		File.Delete(log);
		Assert.Equal(2, lines.Length);
		Assert.EndsWith(" --> first 1", lines[0]);
		// A null argument is written as "null object".
		Assert.EndsWith(" --> second null object", lines[1]);
	}

	// H12
	[Fact]
	public void ReloadReplacesAndDisposeCloses()
	{
		Hin hin = NewHin();
		int pages = hin.HisLoadBuffer(LongPage(80));
		Assert.True(pages > 1);
		Assert.Equal(1, hin.HisLoadBuffer(Page));
		Assert.Null(hin.HisGetPageImage(2));
		hin.Dispose();
		Assert.Null(hin.HisGetPageImage(1));
		// After Dispose, both page images and byte conversion give null.
		Assert.Null(hin.HisImageToBytes(new Bitmap(1, 1)));
	}
}
