/*
 * Drives Hin in a fixed order: it sets the flags and image type, loads the HTML, then fetches and
 * saves pages 1 through the count that the load returned, each as prefix plus page number plus
 * .png.
 */
using System;
using System.Drawing;
using CalvoTia.HI;

// Converts an HTML file to page images: HinExample <input.html> <output-prefix>
class Program
{
	static int Main(string[] args)
	{
		// Exit codes: 2 for missing arguments, 1 when the load gives no pages, 0 after all pages
		// are written.
		if (args.Length < 2)
		{
			Console.WriteLine("usage: HinExample <input.html> <output-prefix>");
			return 2;
		}
		Hin hin = new Hin();
		hin.HisSetFlags(true, Hin.HIFLAG_RETURN_MSG_ID);
		hin.ImageType = hin.HisGetImageType(args[1] + "1.png");

		int pages = hin.HisLoadFile(args[0]);
		if (pages == 0)
		{
			string msg, debug;
			int id = hin.HisGetLastMessage(out msg, out debug);
			Console.WriteLine("not converted, message " + id + ": " + msg);
			return 1;
		}
		Console.WriteLine("pages: " + pages);
		// Pages run from 1, so the prefix out_ gives out_1.png, out_2.png and so on.
		for (int page = 1; page <= pages; page++)
		{
			Image image = hin.HisGetPageImage(page);
			hin.HisImageToFile(image, args[1] + page + ".png");
			Console.WriteLine("wrote " + args[1] + page + ".png");
		}
		hin.Dispose();
		return 0;
	}
}
