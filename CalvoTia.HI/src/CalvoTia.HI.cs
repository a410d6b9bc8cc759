/*
 * Converts an HTML file, a URL or an HTML string into page images. A load goes one of two ways. By
 * default the HTML reader (htn) fills a windowless editor object (tern). With UseWebBrowser, a
 * WebBrowser control on its own STA thread is scrolled band by band, each band is captured into an
 * enhanced metafile, the metafile records are replayed to find content cut by the band's bottom
 * edge, and the bands are inserted into the editor as pictures. Either way, HisGetPageImage then
 * renders single pages from the editor. Static license fields are shared by every instance, and
 * DrawEval checks them before each load.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;
using Microsoft.Win32;
using CalvoTia.SSL;
using CalvoTia.TE;
using CalvoTia.HT;

namespace CalvoTia.HI
{
/// <summary>
/// Holds one conversion at a time: the editor and reader created by InitConversion, the page count,
/// and the band and page layout used by the browser path. The public load methods pass their input
/// in ParamStr1 and their result in ResultInt, and the calling thread waits with Join. So an
/// instance runs one load at a time and reads the result only after the worker ends.
/// </summary>
public class Hin
{

/// <summary>
/// HisFlags holds the HIFLAG_ bits set through HisSetFlags. HisLastMsg, HisLastMsgText and
/// HisLastDebugMsg keep the latest error id and texts for HisGetLastMessage until
/// HisResetLastMessage clears them.
/// </summary>
int HisFlags=0, HisLastMsg=0;
string HisLastMsgText="", HisLastDebugMsg="";
/// <summary>
/// When HIFLAG_RETURN_MSG_ID is set, PrintError and DrawEval store their message for
/// HisGetLastMessage instead of showing a message box.
/// </summary>
public const int
    HIFLAG_RETURN_MSG_ID=0x1,
    HIFLAG_FIRST_MSG_ONLY=0x2;

/// <summary>
/// Image type ids used by ImageType. Its setter maps each id to a System.Drawing ImageFormat, and
/// HisGetImageType maps file extensions back to these ids.
/// </summary>
public const int
	PICT_BMP=0,
	PICT_EMF=1,
	PICT_TIF=2,
	PICT_JPG=3,
	PICT_PNG=4,
	PICT_GIF=5,
	PICT_ICO=6,
	PICT_EXF=7;
/// <summary>
/// HF_ ids index the four HdrFtr slots (0 to 3). HFTYPE_ decides whether a slot's text is inserted
/// as plain text or as RTF.
/// </summary>
public const int
	HF_FIRST_HDR=0,
	HF_FIRST_FTR=1,
	HF_HDR=2,
	HF_FTR=3,
	HFTYPE_TEXT=0,
	HFTYPE_RTF=1;


/// <summary>
/// Error ids that PrintError and DrawEval store in HisLastMsg; 0 in HisLastMsg means no error since
/// the last reset.
/// </summary>
public const int
    MSG_FILE_NOT_FOUND=1,
    MSG_NO_EDITOR_INSTANCE=2,
    MSG_READ_ERROR=3,
    MSG_WRITE_ERROR=4,
    MSG_MEMORY_LOCK=5,
    MSG_NO_FILE_SIGNATURE=6,
    MSG_BAD_RTF_FILE=7,
    MSG_BAD_HTML_FILE=8,
    MSG_EXPIRED=9,
    MSG_CONVERSION=10,
    MSG_WEB=11,
    MSG_LICENSE_EXCEEDED=12,
    MSG_BAD_LICENSE_NUMBER=13,
    MSG_BAD_LICENSE_KEY=14,
	MSG_INVALID_SERVER_LICENSE=15,
	MSG_LICENSE_EXPIRED=16,
    MSG_OTHER=99;

internal const int
    PDFLINK_EXT=0,
    PDFLINK_INT=1,
    PDFLINK_DEST=2;


/// <summary>
/// Backing fields of the public settings properties; the constructor sets their defaults.
/// </summary>
string PropProjectFolder;
int PropImageType, PropMetaRes, PropImageRes, PropSizePercent;
bool PropShrinkToFit, PropUseWebBrowser;
bool InServer;
int PropPictHeightCutoff;
/// <summary>
/// tern is created by InitConversion and released by CloseFile; htn reads HTML into it. FileOpened
/// turns true only after a load completes, and HisGetPageImage, HisImageToFile and HisImageToBytes
/// refuse to work until then.
/// </summary>
Tern tern;
Htn htn;
ImageFormat ImageFmt;
bool FileOpened;
/// <summary>
/// Set by InitConversion from GetIEVersion. RenderBand and SetBandInfo pick their capture and
/// banding method by it.
/// </summary>
int IEVersion;
/// <summary>
/// Each flag records that the matching HisSet... method was called. SetPaper applies only the
/// settings whose flag is set.
/// </summary>
bool PaperSet, OrientSet, MarginSet;
bool PropLog;

PaperKind PprKind;
int PaperWidth, PaperHeight;
bool PaperIsPortrait;
int MargLeft, MargRight, MargTop, MargBot;
/// <summary>
/// ParamStr1 carries the input path or HTML text to the load worker. ResultInt carries the page
/// count back, with 0 meaning failure.
/// </summary>
string ParamStr1, ParamStr2, ResultStr;
int ResultInt;

/// <summary>
/// One header or footer slot. HdrFtrChar is the marker passed to TerPosHdrFtrEx to reach that area,
/// type is an HFTYPE_ value, and ptr is the text. A null or empty ptr means the slot is skipped.
/// </summary>
private struct StrHdrFtr
{
	public char HdrFtrChar;
	public int type;
	public string ptr;
}

/// <summary>
/// Indexed by the HF_ ids. The constructor creates all four entries and assigns their marker
/// characters.
/// </summary>
StrHdrFtr[] HdrFtr=new StrHdrFtr[4];

#region temp_variables

/// <summary>
/// Page count of the last load; HisGetPageImage accepts page numbers from 1 to this value.
/// </summary>
int TotalPages=1;

/// <summary>
/// BodyWidth and BodyHeight are the printable page area in screen pixels, from GetPageRect. BrWidth
/// and BrHeight are the browser control's document size in pixels. HExtra and VExtra are the extra
/// room added for the vertical and horizontal scroll bars.
/// </summary>
int BodyWidth, BodyHeight, BrWidth=0, BrHeight=0;
int HExtra=0, VExtra=0;
/// <summary>
/// Logical screen dpi and physical pixels per inch, both filled by InitVars. The PrtRes values are
/// set to twips per inch while AddPageImages runs.
/// </summary>
int ScrResX=0, ScrResY=0, PrtResX=0, PrtResY=0;
float PhyScrResX=0, PhyScrResY=0;

/// <summary>
/// Chosen by SetBandInfo: the height of one captured band in browser pixels, and how many bands
/// make one output page.
/// </summary>
int BandHeight, BandsPerPage;
int DocWidth, DocHeight;

/// <summary>
/// The browser control and its DOM interfaces. They live only while WebLoadFile runs, and the
/// browser is disposed at its end.
/// </summary>
System.Windows.Forms.WebBrowser wb=null;
System.Windows.Forms.HtmlDocument doc=null;
SSMSHTML.IHTMLDocument2 pDoc=null;
SSMSHTML.IHTMLBodyElement pHtmlBody=null;
SSMSHTML.IHTMLElement pDocBody=null;
SSMSHTML.IHTMLElement2 pRenderEle2=null;

int cookie=0;
/// <summary>
/// RecNo is the index of the metafile record being enumerated; it indexes pRecY.
/// </summary>
int RecNo=0;
/// <summary>
/// CurBandHeight is the height being captured, including any strip carried over from the previous
/// band.
/// </summary>
int CurBandHeight=0;
/// <summary>
/// StripHeight is the tallest part of any record that crosses the current band's bottom edge.
/// CheckMetaRec raises it, and RenderBand copies it into the band.
/// </summary>
int StripHeight=0;
int BandCount=0, PageCount=0, CurBand;
/// <summary>
/// pRecY holds, per record index, the top y of each measured record in the current band. MaxRecs is
/// its used length.
/// </summary>
short[] pRecY;
int MaxRecs=0;

/// <summary>
/// pSect lists sections split at CSS page breaks. Entry 0 always starts at y 0, and SetBandInfo
/// sorts the entries by y.
/// </summary>
ClsSect[] pSect;
int TotalSects=0, MaxSects=0;

/// <summary>
/// InPrinting is true only while AddPageImages runs. The record handlers test it to choose between
/// recording positions and rejecting records.
/// </summary>
internal bool InPrinting;
internal IntPtr hPlayDC;
/// <summary>
/// pBand and pPage are the band and page layout built by SetBandInfo. PropogateBotStripHeight can
/// later grow them by inserting entries.
/// </summary>
internal ClsBand[] pBand;
internal ClsPage[] pPage;
internal Metafile metafile;
/// <summary>
/// With FastMethod, band pictures are appended as text-flow pictures and the document is
/// repaginated once. SetBandInfo turns it off when a page needs more than one band, and nothing in
/// this class turns it back on.
/// </summary>
internal bool FastMethod=true;

#endregion

#region License variables

/// <summary>
/// Static license state shared by every instance in the process. Only the length of LicenseKey and
/// its characters at positions 0-3, 5-9 and 11-15 are used, as the template that CheckEval compares
/// keys with. TernKey and HtnKey are handed to the two libraries in InitConversion.
/// </summary>
internal static string LicenseKey="XXXXX-XXXXX-XXXXX";
internal static string TernKey="TERN-LICENSE-KEY-PLACEHOLDER";
internal static string HtnKey="HTN-LICENSE-KEY-PLACEHOLDER";
/// <summary>
/// eval stays true until CheckEval accepts a key. expired is set when the evaluation days run out
/// or the key date check fails.
/// </summary>
internal static bool eval=true;
internal static bool expired=false;
internal static int LicenseYYMM=0;
internal static int EvalDaysRemaining=15;
internal static int EvalDaysUsed=0;
/// <summary>
/// Incremented by DrawEval in evaluation mode. Starting at 5 makes the very first call show the
/// notice.
/// </summary>
internal static int EvalCount=5;
internal static bool InIE=false;
internal static string LicenseFile="";
internal static string LicenseWord="";
internal static string LicenseHost="";
internal static string MacAddr="";
/// <summary>
/// A LicenseCount of -1 means seats are not counted. Any network or download failure in
/// CheckLicenseCount sets it back to -1.
/// </summary>
internal static int LicenseCount=-1;
/// <summary>
/// Day of the last seat check. DrawEval repeats the check once on any later day.
/// </summary>
internal static DateTime LicensePulseDate=DateTime.Today;
internal static bool IsServerLicense=true;
internal static bool exceeded=false;
internal static bool BadLicNbr=false;
internal static string LicenseCompany="";
internal static string LicenseWord2="";
/// <summary>
/// Path of the daily stamp file used by LocalLicCheck; when it is empty, that check always fails
/// and writes nothing.
/// </summary>
internal static string LocalLicFile="";
internal static bool IE9Set=false;

#endregion

#region Image Conv API Methods

 /// <summary>
 /// Sets defaults only: BMP output, 300 metafile resolution, 96 dpi images, 100 percent size, and
 /// no header or footer. No editor exists until a load calls InitConversion.
 /// </summary>
 public Hin()
 {

    tern=null;
	FileOpened=false;
    PropProjectFolder="";
    PropImageType=PICT_BMP;
    ImageFmt=ImageFormat.Bmp;
    PropMetaRes=300;
    PropImageRes=96;
    PropSizePercent=100;
    PropShrinkToFit=false;
    PropUseWebBrowser=false;
    PropLog=false;
    
    PaperSet=OrientSet=MarginSet=false;
	PropPictHeightCutoff=100;

	IEVersion=0;
    int i;
	for(i=0;i<4;i++)
		HdrFtr[i]=new StrHdrFtr();

	HdrFtr[0].HdrFtrChar=(char)0x19;
	HdrFtr[1].HdrFtrChar=(char)0x1A;
	HdrFtr[2].HdrFtrChar=(char)0x11;
	HdrFtr[3].HdrFtrChar=(char)0x10;

	InServer=false;
 }

/// <summary>
/// Releases the editor left by the last load, if there is one.
/// </summary>
public void Dispose()
{
	if(FileOpened || tern!=null)
		CloseFile();
}

[System.ComponentModel.Category("Operating Environment")]
[System.ComponentModel.Description("Project folder, example: c:\\inetpub\\wwwroot\\MyProject")]
public string ProjectFolder
{ get {return(PropProjectFolder);}
  // A null value is stored as an empty string so later Length checks and path joins need no null
  // test.
  set { PropProjectFolder=value;
             if(PropProjectFolder==null) PropProjectFolder="";}
}

[System.ComponentModel.Category("Operating Environment")]
[System.ComponentModel.Description("Image Type, use one of the PICT_ enumerations")]
public int ImageType
{ get {return(PropImageType);}
  // Unknown ids fall back to BMP. For example, setting 42 stores PICT_BMP and ImageFormat.Bmp, and
  // PICT_BMP itself also takes the final branch. ImageFmt is used only when an image is saved.
  set { PropImageType=value;
             if(PropImageType==PICT_JPG)
                 ImageFmt=ImageFormat.Jpeg;
				 else if(PropImageType==PICT_PNG)
					 ImageFmt=ImageFormat.Png;
				 else if(PropImageType==PICT_TIF)
					 ImageFmt=ImageFormat.Tiff;
				 else if(PropImageType==PICT_GIF)
					 ImageFmt=ImageFormat.Gif;
				 else if(PropImageType==PICT_EMF)
					 ImageFmt=ImageFormat.Emf;
				 else if(PropImageType==PICT_ICO)
					 ImageFmt=ImageFormat.Icon;
				 else if(PropImageType==PICT_EXF)
					 ImageFmt=ImageFormat.Exif;
				 else
				 {	PropImageType=PICT_BMP;
					 ImageFmt=ImageFormat.Bmp;
				 }
	}
}

[System.ComponentModel.Category("Operating Environment")]
[System.ComponentModel.Description("Resolution of the metafile (default = 300)")]
public int MetaRes
{ get {return(PropMetaRes);}
  // Passed as the resolution argument when HisGetPageImage builds a metafile page.
  set { PropMetaRes=value;}
}

[System.ComponentModel.Category("Operating Environment")]
[System.ComponentModel.Description("Resolution of the image (default = 96 dpi)")]
public int ImageRes
{ get {return(PropImageRes);}
  set { PropImageRes=value;}
}

[System.ComponentModel.Category("Operating Environment")]
[System.ComponentModel.Description("Eliminate ending white spaces to shrink the image")]
public bool ShrinkToFit
{ get {return(PropShrinkToFit);}
  set { PropShrinkToFit=value;}
}

[System.ComponentModel.Category("Operating Environment")]
[System.ComponentModel.Description("Zoom factor (default = 1000)")]
public int SizePercent
{ get {return(PropSizePercent);}
  // Zero or negative values are reset to 100. HisGetPageImage multiplies this by 10, so the
  // default 100 passes 1000 to the editor.
  set { PropSizePercent=value; if(PropSizePercent<=0) PropSizePercent=100;}
}


[System.ComponentModel.Category("Page selection")]
[System.ComponentModel.Description("Set to true to use the WebBrowser control, false to use the built-in rendering engine.")]
public bool UseWebBrowser
{
    get { return this.PropUseWebBrowser; }
    set { this.PropUseWebBrowser = value; }
}

[System.ComponentModel.Category("Operating Mode")]
[System.ComponentModel.Description("Set to true to log the program messages to the c:\\temp\\hpn.log file.")]
public bool logging
{
    get { return this.PropLog; }
    set { this.PropLog = value; }
}

[System.ComponentModel.Category("Operating Mode")]
[System.ComponentModel.Description("Control to be hosted inside IE")]
public bool InWebPage
{
    // Backed by the static InIE, so setting it on one instance changes it for all. When it is
    // true, CheckEval reads no key file and skips the registry evaluation timer.
    get { return InIE; }
    set { InIE = value; }
}

[System.ComponentModel.Category("Operating Mode")]
[System.ComponentModel.Description("Control to be hosted in a server app")]
public bool InWebServer
{
    // Per instance. When true, PrintError and DrawEval store messages instead of showing dialogs,
    // and DrawEval rejects keys that are not server keys.
    get { return InServer; }
    set { InServer = value; }
}

/// <summary>
/// Returns the page count, or 0 on failure. The WebBrowser path runs HisLoadFile2 on a new STA
/// thread, because the WebBrowser control is an ActiveX control that needs a single-threaded
/// apartment. Join blocks the caller until it finishes. The other path runs on the caller's thread.
/// </summary>
public int HisLoadFile(string InputFile)
{
    
    ParamStr1=InputFile;
    ResultInt=0;

    if(PropUseWebBrowser)
    {
    Thread t = new Thread( new ThreadStart(HisLoadFile2) );
		t.SetApartmentState(ApartmentState.STA );

		t.Start();
        t.Join();
    }
    else
        HisLoadFile2();

    return(ResultInt);
}

 internal void HisLoadFile2()
 {
    ResultInt=0;
	string FilePath;
    string InFile;

    bool AngelsCanFly;
    // DrawEval returns false while the license state blocks conversion. ResultInt then stays 0,
    // and the reason is in HisLastMsg.
    AngelsCanFly=DrawEval();

    if(!AngelsCanFly)
        return;

	InFile=ParamStr1;

    // The previous document is released first, so every load starts with a new editor from
    // InitConversion.
    if(FileOpened || tern!=null) CloseFile();

    // if it begins with www we need to add http://  to the beginning.  

	FilePath="";
	if(InFile.IndexOf("www.")==0)
		FilePath+=@"http://";

	FilePath+=InFile;

    // URLs are passed on without an existence check, while local paths must exist or
    // MSG_FILE_NOT_FOUND is recorded.
    if((FilePath.IndexOf(@"http://")==0 || FilePath.IndexOf(@"https://")==0) || File.Exists(FilePath) )
    {
        if(InitConversion()==false)
            return;

		if(PropUseWebBrowser)
			WebLoadFile(FilePath);
        else
        {
            // Mode 0 tells the reader to read from the path given in the second argument.
            if(htn.HtsRead(0,FilePath,"","")==false)
            {
                 PrintError(MSG_READ_ERROR, null, null);
                 return;
            }
            SetFile();
        }
        // The editor's parameter 5 is taken as the page count. It becomes both the return value
        // and TotalPages, which bounds HisGetPageImage.
        ResultInt=TotalPages=tern.TerGetParam(5);
    }
    else
        PrintError(MSG_FILE_NOT_FOUND, "Input File Not Found!", "HisLoadFile");

 }

/// <summary>
/// Same threading scheme as HisLoadFile, with the HTML text passed through ParamStr1 instead of a
/// path.
/// </summary>
public int HisLoadBuffer(string InData)
{
    
    ParamStr1=InData;
    ResultInt=0;

    if(PropUseWebBrowser)
    {
        Thread t = new Thread( new ThreadStart(HisLoadBuffer2) );
                 t.SetApartmentState( ApartmentState.STA );

        t.Start();
        t.Join();
    }
    else
        HisLoadBuffer2();

    return(ResultInt);
}

/// <summary>
/// Loads HTML held in memory. The reader path uses mode 1 with the text as the third argument. The
/// browser path first writes the text to a temporary file in WebLoadBuffer.
/// </summary>
public void HisLoadBuffer2()
{
    ResultInt=0;

    string InData;

    bool RunTime;                // force an error if not in run-time condition
    RunTime=DrawEval();                 // see if license needs an eval msg
    if(RunTime==false)          // force an error that will stop
        return;

    InData=ParamStr1;

    if(FileOpened || tern!=null) CloseFile();

    if(InitConversion()==false)
        return;

    if(PropUseWebBrowser)
        WebLoadBuffer(InData);
    else
    {
        if(htn.HtsRead(1,"",InData,"")==false)
        {
               PrintError(MSG_READ_ERROR, null, null);
               return;
        }
        SetFile();
    }
    ResultInt=TotalPages=tern.TerGetParam(5);
}

/// <summary>
/// PageNo is 1-based while the editor counts pages from 0. EMF output is rendered as a metafile at
/// MetaRes, and every other type as a bitmap at ImageRes. Both pass the zoom as SizePercent times
/// 10. Returns null when nothing is loaded or the page is out of range.
/// </summary>
public Image HisGetPageImage(int PageNo)
{
    if(!FileOpened || tern==null || PageNo<1 || PageNo>TotalPages) 
        return(null);

    return (PropImageType==PICT_EMF) ?
        tern.TerPageMetafileHin(PageNo-1, MetaRes, PropSizePercent * 10) :
        tern.TerPageBitmapHin(PageNo-1, PropSizePercent * 10, PropImageRes); 
}

/// <summary>
/// Writes in the format chosen by ImageType, whatever kind of image was passed in. Save exceptions
/// are not caught and reach the caller.
/// </summary>
public bool HisImageToFile(Image image, string file)
{

    if(!FileOpened || tern==null || image==null) 
        return(false);

    image.Save(file, ImageFmt);
    return(true);
}

/// <summary>
/// First encodes into a memory stream. If that throws, it saves to a temporary file and reads the
/// file back with TerFileToMemBytes. Any exception outside the inner handlers returns null.
/// </summary>
public byte[] HisImageToBytes(Image image)
{
    try
    {
    bool SaveStatus=false;
    byte[] cp=null;
	int size=0;

    if(!FileOpened || tern==null || image==null) 
        return(null);

	MemoryStream ms=new MemoryStream();

	try
	{
        image.Save(ms, ImageFmt);
	    SaveStatus=true;
    }
    catch(Exception)
    {
    }

    if(SaveStatus)
	    {
        cp=ms.ToArray();
		}
	else
		{
		Thread cTh=System.Threading.Thread.CurrentThread;
		// The thread hash code goes into the temporary name so threads sharing ProjectFolder do
		// not overwrite each other's file.
		int ThreadId=cTh.GetHashCode();
		string file;

		file="";
		if(PropProjectFolder.Length>0)
			file=PropProjectFolder+"\\" + "HIS_" + ThreadId.ToString() + ".tmp";
		else
			file="HIS_" + ThreadId.ToString() + ".tmp";

        try
		{
            image.Save(file, ImageFmt);
            SaveStatus=true;
        }
        catch(Exception)
        {
        }

		if(SaveStatus)
			cp=tern.TerFileToMemBytes(file, ref size);

        // The temporary file is deleted whether or not the save worked.
        File.Delete(file);
	    }

    ms.Close();
    return(cp);
    }
    catch(Exception)
    {
        return(null);
    }
}

public string HisImageToStr(Image image)
{
	int i, size;
	byte[] cp=HisImageToBytes(image);
	char[] cp2;
	string str;

	if(cp==null) return(null);

	size=cp.Length;
	cp2=new char[size];
	for(i=0;i<size;i++)
		cp2[i]=(char)cp[i];

	str=new string(cp2);
	return(str);

}

/// <summary>
/// Finishes a load done by the reader: inserts the stored headers and footers, optionally shrinks,
/// turns on print preview and marks the file opened. WebLoadFile does its own finishing, because
/// GetPageRect already inserted the headers and footers there.
/// </summary>
internal void SetFile()
{
	int i;

    for(i=0;i<4;i++)
        {   if(HdrFtr[i].ptr==null || HdrFtr[i].ptr.Length==0) continue;
            // Moves into the header or footer area named by the slot's marker before inserting, so
            // the text lands there and not in the body.
            tern.TerPosHdrFtrEx(0, HdrFtr[i].HdrFtrChar, 0, false);
            if(HdrFtr[i].type==HFTYPE_TEXT)
                tern.InsertTerText(HdrFtr[i].ptr, false);
            else
                tern.InsertRtfBuf(HdrFtr[i].ptr, -1, -1, false);
        }

    // Repaginates first and then shrinks, so the shrink works on the current page layout.
    if(PropShrinkToFit)
    {   tern.TerRepaginate(true);
        tern.TerShrinkPageToFit(true);
    }

    tern.TerSetPrintPreview(true);
    FileOpened=true;
}

/// <summary>
/// Turns preview off and clears the modified flag before Dispose. Afterwards tern and htn are null
/// and FileOpened is false, so the image methods return null or false until the next load.
/// </summary>
internal void CloseFile()
{
    if(tern==null)
        return;
    tern.TerSetPrintPreview(false);
    tern.TerSetModify(false);
    tern.Dispose();
    tern=null;
    htn=null;
    FileOpened=false;
}

#endregion

#region Misc. methods

/// <summary>
/// Matches the extension without regard to case; .wmf maps to EMF, and unknown or missing
/// extensions map to BMP. For example, "Photo.JPEG" gives PICT_JPG and "notes" gives PICT_BMP.
/// </summary>
public int HisGetImageType(string file)
{
    FileInfo fi=new FileInfo(file);
    string ext=fi.Extension;
    
    ext=ext.ToLower();
	if(ext==".jpg" || ext==".jpeg")
        return(PICT_JPG);
	else if(ext==".tif")
        return(PICT_TIF);
	else if(ext==".tiff")
        return(PICT_TIF);
	else if(ext==".emf")
        return(PICT_EMF);
	else if(ext==".wmf")
        return(PICT_EMF);
	else if(ext==".png")
        return(PICT_PNG);
	else if(ext==".gif")
        return(PICT_GIF);
	else if(ext==".ico")
        return(PICT_ICO);
	else if(ext==".icon" )
		return(PICT_ICO);
	else if(ext==".exf" || ext==".exif")
        return(PICT_EXF);
	else
        return(PICT_BMP);
}


public byte[] HisStrToBytes(string str)
{
	if(str==null) return(null);

	int i, size;
	size=str.Length;
	byte[] cp=new byte[size];
	for(i=0;i<size;i++)
		cp[i]=(byte)str[i];
	return(cp);
}

/// <summary>
/// Only stores the text; it is applied at the next load by SetFile or GetPageRect. An id outside 0
/// to 3 returns false. The type is not checked, so any value other than HFTYPE_TEXT is inserted as
/// RTF.
/// </summary>
public bool HisSetHdrFtrText(int HfId, int type, string text)
{
	if(HfId<HF_FIRST_HDR || HfId>HF_FTR)
		return(false);
	HdrFtr[HfId].type=type;
	HdrFtr[HfId].ptr=text;
	return(true);
}

/// <summary>
/// Stored only; SetPaper applies it during InitConversion at the next load.
/// </summary>
public bool HisSetPaperSize(PaperKind kind, int width, int height)
{
	PaperSet=true;
	PprKind=kind;
	PaperWidth=width;
	PaperHeight=height;
    return(true);
}

public bool HisSetPaperOrient(bool IsPortrait)
{
	OrientSet=true;
	PaperIsPortrait=IsPortrait;
    return(true);
}
/// <summary>
/// Margins are in twips, the unit the editor's TerSetMargin takes. Without this call SetPaper uses
/// 1080 twips, which is 0.75 inch at 1440 twips per inch, on every side.
/// </summary>
public bool HisSetPageMargin(int left, int right, int top, int bot)
{
	MarginSet=true;
	MargLeft=left;
	MargRight=right;
	MargTop=top;
	MargBot=bot;
    return(true);
}

/// <summary>
/// Writes the low byte of each char, matching HisStrToBytes, and replaces any existing file. Errors
/// while opening or writing return false. A null string fails before the try block, when its Length
/// is read.
/// </summary>
public bool HisWriteToFile(string file, string PdfString)
{
    bool Written=false;
    byte[] cp;
    int i;
	int size=PdfString.Length;
	cp=new byte[size];
	for(i=0;i<size;i++)
		cp[i]=(byte)PdfString[i];

    BinaryWriter bw;
    FileStream fs;
    
    bw=null;
    
    try
    {   fs=new FileStream(file, FileMode.Create, FileAccess.Write) ;
        if((bw=new BinaryWriter(fs))!=null)
            {   bw.Write(cp);
                bw.Close();
                Written=true;
            }
    }
    catch(Exception)
    {
        
    }

    return(Written);
} 

/// <summary>
/// Writes the bytes as given and replaces any existing file. Any exception returns false.
/// </summary>
public bool HisWriteToFile(string file, byte[] bytes)
{
    bool Written=false;
    
    BinaryWriter bw=null;
    
    try
    {
    FileStream fs=new FileStream(file, FileMode.Create, FileAccess.Write) ;
    if((bw=new BinaryWriter(fs))!=null)
        {   bw.Write(bytes);
            bw.Close();
            Written=true;
        }
    }
    catch(Exception)
    {
        
    }

    return(Written);
} 


/// <summary>
/// Applies the size, then the orientation, then the margins. The HTML table adjustment runs only
/// when the caller set at least one of these.
/// </summary>
internal bool SetPaper()
{
	if(PaperSet)
		tern.TerSetSectPageSize(-1, PprKind, PaperWidth, PaperHeight, false);

	if(OrientSet)
		tern.TerSetSectOrient(PaperIsPortrait, false);

	if(MarginSet)
		tern.TerSetMargin(MargLeft, MargRight, MargTop, MargBot, false);
	else
		tern.TerSetMargin(1080, 1080, 1080, 1080, false);

	if(PaperSet==true || OrientSet==true || MarginSet==true)
		tern.TerAdjustHtmlTable();
    return(true);
}

/// <summary>
/// Returns the id of the last error, or 0 if none happened since the last reset. The texts are
/// filled only when the message was stored rather than shown.
/// </summary>
public int HisGetLastMessage(out string message, out string DebugMsg)
{
    message=HisLastMsgText;
    DebugMsg=HisLastDebugMsg;
    return(HisLastMsg);
}

public bool HisResetLastMessage()
{
    HisLastMsg=0;
    HisLastDebugMsg="";
    HisLastMsgText="";
    return(true);
}

/// <summary>
/// Setting ORs the bits in, and clearing removes them. For example, flags 3 with flags argument 1
/// cleared gives 2. Returns the new value.
/// </summary>
public int HisSetFlags(bool set, int flags)
{
    if(set)
        HisFlags|=flags;
    else
        ResetUintFlag(ref HisFlags, flags);

    return(HisFlags);
}

/// <summary>
/// Returns "" for an empty name or a missing file. StreamReader detects a byte-order mark and
/// otherwise reads UTF-8.
/// </summary>
public string HisFileToStr(string file)
{
	StreamReader sr=null;
	string InputText;

	if(file.Length==0)
		return("");

	if(!File.Exists(file))
		return("");

	if((sr=new StreamReader(file))==null)
		return("");

	InputText=sr.ReadToEnd(); 
	sr.Close();

	return(InputText);
}

#endregion

#region     private Methods

/// <summary>
/// Must run before any tern call in a load. It sets both library keys, creates the editor through
/// Htn.HtnTern, makes it windowless, links reader and editor in both directions, and sets the
/// default tab and font. It then applies the paper settings and reads the browser version.
/// </summary>
internal bool InitConversion()
{	Tern.TerSetLicenseKey(TernKey);
	Htn.HtsSetLicenseKey(HtnKey);

    tern=Htn.HtnTern();
    tern.Width=576;
    tern.UseWindow=false;
    tern.TerSetFlags(true, 0x100004);
    tern.TerSetFlags2(true, 0x800);
    tern.TerSetFlags3(true, 0x20000000);
    tern.TerSetFlags5(true, 0x48000000);

	if(PropUseWebBrowser)
		tern.TerSetFlags8(true, 0x400000);
	
	tern.InServer=true;

    htn=new Htn(tern);
    htn.HtsSetFlags(true, 33);
    htn.ProjectFolder=PropProjectFolder;

	System.Reflection.Assembly htn_assembly=System.Reflection.Assembly.GetAssembly(htn.GetType());
	tern.TerSetHtnAssembly(htn_assembly);
	tern.TerSetHtnObject(htn);

	tern.TerSetDefTabWidth(TernKit.TWIPS_PER_INCH/2, false);		// needed because windows default is 0.5 and TE is 1.0
    tern.SetTerDefaultFont("Times New Roman", 10, 0, Color.Black, false);

	if(PropUseWebBrowser)
		tern.TerCommand(656);
	
	SetPaper();
	IEVersion=GetIEVersion();
    return(true);
}

/// <summary>
/// Reads the first five chars of a file. Returns false when the file is missing or shorter than
/// five chars.
/// </summary>
bool ReadFileSignature(string InpFile, out string pSign)
{
	int SignLen=5;
	char[] p=new char[SignLen];
	
	pSign="";

	if(!File.Exists(InpFile))
		return(false);

    StreamReader sr;
    sr=null;

    if((sr=new StreamReader(InpFile))!=null)
    {   if(SignLen!=sr.Read(p, 0, SignLen))
        {   return(false);
        }
        else
        {   pSign=new string(p,0,SignLen);
            sr.Close();
            return(true);
        }
    }

    else
        return(false);
}

/// <summary>
/// Always returns false, so callers can write return PrintError(...). The dialog uses DebugMsg as
/// its caption and is shown only when the message-id flag is clear and InServer is false.
/// </summary>
internal bool PrintError(int MsgId, string msg, string DebugMsg)
{
	bool IdOnly=false;

    if((HisFlags&HIFLAG_RETURN_MSG_ID)!=0 || InServer)
        IdOnly=true;

    HisLastMsg=MsgId;

    if(IdOnly)
    {   HisLastDebugMsg=DebugMsg;
        HisLastMsgText=msg;
    }
    else
        MessageBox.Show(msg, DebugMsg, MessageBoxButtons.OK);

    return(false);
}

/// <summary>
/// Joins its arguments with single spaces, writes null arguments as "null object", and sends the
/// result to the debug output path of the private OurPrintf.
/// </summary>
public bool OurPrintf(params object[] msg)
{   string str="";

    foreach(object o in msg)
        {   if(str.Length>0)
                str+=" ";
            if(o==null)
                str+="null object";
            else
                str+=o.ToString();
        }

    return(OurPrintf(str,false));
}


/// <summary>
/// Identical to OurPrintf with params: the text goes to the debug window, not the log file.
/// </summary>
public bool DbPrintf(params object[] msg)
{   string str="";

    foreach(object o in msg)
        {   if(str.Length>0)
                str+=" ";
            if(o==null)
                str+="null object";
            else
                str+=o.ToString();
        }

    return(OurPrintf(str,false));
}

/// <summary>
/// Same joining as OurPrintf, but the line is appended to the log file with a time stamp.
/// </summary>
public bool LogPrintf(params object[] msg)
{   string str="";

    foreach(object o in msg)
        {   if(str.Length>0)
                str+=" ";
            if(o==null)
                str+="null object";
            else
                str+=o.ToString();
        }

    return(OurPrintf(str,true));
}

/// <summary>
/// Static version of OurPrintf for callers without an instance.
/// </summary>
public static bool StcPrintf(params object[] msg)
{   string str="";

    foreach(object o in msg)
        {   if(str.Length>0)
                str+=" ";
            if(o==null)
                str+="null object";
            else
                str+=o.ToString();
        }

    return(OurPrintf(str,false));
}



/// <summary>
/// With LogIt, appends "time --&gt; text" to the log file in ASCII and returns true, or false if
/// the file cannot be opened. Otherwise it sends the text to the first child window of a top-level
/// window of class "DBWin". If no such window exists, it shows a message box and returns false.
/// </summary>
private static bool OurPrintf(object msg, bool LogIt)
{   string str1;
	IntPtr DbWindow;
    string LogFile = "c:\\temp\\hin.log";

	str1=msg.ToString();

	if(LogIt)
		{
        StreamWriter fs=null;
        try
        {fs=new StreamWriter(LogFile,true,Encoding.ASCII);}
        catch(Exception)
        {return(false);}
        
        DateTime dt=DateTime.Now;
        string dt2=dt.ToString();

        fs.Write(dt2);
        fs.Write(" --> ");

        fs.WriteLine(str1);
        fs.Close();
        return(true);
		}
	else
		{
		DbWindow=Win32.FindWindow("DBWin", null);
      
		if(DbWindow!=IntPtr.Zero)
			{ DbWindow=Win32.GetWindow(DbWindow, Win32.GW_CHILD);

				if(DbWindow!=IntPtr.Zero)
				{   bool cr_ok;
					int len=str1.Length;
					int k;
					cr_ok=false;
					// cr_ok turns true when any char below space appears anywhere in the text.
					// Text without one gets "\r\n" appended and then a second "\r\n" sent, so
					// "abc" ends with two line breaks, while text containing a tab is sent as it
					// is.
					for(k=0;k<len;k++)
						{	if(str1[k]<' ')
								break;
						}
					if(k<len)
						cr_ok=true;

					if(!cr_ok)
						str1+="\r\n";
					// Selecting 0x7FFF at both ends puts the caret at the end of the edit text, so
					// the replace that follows appends.
					Win32.SendMessage(DbWindow, Win32.EM_SETSEL, (IntPtr)0x7FFF, (IntPtr)0x7FFF);
					Win32.SendMessage(DbWindow, Win32.EM_REPLACESEL, IntPtr.Zero, str1);
					Win32.SendMessage(DbWindow, Win32.EM_SCROLLCARET, IntPtr.Zero, IntPtr.Zero);

					if(!cr_ok)
						{   str1="\r\n";
							Win32.SendMessage(DbWindow, Win32.EM_SETSEL, (IntPtr)0x7FFF, (IntPtr)0x7FFF);
							Win32.SendMessage(DbWindow, Win32.EM_REPLACESEL, IntPtr.Zero, str1);
							Win32.SendMessage(DbWindow, Win32.EM_SCROLLCARET, IntPtr.Zero, IntPtr.Zero);
						}
					return(true);
				}
				else
                    System.Windows.Forms.MessageBox.Show(str1);

			}
        else
            System.Windows.Forms.MessageBox.Show(str1);


		}
return(false);	    
}    

#endregion

#region License methods

/// <summary>
/// Returns true right away if a key is already accepted or the evaluation has expired. Without a
/// given key, and outside IE, the key is read from a fixed file and cut to the template length. A
/// key matches when it is long enough and its three fixed segments equal the template's. Otherwise
/// the evaluation start date is read from the current user's registry, or created on first use.
/// Remaining days are 15 minus days used, and the method returns false.
/// </summary>
internal static bool CheckEval(bool KeyProvided, string nbr, string key)
{
	bool FromFile=false;
	bool valid=false;
	string KeyFile;
	StreamReader sr;

	if(!eval)
		return(true);
	if(expired)
		return(true);

	if(!KeyProvided && !InIE)
	{	KeyFile="k:\\hin\\key.txt";
		if(File.Exists(KeyFile))
		{	sr=null;
			if((sr=new StreamReader(KeyFile))!=null)
			{	key=sr.ReadToEnd();
				sr.Close();
				if(key.Length>LicenseKey.Length)
					key=key.Substring(0, LicenseKey.Length);
				FromFile=true;
			}
		}
	}

	// Reset before every check. A matching key clears it only when the key was passed in and its
	// fifth char is not 'S'; keys read from the file stay server keys.
	IsServerLicense=true;
	if(key.Length>=LicenseKey.Length
		&& key.Substring(0, 4)==LicenseKey.Substring(0, 4)
		&& key.Substring(5, 5)==LicenseKey.Substring(5, 5)
		&& key.Substring(11, 5)==LicenseKey.Substring(11, 5))
	{	if(!FromFile && key.Substring(4, 1)!="S")
			IsServerLicense=false;
		LicenseYYMM=0;
		valid=true;
		// A seventeenth char of 'Z' skips the date check. Any other passed-in key needs at least
		// 23 chars and must pass Ssl.SslLicValid, which also fills LicenseYYMM. Failing that check
		// sets eval and expired together.
		if(!FromFile && key[16]!='Z')
		{	if(key.Length<23)
				valid=false;
			else if(!Ssl.SslLicValid(key, ref LicenseYYMM))
			{	eval=expired=true;
				return(false);
			}
		}
	}

	if(valid)
	{	eval=false;
		expired=false;
		LicenseCount=-1;
		exceeded=false;
		BadLicNbr=false;
		// Seat counting runs only for server keys that came with a license number; the "donthave"
		// marker means none was given.
		if(nbr!="donthave" && IsServerLicense)
			CheckLicenseCount("Hin17", nbr, key);
		return(true);
	}

	if(InIE)
		return(false);

	string RegPath="Software\\CalvoTia\\Hin17\\Eval";
	RegistryKey root=Registry.CurrentUser;
	RegistryKey rkey=null;
	object val=null;
	DateTime StartDate=DateTime.Now;
	try
	{	rkey=root.OpenSubKey(RegPath, true);
		val=rkey.GetValue("Date");
		StartDate=new DateTime(Convert.ToInt64(val.ToString()));
	}
	catch(Exception)
	{	}

	if(rkey==null || val==null)
	{	rkey=root.CreateSubKey(RegPath);
		StartDate=DateTime.Today;
		rkey.SetValue("Date", StartDate.Ticks);
	}
	rkey.Close();

	// Example: a start date three days back gives EvalDaysUsed 3 and EvalDaysRemaining 12.
	// Remaining days of 0 or less set expired.
	EvalDaysUsed=(DateTime.Today-StartDate).Days;
	EvalDaysRemaining=15-EvalDaysUsed;
	expired=EvalDaysRemaining<=0;
	return(false);
}

/// <summary>
/// Seat limit check. Keys that are not server keys pass, and so does a valid local stamp for today.
/// Key char 11 picks the base seat count, 'U' and 'Z' mean unlimited, and two seats are added. The
/// license number is then checked, the file name built, three one-line values downloaded, and
/// CheckLicenseCount2 does the counting. Network problems set LicenseCount to -1 and return true,
/// so conversion is not blocked.
/// </summary>
internal static bool CheckLicenseCount(string product, string nbr, string key)
{
	int i;
	string type="";
	exceeded=false;
	BadLicNbr=false;
	LicenseCount=-1;
	LicenseFile="";
	LicenseWord="";
	LicenseWord2="";
	LicenseHost="";
	MacAddr="";
	char c;
	int num;
	string str;
	int len, pos;
	NetworkInterface[] nics;
	byte[] data;
	WebClient client;
	UTF8Encoding enc;

	if(key.Substring(4, 1)!="S")
		return(true);

	if(LocalLicCheck(true))
		return(true);

	type=key.Substring(10, 1);
	if(type=="U" || type=="Z")
		return(true);

	if(type=="1")
		LicenseCount=1;
	else if(type=="A")
		LicenseCount=5;
	else if(type=="B")
		LicenseCount=10;
	else if(type=="C")
		LicenseCount=20;
	else if(type=="D")
		LicenseCount=50;
	else if(type=="E")
		LicenseCount=100;
	else
		LicenseCount=1;
	// Example: type 'B' gives 10 seats, plus 2 makes 12.
	LicenseCount+=2;

	// The company name becomes part of the license file name, so it is cut to 10 chars and every
	// char that is not a letter or digit becomes '-'. For example, "A&B Co." becomes "A-B-Co-".
	if(LicenseCompany.Length>10)
		LicenseCompany=LicenseCompany.Substring(0, 10);
	for(i=0; i<LicenseCompany.Length; i++)
	{	c=LicenseCompany[i];
		if(c>='a' && c<='z') continue;
		if(c>='A' && c<='Z') continue;
		if(c>='0' && c<='9') continue;
		LicenseCompany=LicenseCompany.Replace(c, '-');
	}

	if(!nbr.StartsWith("srab") && !nbr.StartsWith("smo"))
	{	BadLicNbr=true;
		return(false);
	}
	if(nbr.IndexOf("-")<0)
	{	BadLicNbr=true;
		return(false);
	}
	// A "srab" number must have five digits after the prefix with a value from 30000 to 75000. A
	// failed parse or an out-of-range value marks the number as bad.
	if(nbr.StartsWith("srab"))
	{	num=0;
		try
		{	str=nbr.Substring(4, 5);
			num=Convert.ToInt32(str);
		}
		catch
		{	BadLicNbr=true;
			return(false);
		}
		if(num<30000 || num>75000)
		{	BadLicNbr=true;
			return(false);
		}
	}

	// Scans back from the end over digits to the last '-'. A 'd' found on the way adds the digits
	// after it as extra seats; for example, a number ending "-d5" adds 5, so type 'B' allows 17.
	len=nbr.Length;
	for(pos=len-1; pos>=0; pos--)
	{	if(nbr[pos]=='-')
			break;
		if(nbr[pos]=='d')
		{	if(pos+1<len)
			{	str=nbr.Substring(pos+1);
				LicenseCount+=Convert.ToInt32(str);
			}
			break;
		}
		if(nbr[pos]<'0' || nbr[pos]>'9')
			break;
	}

	LicenseFile=nbr + "_" + LicenseCompany + "_" + product + ".htm";

	MacAddr="";
	try
	{	if(!NetworkInterface.GetIsNetworkAvailable())
		{	LicenseCount=-1;
			return(true);
		}
		nics=NetworkInterface.GetAllNetworkInterfaces();
		if(nics==null || nics.Length==0)
		{	LicenseCount=-1;
			return(true);
		}
		// Uses the first network adapter's address. The first five hex chars are moved to the end;
		// for example, "001122334455" becomes "233445500112". This value identifies the machine's
		// line in the seat file.
		MacAddr=nics[0].GetPhysicalAddress().ToString();
		if(MacAddr.Length>5)
			MacAddr=MacAddr.Substring(5)+MacAddr.Substring(0, 5);
	}
	catch(Exception)
	{	LicenseCount=-1;
		return(true);
	}

	client=new WebClient();
	try
	{	data=client.DownloadData("http://www.vendorctl.example/word.htm");
	}
	catch(Exception)
	{	LicenseCount=-1;
		return(true);
	}
	client.Dispose();
	enc=new UTF8Encoding();
	LicenseWord=enc.GetString(data);
	// Each downloaded value keeps only the text before its first carriage return.
	i=LicenseWord.IndexOf('\r');
	if(i>0)
		LicenseWord=LicenseWord.Substring(0, i);

	client=new WebClient();
	try
	{	data=client.DownloadData("http://www.vendorctl.example/host.htm");
	}
	catch(Exception)
	{	LicenseCount=-1;
		return(true);
	}
	client.Dispose();
	enc=new UTF8Encoding();
	LicenseHost=enc.GetString(data);
	i=LicenseHost.IndexOf('\r');
	if(i>0)
		LicenseHost=LicenseHost.Substring(0, i);

	client=new WebClient();
	try
	{	data=client.DownloadData("http://www.vendorctl.example/word2.htm");
	}
	catch(Exception)
	{	LicenseCount=-1;
		return(true);
	}
	client.Dispose();
	enc=new UTF8Encoding();
	LicenseWord2=enc.GetString(data);
	i=LicenseWord2.IndexOf('\r');
	if(i>0)
		LicenseWord2=LicenseWord2.Substring(0, i);

	return(CheckLicenseCount2());
}

/// <summary>
/// Downloads the shared seat file, whose lines have the form
/// &lt;div&gt;address,yyyyMMdd&lt;/div&gt;. It drops this machine's line, malformed lines and lines
/// dated before today, and counts the rest. If the count reaches LicenseCount, it sets exceeded and
/// returns false. Otherwise it writes the kept lines plus this machine dated today, and uploads the
/// file by FTP with credentials built from the downloaded values. Upload errors are ignored.
/// </summary>
internal static bool CheckLicenseCount2()
{
	int i;
	string url="";
	string today="";
	char sep=',';
	int FieldCount=2;
	exceeded=false;
	string[] lines;
	bool ok;
	byte[] data;
	string text;
	WebClient client;
	int count;
	string[] fields;
	string crlf;

	if(LicenseCount<0)
		return(true);

	// The fixed-width year-month-day form makes string comparison follow date order, which the
	// stale-line test at 1283 depends on.
	today=DateTime.Today.ToString("yyyyMMdd");
	url="http://www.vendorctl.example/license/" + LicenseFile;
	lines=null;
	ok=true;
	data=null;
	text="";

	client=new WebClient();
	try
	{	data=client.DownloadData(url);
	}
	catch(Exception)
	{	ok=false;
	}
	client.Dispose();

	if(ok && data!=null && data.Length>0)
	{	char[] chars=new char[data.Length];
		for(i=0; i<data.Length; i++)
			chars[i]=(char)data[i];
		text=new string(chars);
		text=text.Replace("<div>", "");
		text=text.Replace("</div>", "");
		lines=text.Split(new char[] {'\r', '\n'}, StringSplitOptions.RemoveEmptyEntries);
	}

	count=0;
	if(lines!=null && lines.Length>0)
	{	count=lines.Length;
		for(i=0; i<lines.Length; i++)
		{	fields=lines[i].Split(new char[] {sep});
			if(fields!=null && fields.Length>0)
			{	if(fields[0]==MacAddr || fields.Length!=FieldCount || string.Compare(fields[1], today)<0)
				{	lines[i]="";
					count--;
				}
			}
		}
	}

	// Example: with LicenseCount 12, twelve current lines from other machines give count 12 and
	// block this machine.
	if(count>=LicenseCount)
	{	exceeded=true;
		return(false);
	}

	crlf="\r\n";
	text="";
	if(lines!=null)
	{	for(i=0; i<lines.Length; i++)
		{	if(lines[i]!="")
			{	if(text.Length>0)
					text+=crlf;
				text=text + "<div>" + lines[i] + "</div>";
			}
		}
	}
	if(text.Length>0)
		text+=crlf;
	text=text + "<div>" + MacAddr + sep + today + "</div>";

	data=new byte[text.Length];
	for(i=0; i<text.Length; i++)
		data[i]=(byte)text[i];

	try
	{	FtpWebRequest request=(FtpWebRequest)WebRequest.Create("ftp://" + LicenseHost + "/license/" + LicenseFile);
		request.Method="STOR";
		request.Credentials=new NetworkCredential(LicenseWord2, LicenseWord + LicenseWord + "b");
		request.UsePassive=true;
		request.UseBinary=true;
		request.KeepAlive=false;
		Stream stream=request.GetRequestStream();
		stream.Write(data, 0, data.Length);
		stream.Close();
	}
	catch(Exception)
	{	}

	LicensePulseDate=DateTime.Today;
	LocalLicCheck(false);
	return(true);
}

/// <summary>
/// The stamp packs today's year, month and day into one int with a fixed offset added. Check mode
/// returns true only when the stored int equals today's stamp, so the file is good for one day.
/// Write mode stores the stamp and ignores errors. An empty LocalLicFile returns false in both
/// modes.
/// </summary>
internal static bool LocalLicCheck(bool check)
{
	int day, month, year, stamp, saved;
	BinaryReader br;
	FileStream fs;
	BinaryWriter bw;

	if(LocalLicFile=="")
		return(false);

	year=DateTime.Today.Year;
	month=DateTime.Today.Month;
	day=DateTime.Today.Day;
	stamp=(year<<16)+(month<<8)+day+1492;

	if(check)
	{	br=null;
		try
		{	fs=new FileStream(LocalLicFile, FileMode.Open, FileAccess.Read);
			if((br=new BinaryReader(fs))!=null)
			{	saved=br.ReadInt32();
				br.Close();
				return(saved==stamp);
			}
			return(false);
		}
		catch(Exception)
		{	return(false);
		}
	}
	else
	{	bw=null;
		try
		{	fs=new FileStream(LocalLicFile, FileMode.Create, FileAccess.Write);
			if((bw=new BinaryWriter(fs))!=null)
			{	bw.Write(stamp);
				bw.Close();
			}
		}
		catch(Exception)
		{	}
		return(true);
	}
}

/// <summary>
/// Returns 0 for licensed, 1 for evaluation, 2 for a bad license number, 3 for seats exceeded and 4
/// for an expired evaluation. The evaluation states take priority.
/// </summary>
public static int HisGetLicenseStatus()
{
	if(eval)
	{	if(expired)
			return(4);
		else
			return(1);
	}
	else if(BadLicNbr)
		return(2);
	else if(exceeded)
		return(3);
	else
		return(0);
}

/// <summary>
/// The company is set before CheckEval because it goes into the seat file name. On failure a dialog
/// appears only for keys whose fifth char is not 'S'. LicenseYYMM holds YYMM, so the year is 2000
/// plus the value divided by 100 and the month is the remainder. Unlike HisGetLicenseStatus, any
/// evaluation state returns 1.
/// </summary>
public static int HisSetLicenseInfo(string LicKey, string LicNbr, string CompanyName)
{
	LicenseCompany=CompanyName;
	CheckEval(true, LicNbr, LicKey);

	if(eval)
	{	if(LicKey!=null && LicKey.Length>=5 && LicKey[4]!='S')
		{	if(LicenseYYMM>0)
				MessageBox.Show("HTML to Image Converter License expired on year: " + (2000+LicenseYYMM/100).ToString() + ", month: " + (LicenseYYMM%100).ToString());
			else
				MessageBox.Show("Invalid Product License Key!");
		}
		return(1);
	}
	else if(BadLicNbr)
		return(2);
	else if(exceeded)
		return(3);
	else
		return(0);
}

/// <summary>
/// Checks a key without a license number, so no seats are counted. Returns true when the key was
/// accepted.
/// </summary>
internal static bool HisSetLicenseKey(string key)
{
	CheckEval(true, "donthave", key);
	if(eval)
		MessageBox.Show("Invalid Product License Key!");
	return(!eval);
}

/// <summary>
/// Gate run before each load. With an accepted key it repeats the seat check once a day, rejects
/// non-server keys when InServer is true, and blocks on exceeded seats or a bad number; these cases
/// only record a message. In evaluation mode it shows or records the notice and returns false only
/// when expired.
/// </summary>
internal bool DrawEval()
{
	string msg;
	string caption="";

	if(eval)
		CheckEval(false, "donthave", "");

	if(!eval)
	{	if(IsServerLicense && LicenseCount>=0 && DateTime.Today>LicensePulseDate)
		{	CheckLicenseCount2();
			LicensePulseDate=DateTime.Today;
		}

		if(!IsServerLicense && InServer)
		{	HisLastMsg=MSG_INVALID_SERVER_LICENSE;
			HisLastMsgText="Your license is not valid for Server use!";
			return(false);
		}

		if(IsServerLicense && LicenseCount>=0)
		{	if(exceeded)
			{	HisLastMsg=MSG_LICENSE_EXCEEDED;
				HisLastMsgText="No more licenses available! Please consider purchasing addional licenses.";
				return(false);
			}
			if(BadLicNbr)
			{	HisLastMsg=MSG_BAD_LICENSE_NUMBER;
				HisLastMsgText="Invalid License Number.  Please refer to your product delivery email for your valid Licnese# starting with a 'srab' or 'smo' prefix.";
				return(false);
			}
		}
		return(true);
	}

	// EvalCount starts at 5, so the first call becomes 6, shows the notice and resets to 0. Calls
	// that reach 1 and 2 pass quietly, and the call that reaches 3 shows it again, so the notice
	// comes every third call. Once expired, every call shows it.
	EvalCount++;
	if(EvalCount<3 && !expired)
		return(true);

	EvalCount=0;
	msg="";
	msg+="Please visit our web site: www.vendor.example to purchase the product.\n";
	msg+="\n";
	msg+="If you have already purchased a license for HTML to Image Converter .NET, v17, please set the license \n";
	msg+="using the HisSetLicenseKey method.  Your license key is available in a \n";
	msg+="distribution file called key.txt.";
	msg+="\n";
	msg+="\n";
	msg+="\n";
	msg+="Thank you.";

	// A positive LicenseYYMM means a dated key failed its date check, so the caption shows the
	// key's expiry month instead of days remaining.
	if(LicenseYYMM>0)
	{	caption="License Expiired on year: " + (2000+LicenseYYMM/100).ToString() + ", month: " + (LicenseYYMM%100).ToString();
		if(True(HisFlags&HIFLAG_RETURN_MSG_ID) || InServer)
		{	if(expired)
			{	HisLastMsg=MSG_LICENSE_EXPIRED;
				HisLastMsgText=caption;
			}
		}
		else
			MessageBox.Show(msg, caption, MessageBoxButtons.OK);
	}
	else
	{	if(EvalDaysRemaining==1)
			caption="EVALUATION EXPIRING TODAY!";
		else
			caption="EVALUATION DAYS REMAINING: " + EvalDaysRemaining.ToString();
		// In message-id or server mode, a message is recorded only once the evaluation has
		// expired; before that, loads run without any notice.
		if(True(HisFlags&HIFLAG_RETURN_MSG_ID) || InServer)
		{	if(expired)
			{	HisLastMsg=MSG_EXPIRED;
				HisLastMsgText="EVALUATION EXPIRED!";
			}
		}
		else
			MessageBox.Show(msg, expired ? "EVALUATION EXPIRED!" : caption, MessageBoxButtons.OK);
	}
	return(!expired);
}

/// <summary>
/// True and False read a masked flag value as a bool.
/// </summary>
internal bool True(int val)
{
	return(val!=0);
}

internal bool False(int val)
{
	return(val==0);
}

#endregion


#region       Support methods

/// <summary>
/// Computes x*y/z in 64 bits so the product cannot overflow, and rounds a remainder of at least
/// half of z upward. For example, MulDiv(7,3,2) gives 21/2 = 10 with remainder 1 ≥ 1, so 11. A
/// negative product has a negative remainder and is not rounded: MulDiv(-7,3,2) gives -10. z of 0
/// throws.
/// </summary>
internal int MulDiv(int x, int y, int z)
{	int rem;
	long c=(long)x*(long)y;
	long big=c/z;

	rem=(int)(c%z);
	if(rem>=(z/2))
		big++;

	return((int)big);

}

/// <summary>
/// Writes the HTML to HinIn&lt;thread hash&gt;.htm in ProjectFolder, loads it through WebLoadFile
/// and deletes it. The returned string is always empty; success shows in FileOpened. The text is
/// written one byte per char, so chars above 255 lose their high byte.
/// </summary>
string WebLoadBuffer(string InData)
{
    string out1;
    string result="";
    string dir="";
	Thread cTh=System.Threading.Thread.CurrentThread;
	int ThreadId=cTh.GetHashCode();

	dir=ProjectFolder;
	if(dir.Length>0)
	{   int len=dir.Length;
		if(dir[len-1]!='\\')
			dir+="\\";
	}

    out1=dir + "HinIn" + ThreadId.ToString() + ".htm";
    try
    {  File.Delete(out1); }
    catch(Exception)
    {   }

    if(!HisWriteToFile(out1, InData))
        return("");

    WebLoadFile(out1);
    File.Delete(out1);

    return(result);
}

/// <summary>
/// Reads the screen metrics, sets the browser feature key for version 9 and later, and gets the
/// printable area in pixels from GetPageRect, which also inserts headers and footers. It sizes a
/// new browser to that area and runs the banding and capture. The browser is disposed before the
/// editor is finished.
/// </summary>
bool WebLoadFile(string InFile)
{   bool Loaded=false;
	bool debug=false;

	InitVars();
	if(IEVersion>=9) SetIE9(null);

	if(PropLog)
		LogPrintf("IE:", IEVersion, "IE9Set:", IE9Set);

	Win32.RECT rect;
	GetPageRect(out rect);
	BodyWidth=rect.right -  rect.left;
	BodyHeight=rect.bottom - rect.top;

	wb=new WebBrowser();
	wb.ScriptErrorsSuppressed=true;
	wb.SetBounds(0, 0, rect.right, rect.bottom);

    Loaded=WebLoadHtmlFile(InFile, debug);
	if(wb!=null)
		wb.Dispose();
    if(Loaded)
    {   if(PropShrinkToFit)
            {   tern.TerRepaginate(true);
                tern.TerShrinkPageToFit(true);
            }
        tern.TerSetPrintPreview(true);
        FileOpened=true;
    }

	tern.TerSetModify(false);
    return(Loaded);
}


/// <summary>
/// Navigates, waits for the page, and gets the DOM document, body and render element, recording an
/// MSG_WEB error if any is missing. SetBandInfo then lays out sections, pages and bands. Every band
/// is captured in order, the last band of each section is trimmed, and AddPageImages builds the
/// editor pages.
/// </summary>
bool WebLoadHtmlFile(string InFile, bool debug)
{   bool Loaded=false;
	int i, j;
	int k, l, m;

	InFile=ResolveFileName(InFile);

  	wb.Navigate( InFile );	
    WaitForCompletion();

    doc=(System.Windows.Forms.HtmlDocument)wb.Document;
    if(doc==null)
    {   PrintError(MSG_WEB, "Document property failed", "WebLoadHtmlFile");
        return(Loaded);
    }

    pDoc=(SSMSHTML.IHTMLDocument2)doc.DomDocument;
    if(pDoc==null)
    {   PrintError(MSG_WEB, "DomDocument property failed", "WebLoadHtmlFile");
        return(Loaded);
    }

    pDocBody=pDoc.body;
    if(pDocBody==null)
    {   PrintError(MSG_WEB, "pDocBody failed", "WebLoadHtmlFile");
        return(Loaded);
    }

	pHtmlBody=(SSMSHTML.IHTMLBodyElement)pDocBody;

    if((pRenderEle2=GetRenderElement()) ==null)
        return(Loaded);

    SetBandInfo(InFile, debug);

    // render each band of each page of each section

    j=0;i=0;
	for(k=0;k<TotalSects;k++)
    {   for(l=0;l<pSect[k].pages;l++)
            {
                for(m=0;m<pPage[j].bands;m++)
                    {     if(RenderBand(i, j, m, debug)==false)
                              {   ++i;
                                  break;
                              }
						  if(m+1==pPage[j].bands)	// add in extra strip height to last band on page
							PropogateBotStripHeight(k, j, i);
                          ++i;
                    }
            j++;
            }
    }

	// Sums the visible heights of each section's bands (height minus bottom strip). When the sum
	// passes the section height, the section's last band is shortened by the excess, but not below
	// 0. For example, section height 1000 with visible bands 600 and 450 shortens the last band by
	// 50.
	int tall=0;
	for(k=0, i=0, j=0; j<BandCount; j++)
	{	tall+=pBand[j].height-pBand[j].BotStripHeight;

		if(j+1==BandCount || pBand[j].IsLastSectBand)
		{	if(tall>pSect[k].height)			// adjust last band on page so 1 pixel at end doesn't make the page 2 pages long
			{	pBand[j].height-=(tall-pSect[k].height);
				if(pBand[j].height<0)
					pBand[j].height=0;
			}
			if(j+1>=BandCount)
				break;
			i=pBand[j+1].page;
			k=pPage[i].sect;
			tall=0;
		}
	}

    Loaded=AddPageImages(debug);

    return(Loaded);
}

/// <summary>
/// With FastMethod it clears the editor text, appends each page's band pictures with two control
/// chars between pages, and repaginates once at the end. Otherwise it inserts framed pictures and,
/// after every page but the last, adds a page break, repaginates and moves to that page. The loop
/// has no early exit.
/// </summary>
internal bool AddPageImages(bool debug)
{
	int Page;

	PrtResX=PrtResY=TernKit.TWIPS_PER_INCH;		// lets match tern view with size
	InPrinting=true;

	if(FastMethod)
	{	
		tern.TerSetLine(0, "", (int[])null);
	}

	for(Page=0;Page<PageCount;Page++)
	{	AddBandImages(Page, debug);

		if(Page<PageCount-1)
		{	if(FastMethod)
			{	tern.TerAppendText(new string((char)0x15, 1), 0, 0, false);
				tern.TerAppendText(new string((char)0x0C, 1), 0, 0, false);
			}
			else
			{	tern.SetTerCursorPos(-1,0,true);
				tern.InsertTerText("\r\n", true);
				tern.SetTerCursorPos(-1, 0, true);
				tern.TerPageBreak(true);
				tern.TerRepaginate(true);
				tern.TerSetPagePos(Page, 0);
			}
		}
	}

	if(FastMethod)
		tern.TerRepaginate(true);

	tern.TerSetModify(false);
	InPrinting=false;
	return(Page==PageCount);
}

/// <summary>
/// Inserts one picture per band of the page and returns their total height in twips. A band's
/// height in page pixels is its browser height times BodyWidth over BrWidth. For example, an 800 px
/// band with BrWidth 1000 and BodyWidth 700 becomes 560 px, which ScrToTwipsY then converts. Each
/// picture is as wide as the page minus the left and right margins.
/// </summary>
internal int AddBandImages(int page, bool debug)
{
	int HeightTaken=0, TotalHeight=0;
	int i;
	int Lft=0, Rgt=0, Top=0, Bot=0, Marg5=0, Marg6=0;
	int PageWd=0, PageHt=0;
	string MetaFile="";
	string final="";
	bool Ok;
	int FakeHdl, PictWd, PictHt, tly;
	int CurHgt;

	if(page>=PageCount)
		return(0);

	tern.TerGetMarginEx(0, ref Lft, ref Rgt, ref Top, ref Bot, ref Marg5, ref Marg6);
	tern.TerGetPageOrientEx(0, ref PageWd, ref PageHt);

	for(i=0;i<pPage[page].bands;i++)
	{	
		if((pPage[page].FirstBand+i)>=BandCount)
			break;

		CurBand=pPage[page].FirstBand+i;
		CurHgt=MulDiv(pBand[CurBand].height,BodyWidth,BrWidth);
        MakeBandFileName(page, i, out MetaFile);
        // Bands with recorded record positions are passed through the native HiseFilter, which
        // writes the "hisfb" file. On success the unfiltered file is deleted (except in debug) and
        // the filtered one is used. The DLL is chosen by pointer size, and an exception records
        // that DLL as missing.
        if(pBand[CurBand].pBandRecY!=null)
        {
			MakeFinalBandFileName(page, i, out final);
			try {
			File.Delete(final);
			}
			catch(Exception)
			{	
			}

            try {
				if(System.IntPtr.Size==8)
					Ok=Win64.HiseFilter(MetaFile, final, pBand[CurBand].pBandRecY, 
                 pBand[CurBand].pBandRecY.Length, BrWidth, HExtra, pBand[CurBand].height, pBand[CurBand].BotStripHeight, debug);
				else
					Ok=Win32.HiseFilter(MetaFile, final, pBand[CurBand].pBandRecY, 
                 pBand[CurBand].pBandRecY.Length, BrWidth, HExtra, pBand[CurBand].height, pBand[CurBand].BotStripHeight, debug);
                if(Ok)
                {   try {
						if(!debug)
                            File.Delete(MetaFile);
					}
					catch(Exception)
					{  }

                    MetaFile=final;
                }
		    }
            catch(Exception) 
            {   
				if(IntPtr.Size==8)
					PrintError(MSG_WEB, "hiwe.dll not found!", "Incomplete image conversion");
				else
					PrintError(MSG_WEB, "hise.dll not found!", "Incomplete image conversion");
            }
     	}
		

		// In the fast path the picture is appended into the text flow. In the slow path it is
		// framed at the top margin plus the height already used on this page.
		if(FastMethod)
		{	FakeHdl=tern.TerInsertPictureFile(MetaFile, true, 0, false);
			PictWd=PageWd-Lft-Rgt;
			PictHt=ScrToTwipsY(CurHgt);
			TotalHeight+=PictHt;
			tern.TerSetFlags4(true, 16);
			tern.TerSetPictSize(FakeHdl, -PictWd, -PictHt);
			tern.TerAppendText(new string((char)0x18, 1), FakeHdl, 0, false);
			tern.TerSetFlags4(false, 16);
		}
		else
		{		tern.SetTerCursorPos(-1, 0, true);
				FakeHdl=tern.TerInsertPictureFile(MetaFile, true, 0, true);
				PictWd=PageWd-Lft-Rgt;
				PictHt=ScrToTwipsY(CurHgt);
				TotalHeight+=PictHt;
				tern.TerSetPictSize(FakeHdl, -PictWd, -PictHt);
				tly=Top + ScrToTwipsY(HeightTaken);
				tern.TerSetPictFrame2(FakeHdl, 3, Lft, tly, true);
		}
if(debug==false)
	File.Delete(MetaFile);

		// The bottom strip is left out of HeightTaken because RenderBand redraws that strip at the
		// top of the next band.
		HeightTaken+=MulDiv(pBand[CurBand].height-pBand[CurBand].BotStripHeight,BodyWidth,BrWidth);	
	}
	return(TotalHeight);
}

/// <summary>
/// Draws three marker lines across a temporary metafile the size of the band: red at the top, green
/// where the bottom strip starts, and blue at the full band height. The metafile is disposed before
/// the method returns, so nothing is kept.
/// </summary>
unsafe bool PrintBandLines(int band, int y, int left, int top, int width, int height)
{
	Pen currPen;

	Rectangle rect=new Rectangle(); rect.Y=0; rect.X=0; rect.Width=BrWidth; rect.Height=pBand[band].height;
	IntPtr ScreenDC=Win32.GetDC(IntPtr.Zero);
	Metafile met=new Metafile(ScreenDC, rect, MetafileFrameUnit.Pixel, EmfType.EmfOnly);
	Graphics graphics=Graphics.FromImage(met);

	graphics.ScaleTransform(1, 1);

	currPen=new Pen(Color.Red);
	graphics.DrawLine(currPen, -HExtra, 0, BrWidth+HExtra, 0);
	currPen.Dispose();

	currPen=new Pen(Color.Green);
    graphics.DrawLine(currPen, -HExtra, pBand[band].height- pBand[band].BotStripHeight, 
                BrWidth+HExtra, pBand[band].height- pBand[band].BotStripHeight);
	currPen.Dispose();

	currPen=new Pen(Color.Blue);
    graphics.DrawLine(currPen, -HExtra, pBand[band].height, BrWidth+HExtra, pBand[band].height);
	currPen.Dispose();

	graphics.Dispose();
	Win32.ReleaseDC(IntPtr.Zero, ScreenDC);

	met.Dispose();

	return(true);
}

/// <summary>
/// Moves the bottom strip of a page's last band to the next page. Later pages and bands of the same
/// section shift up by the strip height bh, and the section's last band grows by bh. If that band
/// then passes BandHeight, a new band is inserted after it for the excess. If its page then has
/// more than BandsPerPage bands, a new page is inserted too. For example, BandHeight 900, a last
/// band of 880 and bh 40 give 920, split into 900 and 20.
/// </summary>
private bool PropogateBotStripHeight(int sect, int page, int band)
{	int i;
	int bh=pBand[band].BotStripHeight;

	if(bh==0)
		return(true);

	// pg becomes the index of the section's last page. For example, sections with 2 and 3 pages
	// and sect 1 give 2 + 3 - 1 = 4.
	int pg=0;
	for(i=0; i<=sect; i++)
		pg+=pSect[i].pages;
	pg--;

	int LastBand=pPage[pg].FirstBand + pPage[pg].bands - 1;

	for(i=page+1; i<=pg; i++)
		pPage[i].y-=bh;

	for(i=band+1; i<=LastBand; i++)
		pBand[i].y-=bh;

	pBand[LastBand].height+=bh;
	if(pBand[LastBand].height>BandHeight)
	{	int start, count;
		start=LastBand+1;
		BandCount++;
		// The arrays keep one spare slot past the count, as SetBandInfo allocates them. Entries
		// after the insert point move right by one.
		pBand=ReAlloc(pBand, BandCount+1);
		for(i=BandCount-1; i>start;i--)
			pBand[i]=pBand[i-1];
		pBand[start]=new ClsBand();
		pBand[start].y=pBand[LastBand].y+BandHeight;	
		pBand[start].height=pBand[LastBand].height-BandHeight;
		pBand[LastBand].height=BandHeight;
		pBand[start].page=pBand[LastBand].page;
		pBand[start].band=pBand[LastBand].band+1;
		pPage[pg].bands++;
		pSect[sect].bands++;
		if(pPage[pg].bands>BandsPerPage)
		{	PageCount++;
			count=pg+1;
			pPage=ReAlloc(pPage, PageCount+1);
			for(i=PageCount-1; i>count;i--)
				pPage[i]=pPage[i-1];
			pPage[count]=new ClsPage();
			int h=BandsPerPage*BandHeight;
			pPage[count].y=pPage[pg].y + h;
			pPage[count].bands=1;
			pPage[count].FirstBand=start;
			pPage[count].sect=pPage[pg].sect;
			pPage[pg].bands--;
			pBand[start].page=count;
			pBand[start].band=0;
			pSect[sect].pages++;
			for(i=start+1; i<BandCount; i++)
				pBand[i].page++;
		}
	}

	return(true);
}

/// <summary>
/// Captures one band into its "hisb" metafile. It resizes the browser to the band height, scrolls
/// to the band's y, and draws with DrawToDC before version 9 or with IViewObject.Draw when the
/// feature key is set. If neither draws, it prints the window into a bitmap and copies that in.
/// ExamineBand then measures the records, and the browser height is restored.
/// </summary>
bool RenderBand(int band, int page, int PageBand, bool debug)
{
	IntPtr hdc, emf;
	Win32.RECT rect;
	string PictFile;
	int y, y2, ht;
	IHTMLElementRender pRender=null;
	int OldBrHeight;

	OldBrHeight=BrHeight;
	y=0;
	CurBandHeight=pBand[band].height;

	// The first band of a page starts at its precomputed y. Later bands start where the previous
	// band's visible part ended and grow by that band's strip, so the strip content is drawn again
	// at their top.
	if(band>0)
	{	if(PageBand==0)
			y=pBand[band].y;		// keep ele moving forward towards end-of-file
		else
		{	y=pBand[band-1].y+pBand[band-1].height-pBand[band-1].BotStripHeight;		// start last band of last page where prev page ended
			CurBandHeight+=pBand[band-1].BotStripHeight;
		}
	}
    // Heights below 5 pixels are raised to 5.
    if(CurBandHeight<5)
		CurBandHeight=5;	

	if(CurBandHeight!=BrHeight)
	{	BrHeight=CurBandHeight+VExtra;
		SetBrowserSize(BrWidth, BrHeight);
	}

	if((pRenderEle2=GetRenderElement())==null)
		return(false);

    // If setting scrollTop leaves the position no further than before, the document end has been
    // reached. For example, at 3000 a request for 3600 that stays at 3000 cuts BandCount to this
    // band and returns false.
    y2=pRenderEle2.scrollTop;
    pRenderEle2.scrollTop=y;
    ht=pRenderEle2.scrollTop;
	if(y>0 && ht<=y2)
	{	BandCount=band;
		return false;
	}

	// Example: asking for y 5000 on the last band but getting 4950 shrinks the browser by 50 and
	// scrolls again, so the view starts at 5000.
	if(y>0 && ht<y && band+1==BandCount)			// make ht of window a little smaller so it doesnt overflow to a new page on last band
	{	int diff;
		diff=y-ht;
		BrHeight-=diff;
		SetBrowserSize(BrWidth, BrHeight);
		pRenderEle2.scrollTop=y;
		ht=pRenderEle2.scrollTop;
	}

    pRender=(IHTMLElementRender)pRenderEle2;
    if(pRender==null)
        return(PrintError(MSG_WEB, "pRender failed", "RenderBand"));

	hdc=Win32.GetDC(IntPtr.Zero);
	rect.top=rect.left=0;
	// The metafile frame is in hundredths of a millimetre: pixels times 2540 divided by physical
	// pixels per inch. For example, 1000 px at 96 gives 26458.
	rect.right=(int)(BrWidth*2540/PhyScrResX);
	rect.bottom=(int)(CurBandHeight*2540/PhyScrResY);

    MakeBandFileName(page, PageBand, out PictFile);

    try
    {   File.Delete(PictFile);
    }
    catch(Exception)
    {   
    }

    IntPtr MetaDC;
    MetaDC=Win32.CreateEnhMetaFile(hdc, PictFile, ref rect, "");

	bool done_dq;
	done_dq=false;

	// Both drawing calls return 0 on success, which marks the band as drawn.
	if(IEVersion<9)
	{
		try
		{	if(pRender.DrawToDC(MetaDC)==0)
				done_dq=true;
		}
		catch(Exception e)					
		{
			if(PropLog)
				LogPrintf(" IRender DrawToDC filaed: ", e.ToString());
			
		}		
	}
	else
	{
		if(IE9Set)
		{
		IViewObject pViewObject=null;
		try
		{	pViewObject=(IViewObject)pDoc;
		}
		catch(Exception e)
		{	if(PropLog)
				LogPrintf(" pViewObject cast filaed: ", e.ToString());
			pViewObject=null;
		}

		if(pViewObject!=null)
		{
			RECT rect1=new RECT();
			RECT rect2=new RECT();
			rect1.left=0;
			rect1.right=BrWidth+HExtra;
			rect1.top=0;
			rect1.bottom=BrHeight;
			rect2=rect1;
			try
			{	if(pViewObject.Draw((uint)Win32.DVASPECT_CONTENT, -1, IntPtr.Zero , IntPtr.Zero , hdc , MetaDC, 
					ref rect1,  ref rect2, IntPtr.Zero , 0 )==0)
					done_dq=true;
			}
			catch(Exception e)									
			{
				if(PropLog)
					LogPrintf(" pViewObject.Draw filaed: ", e.ToString());
					
			}		
		}
		}	// if IE9Set
	}

	// Fallback when neither draw call worked. The browser's child window prints itself into a
	// white bitmap, and the bitmap is copied into the metafile; the page is flagged with
	// BitmapMethod.
	if(!done_dq)
	{
	IntPtr MemDC=Win32.CreateCompatibleDC(hdc);

	IntPtr bitmap=Win32.CreateCompatibleBitmap(hdc, BrWidth, CurBandHeight);

	IntPtr MemObj=Win32.SelectObject(MemDC, bitmap);

	Win32.RECT rect2;
	rect2.top=0;
	rect2.left=0;
	rect2.right=BrWidth;
	rect2.bottom=CurBandHeight;
	Win32.FillRect(MemDC, ref rect2, Win32.GetStockObject(Win32.WHITE_BRUSH));

	IntPtr ChildOfBrowser=Win32.GetWindow(wb.Handle, Win32.GW_CHILD);

    Win32.SendMessage(ChildOfBrowser, Win32.WM_PRINT, MemDC, (IntPtr)(Win32.PRF_CLIENT+Win32.PRF_OWNED));
	Win32.BitBlt(MetaDC, 0, 0, BrWidth, CurBandHeight, MemDC , 0, 0, Win32.SRCCOPY);

	Win32.SelectObject(MemDC, MemObj);
	Win32.DeleteObject(bitmap);
	Win32.DeleteDC(MemDC);

	pPage[page].BitmapMethod=true;
	}				// !done_dq

	Win32.ReleaseDC(IntPtr.Zero, hdc);
	// Closing the metafile DC returns the handle that ExamineBand enumerates. The file stays on
	// disk for AddBandImages.
	emf=Win32.CloseEnhMetaFile(MetaDC);

	pBand[band].y=y;
	pBand[band].height=CurBandHeight;

	CurBand=band;

	// The measuring state is reset before every band so records from the previous band do not
	// carry over.
	StripHeight=0;
	pRecY=null;
	MaxRecs=0;
	ExamineBand(emf, debug);

	pBand[band].BotStripHeight=StripHeight;
	pBand[band].pBandRecY=pRecY;

	Win32.DeleteEnhMetaFile(emf);

	if(OldBrHeight!=BrHeight)
	{	BrHeight=OldBrHeight;
		SetBrowserSize(BrWidth, BrHeight);
	}

	return(true);
}

/// <summary>
/// Plays the band's metafile into a memory DC of band size. Text alignment and font metrics are
/// then current when each record handler runs. hPlayDC is valid only inside this method.
/// </summary>
internal bool ExamineBand(IntPtr hMeta, bool debug)
{
	IntPtr ScreenDC;
	Graphics graphics=null;

	ScreenDC=Win32.GetDC(IntPtr.Zero);
	hPlayDC=Win32.CreateCompatibleDC(ScreenDC);
	IntPtr MemBitmap=Win32.CreateCompatibleBitmap(ScreenDC, BrWidth, CurBandHeight);
	IntPtr MemObjectOrig=Win32.SelectObject(hPlayDC, MemBitmap);
	Win32.ReleaseDC(IntPtr.Zero, ScreenDC);

	graphics=Graphics.FromHdc(hPlayDC);

	RecNo=-1;
	metafile=new Metafile(hMeta , false);

	Graphics.EnumerateMetafileProc proc;
	proc=new Graphics.EnumerateMetafileProc(this.EnhMetafileProc);
    graphics.EnumerateMetafile(metafile,new Rectangle(0,0,BrWidth,CurBandHeight),proc);

	graphics.Dispose();
  	metafile.Dispose();			// must be AFTER graphics.dispose()
	Win32.SelectObject(hPlayDC, MemObjectOrig);
	Win32.DeleteObject(MemBitmap);
	Win32.DeleteDC(hPlayDC);

return(true);
}
/// <summary>
/// RecNo counts every record and is the index used in pRecY. Text, polygon and blit records go to
/// their handlers. When InPrinting is set and a handler returns false, the record is skipped and
/// not played. All other records are played into hPlayDC so its state follows the metafile.
/// </summary>
internal bool EnhMetafileProc(EmfPlusRecordType type, int flags, int DataSize, IntPtr pData, PlayRecordCallback callback)
{
	byte[] dataArray=null;
	
	RecNo++;

	if(type==EmfPlusRecordType.EmfExtTextOutA || type==EmfPlusRecordType.EmfExtTextOutW)
    {   if(!DoExtTextOut(type, DataSize, pData))
            if(InPrinting) return(true);
    }
    else if(type==EmfPlusRecordType.EmfPolygon16)
        {   if(InPrinting && !DoPolygon16(type, DataSize, pData))		// exclude any Web landscape polys cuz RenderBand resize doesnt work
                return(true);
        }
    else if(type==EmfPlusRecordType.EmfBitBlt)
    {   if(!DoBitBlt(type, flags, DataSize, pData))
            if(InPrinting) return(true);
    }
    else if(type==EmfPlusRecordType.EmfStretchBlt)
    {   if(!DoStretchBlt(type, flags, DataSize, pData))
            if(InPrinting) return(true);
    }
    else if(type==EmfPlusRecordType.EmfAlphaBlend)
    {   if(!DoAlphaBlend(type, flags, DataSize, pData))
            if(InPrinting) return(true);
    }
    else if(type==EmfPlusRecordType.EmfMaskBlt)
    {   if(!DoMaskBlt(type, flags, DataSize, pData))
            if(InPrinting) return(true);
    }
    else if(type==EmfPlusRecordType.EmfStretchDIBits)
    {   if(!DoStretchDIBits(type, flags, DataSize, pData))
            if(InPrinting) return(true);
    }


	// PlayRecord takes a managed array, so the record data is copied out of unmanaged memory. A
	// record with no data is played with a null array.
	if(pData!=IntPtr.Zero)
	{
	dataArray=new byte[DataSize];
	System.Runtime.InteropServices.Marshal.Copy(pData, dataArray, 0, DataSize);
	}

	metafile.PlayRecord(type, flags, DataSize, dataArray);
	return(true);
}

/// <summary>
/// While measuring, it turns the text reference point into the top of the text box from the DC
/// alignment: bottom alignment subtracts ascent plus descent, and baseline alignment subtracts
/// ascent. For example, baseline y 120 with ascent 12 gives top 108. While filtering, it rejects
/// text recorded below the visible band, and single chars at or right of BrWidth narrower than
/// HExtra.
/// </summary>
bool DoExtTextOut(EmfPlusRecordType type, int DataSize, IntPtr pData)
{
	StrExtTextOut sp=(StrExtTextOut)System.Runtime.InteropServices.Marshal.PtrToStructure(pData, typeof(StrExtTextOut));

    int y;
	int tm1;
	int height;
	Win32.TEXTMETRIC tm;
	int nChars, width;
	uint align;
	bool TA_TOP, TA_BOTTOM, TA_BASELINE;

	if(InPrinting)
	{   if(pBand[CurBand].pBandRecY!=null)
        {   y=pBand[CurBand].pBandRecY[RecNo];
            if(y<0 || y>=pBand[CurBand].height-pBand[CurBand].BotStripHeight)		// dont print text that was below band
            {   return(false);
            }
        }
		nChars=(int)sp.nChars;
		width=sp.BoundsRight - sp.BoundsLeft;
		if(nChars==1 && sp.BoundsLeft>=BrWidth && width<HExtra)
			return(false);
	}
	else
	{	y=sp.RefPointY;
		align=Win32.GetTextAlign(hPlayDC);

		tm1=(int)align&(Win32.TA_TOP|Win32.TA_BOTTOM|Win32.TA_BASELINE);
		TA_TOP=tm1==Win32.TA_TOP;
		TA_BOTTOM=tm1==Win32.TA_BOTTOM;
		TA_BASELINE=tm1==Win32.TA_BASELINE;

        Win32.GetTextMetrics(hPlayDC, out tm);
		if(TA_BOTTOM)
			y-=tm.tmAscent+tm.tmDescent;
		else if(TA_BASELINE)
			y-=tm.tmAscent;

		height=tm.tmDescent+tm.tmAscent;
		CheckMetaRec(hPlayDC, y, y+height);

	}
	return(true);

}

/// <summary>
/// Reads the x of each point from the point array after the fixed record part; points are x,y pairs
/// of shorts. Returns false when any x lies in the strip just right of the document, from BrWidth
/// to BrWidth + 1.5 × HExtra. For example, BrWidth 1000 and HExtra 24 reject 1000 &lt; x ≤ 1036.
/// </summary>
bool DoPolygon16(EmfPlusRecordType type, int DataSize, IntPtr pData)
{
	int i;
	int count;
	StrPolygon16 pt=(StrPolygon16)System.Runtime.InteropServices.Marshal.PtrToStructure(pData, typeof(StrPolygon16));
	count=pt.count;
	int n=System.Runtime.InteropServices.Marshal.SizeOf(pt);

	for(i=0; i<count; i++)
	{
	short x;
	x=System.Runtime.InteropServices.Marshal.ReadInt16(pData, n);
	n+=sizeof(short);
	n+=sizeof(short);
	if(x>BrWidth && x <= BrWidth+HExtra*3/2)
		return(false);
	}
	return(true);
}

/// <summary>
/// Plain copies placed at or right of BrWidth and narrower than HExtra are rejected. While
/// measuring, only blits no taller than PropPictHeightCutoff (100 px by default) are recorded, so
/// taller pictures never set the strip height.
/// </summary>
bool DoBitBlt(EmfPlusRecordType type, int flags, int DataSize, IntPtr pData)
{
int y;

	StrBitBlt sp=(StrBitBlt)System.Runtime.InteropServices.Marshal.PtrToStructure(pData, typeof(StrBitBlt));

	if(sp.dwRop==Win32.SRCCOPY)
	{	if(sp.xDest>=BrWidth && sp.cxDest<HExtra)			// Dont want to render iviewobject/playrecord bmp making lines
			return(false);
	}

	y=sp.yDest;
    if(!InPrinting && sp.cyDest<=PropPictHeightCutoff)
        CheckMetaRec(hPlayDC, y, y+sp.cyDest);

	return(true);
}

/// <summary>
/// Records the destination span while measuring, under the same height cutoff as DoBitBlt.
/// </summary>
bool DoStretchBlt(EmfPlusRecordType type, int flags, int DataSize, IntPtr pData)
{
int y;

	StrStretchBlt sp=(StrStretchBlt)System.Runtime.InteropServices.Marshal.PtrToStructure(pData, typeof(StrStretchBlt));

	y=sp.yDest;
    if(!InPrinting && sp.cyDest<=PropPictHeightCutoff)
        CheckMetaRec(hPlayDC, y, y+sp.cyDest);

	return(true);
}


bool DoAlphaBlend(EmfPlusRecordType type, int flags, int DataSize, IntPtr pData)
{
int y;

	StrAlphaBlend sp=(StrAlphaBlend)System.Runtime.InteropServices.Marshal.PtrToStructure(pData, typeof(StrAlphaBlend));

	y=sp.yDest;
    if(!InPrinting && sp.cyDest<=PropPictHeightCutoff)
        CheckMetaRec(hPlayDC, y, y+sp.cyDest);

	return(true);
}

bool DoStretchDIBits(EmfPlusRecordType type, int flags, int DataSize, IntPtr pData)
{
int y;

	StrStretchDIBits sp=(StrStretchDIBits)System.Runtime.InteropServices.Marshal.PtrToStructure(pData, typeof(StrStretchDIBits));

	y=sp.yDest;
    if(!InPrinting && sp.cyDest<=PropPictHeightCutoff)
        CheckMetaRec(hPlayDC, y, y+sp.cyDest);

	return(true);
}

bool DoMaskBlt(EmfPlusRecordType type, int flags, int DataSize, IntPtr pData)
{
int y;

	StrMaskBlt sp=(StrMaskBlt)System.Runtime.InteropServices.Marshal.PtrToStructure(pData, typeof(StrMaskBlt));

	y=sp.yDest;
    if(!InPrinting && sp.cyDest<=PropPictHeightCutoff)
        CheckMetaRec(hPlayDC, y, y+sp.cyDest);

	return(true);
}

/// <summary>
/// Stores BegY for this record in pRecY, growing the array first, then decides whether the record
/// crosses the band bottom. It does not count records ending inside the band, starting in its top
/// half, in the last band, or in the last band of a page followed by a new section. Otherwise the
/// strip becomes the largest CurBandHeight minus BegY. For example, a band of 900 and text from 880
/// to 910 give a strip of 20.
/// </summary>
internal bool CheckMetaRec(IntPtr hDC, int BegY, int EndY)
{
    // this routine determines if a record on a band should be rendered on the next band
	Win32.POINT[]  pt=new Win32.POINT[2];	

	pt[0].x=pt[1].x=0;
	pt[0].y=BegY;
	pt[1].y=EndY;

	
	Win32.LPtoDP(hDC, pt, 2);

	// The first allocation covers indexes up to RecNo. Later calls keep 20 slots of headroom, and
	// the new slots start at 0.
	if(pRecY==null)
	{	MaxRecs=RecNo+1;
		pRecY=new short[MaxRecs+1];
		for(int i=0; i<MaxRecs; i++)
			pRecY[i]=0;
	}
	else
	{	int j=MaxRecs;
		MaxRecs=RecNo+20+0;
		pRecY=ReAlloc(pRecY, MaxRecs+1);
	    for(int i=j; i<MaxRecs; i++)
		    pRecY[i]=0;
	}

	pRecY[RecNo]=(short)BegY;

	if(EndY<CurBandHeight)					// record under bottom of page dont count
		return(true);

	if(BegY<CurBandHeight/2)				// record in top-1/2 of band dont count
		return(true);

	int page, sect;

	page=pBand[CurBand].page;
	sect=pPage[page].sect;
	if(CurBand+1==BandCount)		// last record dont count, not really needed cuz beg>halfway 
		return(true);

    int LastBandOnPage;
	LastBandOnPage=pPage[page].FirstBand+pPage[page].bands-1;		// do only bands on page
	if(CurBand==LastBandOnPage && sect!=pPage[page+1].sect)
		return(true);		// dont start new page on new section													

	int StripHt=CurBandHeight-BegY;
	if(StripHt>StripHeight)
		StripHeight=StripHt;

	return(true);
}
#endregion
#region Band file names


/// <summary>
/// Builds hisb&lt;thread hash&gt;_&lt;page&gt;_&lt;band&gt;.emf, adding a backslash after
/// ProjectFolder if needed. An empty ProjectFolder makes the name relative to the current
/// directory.
/// </summary>
internal bool MakeBandFileName(int page, int band, out string pPictFile)
{
	string strFile="";
	Thread cTh=System.Threading.Thread.CurrentThread;
	int ThreadId=cTh.GetHashCode();


	strFile=ProjectFolder;
	if(strFile.Length>0)
	{   int len=strFile.Length;
		if(strFile[len-1]!='\\')
			strFile+="\\";
	}
	strFile+="hisb" + ThreadId.ToString() + "_" + page.ToString() + "_" + band.ToString() + ".emf";
    pPictFile=strFile;
    return(true);
}

/// <summary>
/// Same scheme with the hisfb prefix; this is the output file that HiseFilter writes.
/// </summary>
internal bool MakeFinalBandFileName(int page, int band, out string pPictFile)
{
	string strFile="";
	Thread cTh=System.Threading.Thread.CurrentThread;
	int ThreadId=cTh.GetHashCode();

	strFile=ProjectFolder;
	if(strFile.Length>0)
	{   int len=strFile.Length;
		if(strFile[len-1]!='\\')
			strFile+="\\";
	}
	strFile+="hisfb" +ThreadId.ToString() + "_" + page.ToString() + "_" + band.ToString() + ".emf";
    pPictFile=strFile;
    return(true);
}
#endregion
#region Band layout


/// <summary>
/// Same scheme with the hisp prefix and only the page number in the name.
/// </summary>
internal bool MakePageFileName(int page, out string pPictFile)
{
	string strFile="";
	Thread cTh=System.Threading.Thread.CurrentThread;
	int ThreadId=cTh.GetHashCode();

	strFile=ProjectFolder;
	if(strFile.Length>0)
	{   int len=strFile.Length;
		if(strFile[len-1]!='\\')
			strFile+="\\";
	}
	strFile+="hisp" + ThreadId.ToString() + "_" + page.ToString() + ".emf";
    pPictFile=strFile;
    return(true);
}


/// <summary>
/// Removes the body border, turns on scrolling and reads the document size. The width grows by 1.5
/// scroll-bar widths, capped at the screen width, and the browser is narrowed to it so the document
/// reflows. It then collects the page-break sections, re-reads the height, chooses the band size,
/// and builds pPage and pBand.
/// </summary>
internal bool SetBandInfo(string InFile, bool debug)
{	
	int k;
int ScrollWidth, i;
int j;

	i=0;
	SSMSHTML.IHTMLStyle style=null;
	style=pDocBody.style;
	if(style!=null)
	{	style.borderStyle="none";	// turn off silly border
		style=null;
	}

	pHtmlBody.scroll="yes";
	if((pRenderEle2=GetRenderElement())==null)
		return(false);

    BrWidth=pRenderEle2.scrollWidth;
    BrHeight=pRenderEle2.scrollHeight;

	ScrollWidth=Win32.GetSystemMetrics(Win32.SM_CXVSCROLL);
	HExtra=ScrollWidth*3/2;
	BrWidth+=HExtra;
	k=Win32.GetSystemMetrics(Win32.SM_CXSCREEN);
    if(BrWidth>k) BrWidth=k;

	SetBrowserSize(BrWidth, 0);		// squeeze web brser to doc width

	GetElementData(InFile);

	if((pRenderEle2=GetRenderElement())==null)
		return(false);

    BrHeight=pRenderEle2.scrollHeight;

	// figure out how to break the DOC into BANDS & PAGES
	j=MulDiv(BodyHeight,BrWidth,BodyWidth);
	if(j>BrHeight+100)
	{	BandsPerPage=1;
		BandHeight=BrHeight+10;
	}
	else
	{	BandsPerPage=2;
		BandHeight=j/BandsPerPage;
	}

	int MHt=Win32.GetSystemMetrics(Win32.SM_CYSCREEN);
	if(BandsPerPage>1 || BandHeight>MHt)
	{	while(2*BandHeight>MHt)
		{	BandsPerPage++;
			BandHeight=j/BandsPerPage;
		}
	}

	// In the version 9 draw mode a whole page is captured as one band.
	if(IEVersion>=9 && IE9Set)
	{	BandsPerPage=1;
		BandHeight=j/BandsPerPage;
	}

	if(BandsPerPage>1)
		FastMethod=false;

	// sort sections to be in order
	int next;
	int sect;
	// Sorts sections by ascending y. Two breaks at the same y leave a zero-height section, which
	// then gets 0 bands and 0 pages.
	for(j=0; j<TotalSects; j++)
	{	for(next=j+1; next<TotalSects;next++)
		{	if(pSect[next].y<pSect[j].y)
			{	ClsSect t;
				t=pSect[j];
				pSect[j]=pSect[next];
				pSect[next]=t;
			}
		}
	}

	
	PageCount=BandCount=0;
	for(sect=0; sect<TotalSects; sect++)
	{	int ThisHght;
		if(sect+1==TotalSects)
			ThisHght=BrHeight-pSect[sect].y;
		else
			ThisHght=pSect[sect+1].y-pSect[sect].y;

		// Bands and pages are rounded up. For example, a 2000 px section with bands of 461 needs 5
		// bands, and 2 pages at 3 bands per page.
		int bands=ThisHght/BandHeight;
		if(ThisHght%BandHeight>0)
			bands++;
		int pages=bands/BandsPerPage;
		if(bands%BandsPerPage>0)
			pages++;
		BandCount+=bands;
		PageCount+=pages;
		pSect[sect].pages=pages;
		pSect[sect].bands=bands;
		pSect[sect].height=ThisHght;
	}


	pPage=new ClsPage[PageCount+1];
	if(pBand==null || pBand.Length<BandCount+1) pBand=new ClsBand[BandCount+1];

	{	int page, band, BandAt, BandsThisPage;
		int TopY;
		BandAt=0;
		page=band=0;
		for(k=0; k<TotalSects; k++)
		{	TopY=pSect[k].y;
			BandsThisPage=pSect[k].bands;
			for(j=0; j<pSect[k].pages; j++)
			{
				// A section's last page takes the bands that remain. Its last band ends exactly at
				// the section end; for example, section y 0, height 2000 and a band at y 1844 give
				// height 156.
				if(j+1==pSect[k].pages)	// special case on lastpage of sect
					i=BandsThisPage;
				else
					i=BandsPerPage;
				pPage[page]=new ClsPage();
				pPage[page].y=TopY;
				pPage[page].bands=i;
				pPage[page].FirstBand=BandAt;
				pPage[page].sect=k;
            	for(int m=0; m<i; m++)
				{	pBand[BandAt]=new ClsBand();
				    pBand[BandAt].y=TopY+m*BandHeight;
					if(j+1==pSect[k].pages && m+1==i)	// special band
						pBand[BandAt].height=pSect[k].y+pSect[k].height-pBand[BandAt].y;
					else
						pBand[BandAt].height=BandHeight;

					pBand[BandAt].page=page;
				    pBand[BandAt].band=m;
					pBand[BandAt].IsLastSectBand=((j+1==pSect[k].pages) && (m+1==i));
				    BandAt++;
				}
				BandsThisPage-=i;
				TopY+=i*BandHeight;
				band++;
				page++;
			}
		}
	}


	// The browser is made one band high plus the horizontal scroll bar, ready for RenderBand.
	VExtra=Win32.GetSystemMetrics(Win32.SM_CYHSCROLL);
	BrHeight=BandHeight+VExtra;

	SetBrowserSize(BrWidth, BrHeight);


	return(true);
}

/// <summary>
/// Starts with one section at y 0. Each element whose page-break-before or page-break-after is
/// always, left or right adds a section at the element's top in document coordinates; both
/// properties use the top edge. Elements without a style object are skipped.
/// </summary>
internal bool GetElementData(string InFile)
{
	int i=0;
	MaxSects=1;
	pSect=new ClsSect[MaxSects+1];
	pSect[0]=new ClsSect(); 
	pSect[0].y=0;
	TotalSects=1;

	SSMSHTML.IHTMLElementCollection pCol;
	pCol=(SSMSHTML.IHTMLElementCollection)pDocBody.all;
	if(pCol==null)
    {   PrintError(MSG_WEB, "get_all element failed", "GetElementData");
		return(false);
	}
	i=pCol.length;

    int k;
    SSMSHTML.IHTMLElement pel, pel2, pParent;
    String tagName;
    int width, height, wtop, wlft;

	for(k=0; k<i; k++)
	{	pel=null;
        width=height=wtop=wlft=0;
        
		pel=(SSMSHTML.IHTMLElement)pCol.item(k, 0);

		if(pel==null)
        {   PrintError(MSG_WEB, "get child element failed", "GetElementData");
            return(false);
        }

        tagName=pel.tagName;
        if(tagName==null)
        {   PrintError(MSG_WEB, "get child tag name failed", "GetElementData");
            return(false);
        }
                            
        wlft=pel.offsetLeft;
        wtop=pel.offsetTop;
        pel2=pel;

		// Adds the offsets of each offsetParent up the chain, turning the element's offset into an
		// absolute document position.
		while(pel2!=null)
		{		 if((pParent=pel2.offsetParent)!=null)
				{	wlft+=pParent.offsetLeft;
					wtop+=pParent.offsetTop;
					pel2=pParent;
				}		
				else
					break;
		}

		width=pel.offsetWidth;	// never used
        height=pel.offsetHeight;
        SSMSHTML.IHTMLStyle pStyle=pel.style;
        if(pStyle==null)
            continue;            // thats ok need for span's

        string scr1=null;
        scr1=pStyle.pageBreakBefore;
		if(scr1!=null)
		{	if(strcmpi(scr1, "always")==0 || strcmpi(scr1, "left")==0 || strcmpi(scr1, "right")==0)
            {   if(TotalSects>=MaxSects)
				{	MaxSects=TotalSects+50+MaxSects/2;
					pSect=ReAlloc(pSect, MaxSects+1);
				}
				pSect[TotalSects]=new ClsSect(); 
                pSect[TotalSects].y=wtop;
				TotalSects++;       
            }
		}
        scr1=null;
        scr1=pStyle.pageBreakAfter;
		if(scr1!=null)
		{	if(strcmpi(scr1, "always")==0 || strcmpi(scr1, "left")==0 || strcmpi(scr1, "right")==0)
            {   if(TotalSects>=MaxSects)
				{	MaxSects=TotalSects+50+MaxSects/2;
					pSect=ReAlloc(pSect, MaxSects+1);
				}    
				pSect[TotalSects]=new ClsSect(); 
                pSect[TotalSects].y=wtop;
				TotalSects++;       
            }
		}
        pStyle=null;
	}
return(true);
}

/// <summary>
/// Returns the page whose range from its y up to the next page's y contains y, and sets PageY to
/// the offset within that page. Values past every page fall to the last page.
/// </summary>
private int BrYToPage(int y, out int PageY)
{	int i;
	PageY=0;

	for(i=0; i<PageCount-1; i++)
	{	if(y>=pPage[i].y && y<pPage[i+1].y)
			break;
	}

	PageY=y-pPage[i].y;

	return(i);
}

/// <summary>
/// Scales browser pixels to page pixels, then converts to twips; 2660 does the same for x.
/// </summary>
private int PageToTwipsY(int y)
{	y=MulDiv(y, BodyWidth, BrWidth);
	return(ScrToTwipsY(y));
}

private int PageToTwipsX(int x)
{	x=MulDiv(x, BodyWidth, BrWidth);
	return(ScrToTwipsX(x));
}

/// <summary>
/// Adds the vertical scroll-bar width to the requested width. A height of 0 or less leaves the
/// browser height unchanged.
/// </summary>
bool SetBrowserSize(int width, int height)
{   int mwidth=Win32.GetSystemMetrics(Win32.SM_CXVSCROLL);

	width+=mwidth;
	wb.Width=width;
	if(height>0)
		wb.Height=height;

	return(true);
}

/// <summary>
/// Uses the body's parent element when it has a non-zero client size, and the body otherwise. It
/// clears the field first, so callers store the result themselves. It returns null, with an error
/// recorded, only when the body has no parent.
/// </summary>
SSMSHTML.IHTMLElement2 GetRenderElement()
{	SSMSHTML.IHTMLElement2 pRenderEle2=null;
	SSMSHTML.IHTMLElement pEleParent=null;
	SSMSHTML.IHTMLElement2 pel2=null;
	this.pRenderEle2=null;

	pEleParent=pDocBody.parentElement;
	if(pEleParent==null)
	{	PrintError(MSG_WEB, "GetRenderElement, get pEleParent failed", "GetRenderElement");
		return (pRenderEle2);
	}
	pel2=(SSMSHTML.IHTMLElement2)pEleParent;
	int dx, dy;
	dx=dy=0;
	dx=pel2.clientWidth;
	dy=pel2.clientHeight;
	if(dx>0 && dy>0)
	{	pRenderEle2=pel2;
		pel2=null;
	}

	if(pRenderEle2==null)
		pRenderEle2=(SSMSHTML.IHTMLElement2)pDocBody;
	return(pRenderEle2);
}





#endregion
#region File names
internal string ResolveFileName(string InFile)	// works for win32 & 64
{
	string reslt="";
	System.IO.FileInfo fi;
	if(InFile.StartsWith(@"http://") || InFile.StartsWith(@"https://") || InFile.StartsWith(@"ftp://") || InFile.StartsWith(@"file://"))
	{	reslt=InFile;
		return(reslt);
	}

	reslt=@"file://";
	if(InFile.Length>1 && InFile[1]==':')
		reslt+=InFile;
	else
	{	fi=new System.IO.FileInfo(InFile);
		reslt+=fi.FullName;
	}
	return(reslt);
}

#endregion
#region NT stuff
/// <summary>
/// Inserts the headers and footers and repaginates, so the top and bottom page parameters include
/// them. The printable width and height are the page size minus the margins, at least one inch
/// each, converted to screen pixels. For example, 12240 twips minus two 1080 margins is 10080
/// twips, which is 672 px at 96 dpi and 1440 twips per inch.
/// </summary>
private bool GetPageRect(out Win32.RECT rect)
	{	int i;
		int wd, ht;
		int PageWd=0, PageHt=0, LftMarg=0, RgtMarg=0, TopMarg=0, BotMarg=0, Marg5=0, Marg6=0;

        for(i=0;i<4;i++)
        {   if(HdrFtr[i].ptr==null || HdrFtr[i].ptr.Length==0) continue;
            tern.TerPosHdrFtrEx(0, HdrFtr[i].HdrFtrChar, 0, false);
            if(HdrFtr[i].type==HFTYPE_TEXT)
                tern.InsertTerText(HdrFtr[i].ptr, false);
            else
                tern.InsertRtfBuf(HdrFtr[i].ptr, -1, -1, false);
        }


		tern.TerPosBodyText(0,0,true);
		tern.TerRepaginate(true);
		tern.TerGetPageOrientEx(0, ref PageWd, ref PageHt);
		tern.TerGetMarginEx(0, ref LftMarg, ref RgtMarg, ref TopMarg, ref BotMarg, ref Marg5, ref Marg6);
		TopMarg=tern.TerGetPageParam(0, 1);
		BotMarg=tern.TerGetPageParam(0, 3);
		PageWd=PageWd-(LftMarg+RgtMarg);
		PageHt=PageHt-(TopMarg+BotMarg);

		if(PageWd<TernKit.TWIPS_PER_INCH)
			PageWd=TernKit.TWIPS_PER_INCH;
		if(PageHt<TernKit.TWIPS_PER_INCH)
			PageHt=TernKit.TWIPS_PER_INCH;

		wd=TwipsToScrX(PageWd);
		ht=TwipsToScrY(PageHt);
		rect.left=rect.top=0;
		rect.right=wd;
		rect.bottom=ht;
		return(true);
	}
	

/// <summary>
/// Reads the logical dpi and computes physical pixels per inch as pixel count × 25.4 / size in mm.
/// For example, 1920 px over 508 mm gives 96.
/// </summary>
internal bool InitVars()
	{
        IntPtr hDC;
 		hDC=Win32.GetDC(IntPtr.Zero);
        ScrResX=Win32.GetDeviceCaps(hDC, Win32.LOGPIXELSX);
        ScrResY=Win32.GetDeviceCaps(hDC, Win32.LOGPIXELSY);
        int nPhyScrResX=Win32.GetDeviceCaps(hDC, Win32.HORZSIZE);
        int nPhyScrResY=Win32.GetDeviceCaps(hDC, Win32.VERTSIZE);

        int horzres=Win32.GetDeviceCaps(hDC, Win32.HORZRES);
        int vertres=Win32.GetDeviceCaps(hDC, Win32.VERTRES);
        PhyScrResX=horzres* 25.4f/nPhyScrResX;
        PhyScrResY=vertres*25.4f/nPhyScrResY;

		Win32.ReleaseDC(IntPtr.Zero, hDC);
		return(true);
	}

/// <summary>
/// Reads the major number before the first dot of the "IE" value, first from the current user's
/// registry and then from the local machine's. If both fail, Windows 6.1 or later is taken as 9,
/// and older systems as 8.
/// </summary>
private int GetIEVersion()
{	int version=0;
	RegistryKey rkey;
	string str;
	int pos;
	OperatingSystem os;

	try
	{	rkey=Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Internet Explorer\\Version Vector", true);
		if(rkey!=null)
		{	str=(string)rkey.GetValue("IE");
			pos=str.IndexOf(".");
			if(pos>0)
				str=str.Substring(0, pos);	
			version=Convert.ToInt32(str);
			rkey.Close();
		}
	}
	catch(Exception)
	{	}

	if(version==0)
	{	try
		{	rkey=Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Internet Explorer\\Version Vector");
			if(rkey!=null)
			{	str=(string)rkey.GetValue("IE");
				pos=str.IndexOf(".");
				if(pos>0)
					str=str.Substring(0, pos);	
				version=Convert.ToInt32(str);
				rkey.Close();
			}
		}
		catch(Exception)
		{	}
	}

	if(version==0)
	{	os=Environment.OSVersion;
		Version rev=os.Version;
		if(rev.Major>6 || (rev.Major==6 && rev.Minor>=1))		// IE9 on Win7
			version=9;
		else
			version=8;
	}
	return(version);
}

/// <summary>
/// Clears the given bits in the caller's variable; the overload at 3042 returns the result without
/// changing the argument.
/// </summary>
internal int ResetUintFlag(ref int flags, int flag)
{
   return(flags&=~flag);
}

internal float MmToInches(int x)
{
    return(x/25.4f);
}

internal float InchesToMm(int x)
{
    return(x*25.4f);
}

/// <summary>
/// The integer conversions use MulDiv, which rounds. The float ones further down add 0.5 before
/// truncating, which rounds positive values half up. For example, 1440 twips at 96 dpi gives 96 px.
/// </summary>
internal int TwipsToScrX(int x)
{
    return(MulDiv(x, ScrResX, TernKit.TWIPS_PER_INCH));
}

internal int ScrToTwipsX(int x)
{
    return(MulDiv(x, TernKit.TWIPS_PER_INCH, ScrResX));
}

internal int TwipsToScrY(int x)
{
    return(MulDiv(x, ScrResY, TernKit.TWIPS_PER_INCH));
}

internal int ScrToTwipsY(int x)
{
    return(MulDiv(x, TernKit.TWIPS_PER_INCH, ScrResY));
}

internal int PhyScrToTwipsX(float x)
{
    return((int)(x*TernKit.TWIPS_PER_INCH/PhyScrResX + 0.5));
}

internal int PhyScrToTwipsY(float x)
{
    return((int)(x*TernKit.TWIPS_PER_INCH/PhyScrResY + 0.5));
}

internal int TwipsToPhyScrX(int x)
{
    return((int)(x*PhyScrResX/TernKit.TWIPS_PER_INCH+0.5));
}

internal int TwipsToPhyScrY(int x)
{
    return((int)(x*PhyScrResY/TernKit.TWIPS_PER_INCH+0.5));
}

internal int TwipsToPrtResX(int x)
{
    return((int)(x*PrtResX/TernKit.TWIPS_PER_INCH + 0.5));
}

internal int TwipsToPrtResY(int x)
{
    return((int)(x*PrtResY/TernKit.TWIPS_PER_INCH + 0.5));
}

internal int PhyScrToPrtX(float x)
{
    return((int)(x*PrtResX/PhyScrResX + 0.5));
}

internal int PhyScrToPrtY(float x)
{
    return((int)(x*PrtResY/PhyScrResY + 0.5));
}

internal int ScrToPrtX(float x)
{
    return((int)(x*PrtResX/ScrResX + 0.5));
}

internal int ScrToPrtY(float x)
{
    return((int)(x*PrtResY/ScrResY + 0.5));
}

/// <summary>
/// Copies as many entries as fit; new slots are 0. OldObj must not be null. The overloads for
/// sections, bands and pages accept null and leave new slots null.
/// </summary>
internal short[] ReAlloc(short[] OldObj, int count)
{
	short[] NewObj=new short[count];
    int l;
    l=OldObj.Length;
    if(count<l)
        l=count;
    Array.Copy(OldObj, NewObj, l);
	return(NewObj);
}


internal ClsSect[] ReAlloc(ClsSect[] OldObj, int count)
{
	ClsSect[] NewObj=new ClsSect[count];
    int i;
	if(OldObj!=null)
    {   for(i=0; i<count && i<OldObj.Length; i++)
            NewObj[i]=OldObj[i];
	}
	return(NewObj);
}


internal ClsBand[] ReAlloc(ClsBand[] OldObj, int count)
{
	ClsBand[] NewObj=new ClsBand[count];
    int i;
	if(OldObj!=null)
    {   for(i=0; i<count && i<OldObj.Length; i++)
            NewObj[i]=OldObj[i];
	}
	return(NewObj);
}


internal ClsPage[] ReAlloc(ClsPage[] OldObj, int count)
{
	ClsPage[] NewObj=new ClsPage[count];
    int i;
	if(OldObj!=null)
    {   for(i=0; i<count && i<OldObj.Length; i++)
            NewObj[i]=OldObj[i];
	}
	return(NewObj);
}

/// <summary>
/// Case-insensitive compare that returns 0 when the strings are equal.
/// </summary>
internal int strcmpi(string str1, string str2)
{
    return(string.Compare(str1, str2, true));
}

/// <summary>
/// Sets IE9Set when the local machine's feature-control key has "*" set to 1. Otherwise it creates
/// the key under the current user and writes 1. A value that is not an int is caught and treated as
/// unset. Once set, the static flag skips the registry on later calls. Write errors are shown only
/// outside server mode.
/// </summary>
bool SetIE9(RegistryKey UserKey)
	{	if(IE9Set)
			return(true);

		string keystr;

		keystr=@"Software\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_IVIEWOBJECTDRAW_DMLT9_WITH_GDI";
		if(UserKey==null)
 		UserKey=Registry.LocalMachine; 
		RegistryKey rkey=null; 
		
		object reslt=null; 
		int version=0; 
		try
		{	rkey=UserKey.OpenSubKey(keystr); 
			if(rkey!=null) 
			{	reslt=rkey.GetValue("*"); 
				version=(int)reslt; 
			} 
		} 
		catch(Exception) 
		{} 
		if(rkey!=null) 
			rkey.Close(); 

		if(version==1) 
		{	IE9Set=true; 
			return(true); 
		} 

		rkey=null; 
		version=1; 
		UserKey=Microsoft.Win32.Registry.CurrentUser; 

		try 
		{
		rkey=UserKey.CreateSubKey(keystr); 
		if(rkey!=null) 
			{	rkey.SetValue("*", version); 
				IE9Set=true; 
			} 
		} 
		catch(Exception e) 
		{	if(InServer==false) 
				OurPrintf(e.ToString()); 
		} 
		if(rkey!=null) 
			rkey.Close(); 
		 return(IE9Set);
	}

/// <summary>
/// Pumps messages between polls, because the control loads through the message loop on this STA
/// thread. It gives up after 500 polls of 100 ms, about 50 s, and returns true either way.
/// </summary>
private bool WaitForCompletion()
	{	int i;
		for(i=0; i<500; i++)
		{
			if(wb.ReadyState==WebBrowserReadyState.Complete)
				break;
			System.Windows.Forms.Application.DoEvents();
			System.Threading.Thread.Sleep(100);
		}
		return(true);
	}


/// <summary>
/// Writes a record type's enum name to the debug output.
/// </summary>
internal void DispMetaRecType(EmfPlusRecordType id)
{
	string str=null;
	str=id.ToString();
    OurPrintf(str);
}


internal int ResetUintFlag(int flags, int flag)
{   
    return(flags&=~flag);
}

#endregion
#region Win32 class

/// <summary>
/// P/Invoke declarations for user32 and gdi32, with constant values from the Windows headers, plus
/// the native band filter for 32-bit processes.
/// </summary>
internal class Win32
{
	internal const int GW_HWNDFIRST=0;
	internal const int GW_HWNDLAST=1;
	internal const int GW_HWNDNEXT=2;
	internal const int GW_HWNDPREV=3;
	internal const int GW_OWNER=4;
	internal const int GW_CHILD=5;

	internal const int EM_SETSEL=0xB1;
	internal const int EM_SCROLLCARET=0xB7;
	internal const int EM_REPLACESEL=0xC2;

internal const int VERTSIZE				=6;		// Height, in millimeters, of the physical screen.
internal const int HORZSIZE			=4;		// Width, in millimeters, of the physical screen.
internal const int HORZRES				=8;
internal const int VERTRES				=10;
internal  const int BITSPIXEL				=12;		/* Number of bits per pixel */
internal const int LOGPIXELSX	=88;
internal const int LOGPIXELSY	=90;
internal const int ASPECTX			=40;		/* Horizontal aspect */
internal  const int ASPECTY			=42;		/* Vertical aspect */
internal  const int ASPECTXY		=44;		/* Diagonal aspect */


internal const int  SM_CXSCREEN				=0,
						SM_CYSCREEN				=1,
						SM_CXVSCROLL			=2,
						SM_CYHSCROLL			=3;


	internal const int TA_UPDATECP=1;
	internal const int TA_LEFT=0;
	internal const int TA_RIGHT=2;
	internal const int TA_CENTER=6;
	internal const int TA_TOP=0;
	internal const int TA_BOTTOM=8;
	internal const int TA_BASELINE=24;


	
	internal const int SRCCOPY=0xcc0020;		// (DWORD) dest = source
	internal const int WHITE_BRUSH=0;
    internal const int BLACK_BRUSH=4;
	internal const int NULL_BRUSH=5;

	internal const int NULL_PEN=8;
	internal const int BLACK_PEN=7;

	internal const int PRF_CLIENT=0x00000004;  // Draw the window's client area
	internal const int PRF_ERASEBKGND=0x00000008;  // Erase the background before drawing
	internal const int PRF_CHILDREN=0x00000010;  // Draw all visible child windows
	internal const int PRF_OWNED=0x00000020;  // Draw all owned windows

	internal const int WM_PRINT=0x0317;

	internal const int DVASPECT_CONTENT=1;
	internal const int DVASPECT_THUMBNAIL=2;
	internal const int DVASPECT_ICON=4;
	internal const int DVASPECT_DOCPRINT=8;

	[DllImport("user32.dll", CharSet=CharSet.Auto)]
	internal static extern IntPtr FindWindow(string ClsName, string WinName); 

	[DllImport("user32.dll", CharSet=CharSet.Unicode)]
	internal static extern IntPtr GetWindow(IntPtr hWnd, int cmd); 

	[DllImport("user32.dll", CharSet=CharSet.Auto)]
	internal static extern bool SendMessage(IntPtr hWnd, [MarshalAs(UnmanagedType.U4)]int Msg, IntPtr wParam, IntPtr lParam); 

	[DllImport("user32.dll", CharSet=CharSet.Auto)]
	internal static extern bool SendMessage(IntPtr hWnd, [MarshalAs(UnmanagedType.U4)]int Msg, IntPtr wParam, string lParam); 

    // emf stuff
    [DllImport("gdi32.dll", CharSet=CharSet.Auto)]
    internal static extern IntPtr  CreateEnhMetaFile(IntPtr hDC, string FileName, ref RECT rect, string desc);
    [DllImport("gdi32.dll", CharSet=CharSet.Auto)]
    internal static extern IntPtr  CloseEnhMetaFile(IntPtr hDC);

	[DllImport("gdi32.dll", CharSet=CharSet.Auto)]
    internal static extern IntPtr  CloseEnhMetaFile(SSMSHTML._RemotableHandle hDC);
    [DllImport("gdi32.dll", CharSet=CharSet.Auto)]
	internal static extern bool DeleteEnhMetaFile(IntPtr hMeta);
	
	[DllImport("gdi32.dll", CharSet=CharSet.Unicode)]
    internal static extern IntPtr CreateCompatibleDC(IntPtr hDC);
    [DllImport("gdi32.dll", CharSet=CharSet.Unicode)]
    internal static extern IntPtr  SelectObject(IntPtr hdc, IntPtr hgdiObj);
    [DllImport("gdi32.dll", CharSet=CharSet.Unicode)]
    internal static extern IntPtr  CreateCompatibleBitmap(IntPtr hdc, int width, int height);
    [DllImport("gdi32.dll", CharSet=CharSet.Unicode)]
	internal static extern bool DeleteObject(IntPtr hgdiObj);
    [DllImport("gdi32.dll", CharSet=CharSet.Unicode)]
	internal static extern bool DeleteDC(IntPtr hDC);

	[DllImport("gdi32.dll", CharSet=CharSet.Unicode)]
	internal static extern uint GetTextAlign(IntPtr hDC);

[DllImport("gdi32.dll", CharSet=CharSet.Auto)]
	internal static extern bool GetTextMetrics(IntPtr hDC, [MarshalAs(UnmanagedType.Struct)]out TEXTMETRIC tm);


	 [StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
	 internal struct TEXTMETRIC 
	{	internal int    tmHeight; 
		internal int    tmAscent; 
		internal int    tmDescent; 
		internal int    tmInternalLeading; 
		internal int    tmExternalLeading; 
		internal int    tmAveCharWidth; 
		internal int    tmMaxCharWidth; 
		internal int    tmWeight; 
		internal int    tmOverhang; 
		internal int    tmDigitizedAspectX; 
		internal int    tmDigitizedAspectY; 
		internal char	tmFirstChar; 
		internal char	tmLastChar; 
		internal char	tmDefaultChar; 
		internal char	tmBreakChar; 
		internal byte	tmItalic; 
		internal byte	tmUnderlined; 
		internal byte	tmStruckOut; 
		internal byte	tmPitchAndFamily; 
		internal byte	tmCharSet; 
	} 

	[DllImport("gdi32.dll", CharSet=CharSet.Unicode)]
	internal static extern bool LPtoDP(IntPtr hDC, [In, Out] POINT[] pt, int count);
	
	
	[DllImport("user32.dll", CharSet=CharSet.Unicode)]
	internal static extern Int32 FillRect(IntPtr hDC, ref RECT rect, IntPtr  hBr);

	/// <summary>
	/// Same field order as the Windows POINT and RECT structures, so LPtoDP, FillRect and
	/// CreateEnhMetaFile can fill them directly.
	/// </summary>
	internal struct POINT
	{	internal int x;
		internal int y;
	}
	
	internal struct RECT 
	{
		internal int left;
		internal int top;
		internal int right;
		internal int bottom;
	}

	[DllImport("gdi32.dll", CharSet=CharSet.Unicode)]
	internal static extern IntPtr GetStockObject(int obj);
	[DllImport("gdi32.dll", CharSet=CharSet.Unicode)]
	internal static extern bool BitBlt(IntPtr hDestDC, int DestX, int DestY, int DestWidth, int DestHeight,
		IntPtr hSrcDC, int SrcX, int SrcY, int rop);

	[DllImport("user32.dll", CharSet=CharSet.Unicode)]
	internal static extern IntPtr GetDC(IntPtr hWnd);

    [DllImport("user32.dll", CharSet=CharSet.Unicode)]
    internal static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

	[DllImport("gdi32.dll", CharSet=CharSet.Unicode)]
    internal static extern int GetDeviceCaps(IntPtr hDC, int id);

	[DllImport("user32.dll", CharSet=CharSet.Unicode)]
	internal static extern int GetSystemMetrics(int index);

	/// <summary>
	/// AddBandImages passes it the band file, the output path, the pRecY table and its length, the
	/// browser width, HExtra, and the band and strip heights. A true result means the output file
	/// is used in place of the band file.
	/// </summary>
	[DllImport("hise.dll", CharSet=CharSet.Auto)]
    internal static extern bool HiseFilter(string InFile, string OutFile, short[] RecY, int RecCount,
               int BrWidth, int HExtra, int BandHeight, int BandStripHeight, bool debug);

}
#endregion

#region Win64 class
/// <summary>
/// Same entry point in hiwe.dll, used when IntPtr.Size is 8.
/// </summary>
internal class Win64
{
   [DllImport("hiwe.dll", CharSet=CharSet.Auto)]
   internal static extern bool HiseFilter(string InFile, string OutFile, short[] RecY, int RecCount,
               int BrWidth, int HExtra, int BandHeight, int BandStripHeight, bool debug);
}
#endregion

}
}
