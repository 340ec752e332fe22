/*
 * Starts the application's main window once per process name and gathers static helpers that the
 * rest of the program calls through Module1. The warning and error helpers pair a console beep and
 * a MessageBeep sound with a modal message box, and one variant moves the error box onto a
 * background thread. CheckPassword and StorePassword keep a HashPassword digest as a binary
 * "appdata" value under HKEY_LOCAL_MACHINE, and CheckPassword stores the factory password first on
 * a machine that has none. The logo helpers read single pixels from a 1-bit line, pack samples
 * eight to a byte, and wrap a decoded image behind a lead byte. A long run of parameterless
 * setters and Invalidate methods writes fixed constants and false flags into static fields of this
 * partial class.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

internal partial class Module1
{
    /// <summary>
    /// Every Set method in this file takes no input and writes one literal into one static field,
    /// so calling one again, or in a different order, leaves the same state. This first run of 42
    /// setters writes 64, 32, 16, 8, 4, 2 and 1, then the values from 98 through 65. Those are the
    /// values that close the longer 63-value sequence written by the later runs.
    /// </summary>
    internal static void SetAlwaysStackID()
    {
        amz = 64;
    }

    internal static void SetBeingCalledStackID()
    {
        amx = 32;
    }

    internal static void SetCallSpaceStackID()
    {
        amv = 16;
    }

    internal static void SetClassDefinitionStackID()
    {
        amt = 8;
    }

    internal static void SetDirectCallStackID()
    {
        amr = 4;
    }

    internal static void SetFrameOpenStackID()
    {
        amp = 2;
    }

    internal static void SetInternalErrCodeStackID()
    {
        amn = 1;
    }

    /// <summary>
    /// 98 starts the part of the sequence that SetGenInstrStackID, SetGInUUFields29,
    /// SetGInFields29, SetGInUUFields105, SetchkResultUFields32 and
    /// SetArchnriLCLPositiveValueStackStackID also write.
    /// </summary>
    internal static void SetInternalErrCodeStackType()
    {
        aml = 98;
    }

    internal static void SetAlwaysStackType()
    {
        amj = 50;
    }

    internal static void SetBadCLCCStackID()
    {
        amh = 14854;
    }

    internal static void SetBeingCalledStackType()
    {
        // 8589934591L is a long literal above the 32-bit range, so the field it lands in must hold
        // 64-bit values; the same literal recurs at the matching position of every later run.
        amf = 8589934591L;
    }

    internal static void SetBitStackType()
    {
        amd = 0;
    }

    internal static void SetCallSpaceStackType()
    {
        amb = 512;
    }

    internal static void SetChkResultUnionType()
    {
        alz = 4;
    }

    internal static void SetClassDefinitionStackType()
    {
        alx = 6;
    }

    internal static void SetClassMethodInitStackID()
    {
        alv = 21;
    }

    internal static void SetClassObjectStackID()
    {
        alt = 192;
    }

    internal static void SetClassStaticInitStackID()
    {
        alr = 192;
    }

    internal static void SetDirectCallStackType()
    {
        alp = 0;
    }

    internal static void SetExchangeStackID()
    {
        aln = 0;
    }

    internal static void SetExternalMemStackID()
    {
        all = 16;
    }

    internal static void SetExtVarRefStackID()
    {
        alj = 1;
    }

    internal static void SetFrameOpenStackType()
    {
        alh = 1;
    }

    internal static void SetFreeBlkListStackID()
    {
        alf = 17;
    }

    internal static void SetGenAlwaysStackID()
    {
        ald = 2;
    }

    internal static void SetGenAutoStackID()
    {
        alb = 2;
    }

    internal static void SetGenBlkInfoStackID()
    {
        akz = 18;
    }

    internal static void SetGenChkResultStackID()
    {
        akx = 4;
    }

    internal static void SetGenChkResultStackIDr()
    {
        akv = 4;
    }

    internal static void SetGenClassMethodInitUnionID()
    {
        akt = 20;
    }

    internal static void SetGenCLInfoStackID()
    {
        akr = 7;
    }

    internal static void SetGenCLInfoStackIDr()
    {
        akp = 7;
    }

    internal static void SetGenClScopeListUnionID()
    {
        akn = 23;
    }

    internal static void SetGenClValueStackID()
    {
        akl = 8;
    }

    internal static void SetGenClValueStackIDr()
    {
        akj = 8;
    }

    internal static void SetGenClVarInitUnionID()
    {
        akh = 24;
    }

    internal static void SetGenClVarRefUnionID()
    {
        akf = 48;
    }

    internal static void SetGenClVarRefUnionIDr()
    {
        akd = 48;
    }

    internal static void SetGenClVarUnionID()
    {
        akb = 64;
    }

    internal static void SetGenExprStackID()
    {
        ajz = 49;
    }

    internal static void SetGenExprStackIDr()
    {
        ajx = 49;
    }

    internal static void SetGenFieldListStackID()
    {
        ajv = 65;
    }

    /// <summary>
    /// Console.Beep and MessageBox.Show both block the calling thread: the first for the length of
    /// the tone, the second until OK is pressed. Callers therefore resume only after the user
    /// dismisses the box. WarningMessageShow, WarningMessageDo, WarningMessageGet, ErrorMessageGU
    /// and ErrorMessageECC run the same three calls with the same title and icon.
    /// </summary>
    internal static void WarningMessage(string WarningMessage)
    {
        Console.Beep();

        // The warning helpers pass 48 here and the error helpers pass 16; this number is the only
        // difference in sound between the two kinds.
        MessageBeep(48);

        MessageBox.Show(WarningMessage, "* WARNING *", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
    }

    /// <summary>
    /// Same sequence as the warning helper, but with the 16 sound code and an error icon and title;
    /// it blocks until dismissed.
    /// </summary>
    internal static void ErrorMessage(string ErrorMessage)
    {
        // ErrorMessageShow, ErrorMessageOut, ErrorMessageDo, ErrorMessageGet_DECT_SW_Version_Title
        // and ErrorMessageECCd repeat these three calls unchanged, so a change to how errors are
        // shown must be made in every one of them.
        Console.Beep();

        MessageBeep(16);

        MessageBox.Show(ErrorMessage, "* ERROR *", MessageBoxButtons.OK, MessageBoxIcon.Hand);
    }

    /// <summary>
    /// The same error box for a caller that is not on the GUI thread: it is shown on a thread of
    /// its own, so the caller goes on without waiting for OK.
    /// </summary>
    internal static void Print_Error_Message_Threaded(string ErrorMessage)
    {
        // IsBackground = true lets the process end while this box is still open, and the box then
        // disappears with it. The lambda captures the message string, and no reference to the
        // thread is kept, so the caller cannot join or wait for it.
        new System.Threading.Thread(() => Module1.ErrorMessage(ErrorMessage)) { IsBackground = true }.Start();
    }

    /// <summary>
    /// Returns true once InitGlobalLogger has run or GlobalObjects.GlobalLogger has been set some
    /// other way; callers can test this before logging so they do not use a null logger.
    /// </summary>
    internal static bool IsGlobalLoggerAvailable()
    {
        return MR300_SWDL.GlobalObjects.GlobalLogger != null;
    }

    /// <summary>
    /// Replaces whatever logger instance was there, so a second call swaps in a fresh
    /// MR300_400_Logger rather than being ignored; guard the call with IsGlobalLoggerAvailable to
    /// keep the first one.
    /// </summary>
    internal static void InitGlobalLogger()
    {
        MR300_SWDL.GlobalObjects.GlobalLogger = new MR300_SWDL.MR300_400_Logger();
    }

    /// <summary>
    /// These three Invalidate methods, and InvalidateFileECC, InvalidateDongle and
    /// InvalidateFileCRC32 further down, only clear a bool field; none of them recomputes or checks
    /// anything.
    /// </summary>
    internal static void InvalidateFileCRC()
    {
        ats = false;
    }

    internal static void InvalidateFileKeyValue()
    {
        atq = false;
    }

    internal static void InvalidateFileLength()
    {
        ato = false;
    }

    /// <summary>
    /// STAThread puts the GUI thread in a single-threaded COM apartment, which Windows Forms needs
    /// for dialogs, drag and drop and the clipboard.
    /// </summary>
    [STAThread]
    internal static int Main(string[] args)
    {
        try
        {
            // GetProcessesByName counts the current process too, so a length above 1 means at
            // least one other process with the same executable name is running. The match is by
            // name only, so any program sharing the name counts.
            if (System.Diagnostics.Process.GetProcessesByName(System.Diagnostics.Process.GetCurrentProcess().ProcessName).Length > 1) // Application Already Running?
            {
                // No message loop has started on this path, so this call has nothing to end, and
                // Main falls through to return 0 without showing a window.
                System.Windows.Forms.Application.ExitThread();
            }
            else
            {
                // Visual styles must be enabled before the first control is created, which is why
                // this comes before Form1 is constructed.
                System.Windows.Forms.Application.EnableVisualStyles();
                // Run blocks until Form1 closes; only then does control reach return 0.
                System.Windows.Forms.Application.Run(new MR300_SWDL.Form1());
            }

        }
        catch (System.IO.IOException e)
        {
            // IOException is caught before Exception because C# rejects a catch for a derived type
            // placed after one for its base type; both handlers only show the message text.
            System.Windows.Forms.MessageBox.Show(e.Message);
        }
        catch (Exception e)
        {
            // Any other exception from creating or running Form1 ends here and is shown in a plain
            // box with no title or icon, after which Main still returns 0.
            System.Windows.Forms.MessageBox.Show(e.Message);
        }
        // The exit code is 0 on every path, including a second instance and a caught exception, so
        // a caller cannot tell these outcomes apart from it.
        return 0;
    }

    /// <summary>
    /// SetGenHeaderFields1 to 28, followed by SetGenInstrStackID through SetGenWithListStackID,
    /// write the full 63-value sequence in the order the methods appear, starting 0, 2, 10, 14, 18,
    /// 22, 28, 34.
    /// </summary>
    internal static void SetGenHeaderFields1()
    {
        bdq = 0;
    }

    internal static void SetGenHeaderFields2()
    {
        bdo = 2;
    }

    internal static void SetGenHeaderFields3()
    {
        bdm = 10;
    }

    internal static void SetGenHeaderFields4()
    {
        bdk = 14;
    }

    internal static void SetGenHeaderFields5()
    {
        bdi = 18;
    }

    internal static void SetGenHeaderFields6()
    {
        bdg = 22;
    }

    internal static void SetGenHeaderFields7()
    {
        bde = 28;
    }

    internal static void SetGenHeaderFields8()
    {
        bdc = 34;
    }

    /// <summary>
    /// 19778 sits at position 9 of every full 63-value run in this file; editing it in one run
    /// leaves the others unchanged, since each setter owns its own field.
    /// </summary>
    internal static void SetGenHeaderFields9()
    {
        bda = 19778;
    }

    internal static void SetGenHeaderFields10()
    {
        bcy = 24;
    }

    internal static void SetGenHeaderFields11()
    {
        bcw = 12;
    }

    internal static void SetGenHeaderFields12()
    {
        bcu = 8;
    }

    internal static void SetGenHeaderFields13()
    {
        bcs = 4;
    }

    internal static void SetGenHeaderFields14()
    {
        bcq = 0;
    }

    internal static void SetGenHeaderFields15()
    {
        bco = 16711680;
    }

    internal static void SetGenHeaderFields16()
    {
        bcm = 65280;
    }

    internal static void SetGenHeaderFields17()
    {
        bck = 255;
    }

    internal static void SetGenHeaderFields18()
    {
        bci = 16;
    }

    internal static void SetGenHeaderFields19()
    {
        bcg = 8;
    }

    internal static void SetGenHeaderFields20()
    {
        bce = 0;
    }

    internal static void SetGenHeaderFields21()
    {
        bcc = 128;
    }

    internal static void SetGenHeaderFields22()
    {
        bca = 64;
    }

    internal static void SetGenHeaderFields23()
    {
        bby = 32;
    }

    internal static void SetGenHeaderFields24()
    {
        bbw = 16;
    }

    internal static void SetGenHeaderFields25()
    {
        bbu = 8;
    }

    internal static void SetGenHeaderFields26()
    {
        bbs = 4;
    }

    internal static void SetGenHeaderFields27()
    {
        bbq = 2;
    }

    internal static void SetGenHeaderFields28()
    {
        bbo = 1;
    }

    /// <summary>
    /// The run continues here with 98, the 29th value, after SetGenHeaderFields28 wrote the 28th.
    /// </summary>
    internal static void SetGenInstrStackID()
    {
        bbm = 98;
    }

    internal static void SetGenInstrStackIDr()
    {
        bbk = 50;
    }

    internal static void SetGenMemoryBlkStackID()
    {
        bbi = 14854;
    }

    internal static void SetGenMemoryBlkStackIDr()
    {
        bbg = 8589934591L;
    }

    internal static void SetGenMemoryStackIDr()
    {
        bbe = 0;
    }

    internal static void SetGenMemStackID()
    {
        bbc = 512;
    }

    internal static void SetGenMemStackIDr()
    {
        bba = 4;
    }

    internal static void SetGenMethodInitStackID()
    {
        bay = 6;
    }

    internal static void SetGenObjectStackID()
    {
        baw = 21;
    }

    internal static void SetGenObjectStackIDr()
    {
        bau = 192;
    }

    internal static void SetGenPrgStackID()
    {
        bas = 192;
    }

    internal static void SetGenPrgStackIDr()
    {
        baq = 0;
    }

    internal static void SetGenPrgUnionID()
    {
        bao = 0;
    }

    internal static void SetGenPushPullStackID()
    {
        bam = 16;
    }

    internal static void SetGenScopeListStackID()
    {
        bak = 1;
    }

    internal static void SetGenScopeListStackIDr()
    {
        bai = 1;
    }

    internal static void SetGenSimpVarStackID()
    {
        bag = 17;
    }

    internal static void SetGenSimpVarStackIDr()
    {
        bae = 2;
    }

    internal static void SetGenSourceUnionID()
    {
        bac = 2;
    }

    internal static void SetGenStaticInitStackID()
    {
        baa = 18;
    }

    internal static void SetGenSubListStackIDr()
    {
        azy = 4;
    }

    internal static void SetGenSubListUnionIDr()
    {
        azw = 4;
    }

    internal static void SetGenSubMethodStackID()
    {
        azu = 20;
    }

    internal static void SetGenSwitchListStackID()
    {
        azs = 7;
    }

    internal static void SetGenSwitchListStackIDr()
    {
        azq = 7;
    }

    internal static void SetGenTransStackID()
    {
        azo = 23;
    }

    internal static void SetGenUnionID()
    {
        azm = 8;
    }

    internal static void SetGenUnionIDr()
    {
        azk = 8;
    }

    internal static void SetGenValueUnionID()
    {
        azi = 24;
    }

    internal static void SetGenVarRefStackID()
    {
        azg = 48;
    }

    internal static void SetGenVarRefStackIDr()
    {
        aze = 48;
    }

    internal static void SetGenVarStackID()
    {
        azc = 64;
    }

    internal static void SetGenWith_idStackID()
    {
        aza = 49;
    }

    internal static void SetGenWith_idStackIDr()
    {
        ayy = 49;
    }

    internal static void SetGenWithListStackID()
    {
        ayw = 65;
    }

    /// <summary>
    /// Identical to WarningMessage; if the warning style changes, keep the bodies of both in step.
    /// </summary>
    internal static void WarningMessageShow(string WarningMessage)
    {
        Console.Beep();

        MessageBeep(48);

        MessageBox.Show(WarningMessage, "* WARNING *", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
    }

    /// <summary>
    /// Same body as ErrorMessage: a beep, sound code 16, then a modal box titled "* ERROR *" with
    /// the hand icon.
    /// </summary>
    internal static void ErrorMessageShow(string ErrorMessage)
    {
        Console.Beep();

        MessageBeep(16);

        MessageBox.Show(ErrorMessage, "* ERROR *", MessageBoxButtons.OK, MessageBoxIcon.Hand);
    }

    /// <summary>
    /// SetGInUUFields1 to 63 write the whole 63-value sequence into their own fields, with method n
    /// writing position n of the sequence.
    /// </summary>
    internal static void SetGInUUFields1()
    {
        atm = 0;
    }

    internal static void SetGInUUFields2()
    {
        atk = 2;
    }

    internal static void SetGInUUFields3()
    {
        ati = 10;
    }

    internal static void SetGInUUFields4()
    {
        atg = 14;
    }

    internal static void SetGInUUFields5()
    {
        ate = 18;
    }

    internal static void SetGInUUFields6()
    {
        atc = 22;
    }

    internal static void SetGInUUFields7()
    {
        ata = 28;
    }

    internal static void SetGInUUFields8()
    {
        asy = 34;
    }

    internal static void SetGInUUFields9()
    {
        asw = 19778;
    }

    internal static void SetGInUUFields10()
    {
        asu = 24;
    }

    internal static void SetGInUUFields11()
    {
        ass = 12;
    }

    internal static void SetGInUUFields12()
    {
        asq = 8;
    }

    internal static void SetGInUUFields13()
    {
        aso = 4;
    }

    internal static void SetGInUUFields14()
    {
        asm = 0;
    }

    internal static void SetGInUUFields15()
    {
        ask = 16711680;
    }

    internal static void SetGInUUFields16()
    {
        asi = 65280;
    }

    internal static void SetGInUUFields17()
    {
        asg = 255;
    }

    internal static void SetGInUUFields18()
    {
        ase = 16;
    }

    internal static void SetGInUUFields19()
    {
        asc = 8;
    }

    internal static void SetGInUUFields20()
    {
        asa = 0;
    }

    internal static void SetGInUUFields21()
    {
        ary = 128;
    }

    internal static void SetGInUUFields22()
    {
        arw = 64;
    }

    internal static void SetGInUUFields23()
    {
        aru = 32;
    }

    internal static void SetGInUUFields24()
    {
        ars = 16;
    }

    internal static void SetGInUUFields25()
    {
        arq = 8;
    }

    internal static void SetGInUUFields26()
    {
        aro = 4;
    }

    internal static void SetGInUUFields27()
    {
        arm = 2;
    }

    internal static void SetGInUUFields28()
    {
        ark = 1;
    }

    internal static void SetGInUUFields29()
    {
        ari = 98;
    }

    internal static void SetGInUUFields30()
    {
        arg = 50;
    }

    internal static void SetGInUUFields31()
    {
        are = 14854;
    }

    internal static void SetGInUUFields32()
    {
        // Position 32 of the sequence holds the 64-bit literal; see SetBeingCalledStackType.
        arc = 8589934591L;
    }

    internal static void SetGInUUFields33()
    {
        ara = 0;
    }

    internal static void SetGInUUFields34()
    {
        aqy = 512;
    }

    internal static void SetGInUUFields35()
    {
        aqw = 4;
    }

    internal static void SetGInUUFields36()
    {
        aqu = 6;
    }

    internal static void SetGInUUFields37()
    {
        aqs = 21;
    }

    internal static void SetGInUUFields38()
    {
        aqq = 192;
    }

    internal static void SetGInUUFields39()
    {
        aqo = 192;
    }

    internal static void SetGInUUFields40()
    {
        aqm = 0;
    }

    internal static void SetGInUUFields41()
    {
        aqk = 0;
    }

    internal static void SetGInUUFields42()
    {
        aqi = 16;
    }

    internal static void SetGInUUFields43()
    {
        aqg = 1;
    }

    internal static void SetGInUUFields44()
    {
        aqe = 1;
    }

    internal static void SetGInUUFields45()
    {
        aqc = 17;
    }

    internal static void SetGInUUFields46()
    {
        aqa = 2;
    }

    internal static void SetGInUUFields47()
    {
        apy = 2;
    }

    internal static void SetGInUUFields48()
    {
        apw = 18;
    }

    internal static void SetGInUUFields49()
    {
        apu = 4;
    }

    internal static void SetGInUUFields50()
    {
        aps = 4;
    }

    internal static void SetGInUUFields51()
    {
        apq = 20;
    }

    internal static void SetGInUUFields52()
    {
        apo = 7;
    }

    internal static void SetGInUUFields53()
    {
        apm = 7;
    }

    internal static void SetGInUUFields54()
    {
        apk = 23;
    }

    internal static void SetGInUUFields55()
    {
        api = 8;
    }

    internal static void SetGInUUFields56()
    {
        apg = 8;
    }

    internal static void SetGInUUFields57()
    {
        ape = 24;
    }

    internal static void SetGInUUFields58()
    {
        apc = 48;
    }

    internal static void SetGInUUFields59()
    {
        apa = 48;
    }

    internal static void SetGInUUFields60()
    {
        aoy = 64;
    }

    internal static void SetGInUUFields61()
    {
        aow = 49;
    }

    internal static void SetGInUUFields62()
    {
        aou = 49;
    }

    internal static void SetGInUUFields63()
    {
        aos = 65;
    }

    /// <summary>
    /// Another copy of the error-box helper; like the others, it blocks until the box is dismissed.
    /// </summary>
    internal static void ErrorMessageOut(string ErrorMessage)
    {
        Console.Beep();

        MessageBeep(16);

        MessageBox.Show(ErrorMessage, "* ERROR *", MessageBoxButtons.OK, MessageBoxIcon.Hand);
    }

    /// <summary>
    /// SetGInFields1 to 63 repeat SetGInUUFields1 to 63 value for value, writing into a separate
    /// set of fields.
    /// </summary>
    internal static void SetGInFields1()
    {
        ayo = 0;
    }

    internal static void SetGInFields2()
    {
        aym = 2;
    }

    internal static void SetGInFields3()
    {
        ayk = 10;
    }

    internal static void SetGInFields4()
    {
        ayi = 14;
    }

    internal static void SetGInFields5()
    {
        ayg = 18;
    }

    internal static void SetGInFields6()
    {
        aye = 22;
    }

    internal static void SetGInFields7()
    {
        ayc = 28;
    }

    internal static void SetGInFields8()
    {
        aya = 34;
    }

    internal static void SetGInFields9()
    {
        axy = 19778;
    }

    internal static void SetGInFields10()
    {
        axw = 24;
    }

    internal static void SetGInFields11()
    {
        axu = 12;
    }

    internal static void SetGInFields12()
    {
        axs = 8;
    }

    internal static void SetGInFields13()
    {
        axq = 4;
    }

    internal static void SetGInFields14()
    {
        axo = 0;
    }

    internal static void SetGInFields15()
    {
        axm = 16711680;
    }

    internal static void SetGInFields16()
    {
        axk = 65280;
    }

    internal static void SetGInFields17()
    {
        axi = 255;
    }

    internal static void SetGInFields18()
    {
        axg = 16;
    }

    internal static void SetGInFields19()
    {
        axe = 8;
    }

    internal static void SetGInFields20()
    {
        axc = 0;
    }

    internal static void SetGInFields21()
    {
        axa = 128;
    }

    internal static void SetGInFields22()
    {
        awy = 64;
    }

    internal static void SetGInFields23()
    {
        aww = 32;
    }

    internal static void SetGInFields24()
    {
        awu = 16;
    }

    internal static void SetGInFields25()
    {
        aws = 8;
    }

    internal static void SetGInFields26()
    {
        awq = 4;
    }

    internal static void SetGInFields27()
    {
        awo = 2;
    }

    internal static void SetGInFields28()
    {
        awm = 1;
    }

    internal static void SetGInFields29()
    {
        awk = 98;
    }

    internal static void SetGInFields30()
    {
        awi = 50;
    }

    internal static void SetGInFields31()
    {
        awg = 14854;
    }

    internal static void SetGInFields32()
    {
        awe = 8589934591L;
    }

    internal static void SetGInFields33()
    {
        awc = 0;
    }

    internal static void SetGInFields34()
    {
        awa = 512;
    }

    internal static void SetGInFields35()
    {
        avy = 4;
    }

    internal static void SetGInFields36()
    {
        avw = 6;
    }

    internal static void SetGInFields37()
    {
        avu = 21;
    }

    internal static void SetGInFields38()
    {
        avs = 192;
    }

    internal static void SetGInFields39()
    {
        avq = 192;
    }

    internal static void SetGInFields40()
    {
        avo = 0;
    }

    internal static void SetGInFields41()
    {
        avm = 0;
    }

    internal static void SetGInFields42()
    {
        avk = 16;
    }

    internal static void SetGInFields43()
    {
        avi = 1;
    }

    internal static void SetGInFields44()
    {
        avg = 1;
    }

    internal static void SetGInFields45()
    {
        ave = 17;
    }

    internal static void SetGInFields46()
    {
        avc = 2;
    }

    internal static void SetGInFields47()
    {
        ava = 2;
    }

    internal static void SetGInFields48()
    {
        auy = 18;
    }

    internal static void SetGInFields49()
    {
        auw = 4;
    }

    internal static void SetGInFields50()
    {
        auu = 4;
    }

    internal static void SetGInFields51()
    {
        aus = 20;
    }

    internal static void SetGInFields52()
    {
        auq = 7;
    }

    internal static void SetGInFields53()
    {
        auo = 7;
    }

    internal static void SetGInFields54()
    {
        aum = 23;
    }

    internal static void SetGInFields55()
    {
        auk = 8;
    }

    internal static void SetGInFields56()
    {
        aui = 8;
    }

    internal static void SetGInFields57()
    {
        aug = 24;
    }

    internal static void SetGInFields58()
    {
        aue = 48;
    }

    internal static void SetGInFields59()
    {
        auc = 48;
    }

    internal static void SetGInFields60()
    {
        aua = 64;
    }

    internal static void SetGInFields61()
    {
        aty = 49;
    }

    internal static void SetGInFields62()
    {
        atw = 49;
    }

    internal static void SetGInFields63()
    {
        atu = 65;
    }

    /// <summary>
    /// Same three calls as WarningMessage.
    /// </summary>
    internal static void WarningMessageDo(string WarningMessage)
    {
        Console.Beep();

        MessageBeep(48);

        MessageBox.Show(WarningMessage, "* WARNING *", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
    }

    /// <summary>
    /// Same three calls as ErrorMessage.
    /// </summary>
    internal static void ErrorMessageDo(string ErrorMessage)
    {
        Console.Beep();

        MessageBeep(16);

        MessageBox.Show(ErrorMessage, "* ERROR *", MessageBoxButtons.OK, MessageBoxIcon.Hand);
    }

    /// <summary>
    /// The MarshalAs attribute makes the bool cross an interop boundary as a single byte, 1 or 0,
    /// instead of the default four-byte Windows BOOL.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool CheckPassword(string Password)
    {
        // A new machine has no password stored yet: the factory password is stored first, once.
        if (!IsPasswordStored())
        {
            // RestoreFactoryPassword runs only when IsPasswordStored reports nothing, so an
            // existing password is never overwritten by this path.
            RestoreFactoryPassword();
        }
        // Checked again rather than assumed, so if the factory restore left no value, the method
        // falls through to return false instead of reading the registry.
        if (IsPasswordStored())
        {
            // The entered password goes through HashPassword before comparison. The registry value
            // "appdata" holds the HashPassword output saved by StorePassword, not the plain text.
            byte[] enteredData = HashPassword(Password);
            // OpenSubKey with one argument opens the key read-only, which is all the comparison
            // needs, so checking a password does not require write rights to HKEY_LOCAL_MACHINE.
            RegistryKey passwordKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\RenbeZa\\SWDLA\\1.00");
            // GetValue returns object, and this cast expects the binary value that StorePassword
            // writes with RegistryValueKind.Binary.
            byte[] storedData = (byte[])passwordKey.GetValue("appdata");
            passwordKey.Close();
            // Lengths are compared first, and a digest of a different length fails at once; for
            // example, a 20-byte stored value against a 32-byte entered one returns false without
            // any byte being compared.
            int iLength = storedData.Length;
            if (iLength == enteredData.Length)
            {
                bool bMatch = true;
                // The loop visits every byte even after a mismatch, so the work done does not
                // depend on where the first difference is. For stored {1,2,3} and entered {1,9,3},
                // bMatch turns false at index 1 and the loop still reads index 2.
                for (int i = 0; i < iLength; i++)
                {
                    if (storedData[i] != enteredData[i])
                        bMatch = false;
                }
                return bMatch;
            }
            return false;
        }
        // Reached only when no password is stored even after the restore attempt.
        return false;
    }

    /// <summary>
    /// Writes the HashPassword form of sNewPW as a binary "appdata" value. Returns false if any registry
    /// step throws. Writing under HKEY_LOCAL_MACHINE normally needs administrator rights.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool StorePassword(string sNewPW)
    {
        // Declared outside the try so the finally block can see it; it stays null if CreateSubKey
        // throws, and the null check then skips Close.
        RegistryKey key = null;
        // Encoded before the try, so any exception from HashPassword reaches the caller rather than
        // becoming false.
        byte[] newData = HashPassword(sNewPW);
        try
        {
            // The whole version key is deleted and recreated, so every value under it, not only
            // "appdata", is dropped on each store.
            if (IsPasswordStored())
            {
                // DeleteSubKey throws if the key still has subkeys or the caller lacks rights; the
                // catch turns that into false, and the old password remains.
                Registry.LocalMachine.DeleteSubKey("SOFTWARE\\RenbeZa\\SWDLA\\1.00");
            }
            // If this call or SetValue throws after the delete succeeded, the method returns false
            // with no password stored, and the next CheckPassword call takes the factory-restore
            // path.
            key = Registry.LocalMachine.CreateSubKey("SOFTWARE\\RenbeZa\\SWDLA\\1.00", RegistryKeyPermissionCheck.ReadWriteSubTree);
            // Stored as raw bytes, which is the form CheckPassword reads back and compares byte by
            // byte.
            key.SetValue("appdata", newData, RegistryValueKind.Binary);
            // The finally block still runs after this return, so the key is closed on success too.
            return true;
        }
        catch (Exception)
        {
            // Every exception type collapses to false, so callers get no detail about which
            // registry step failed.
            return false;
        }
        finally
        {
            if (key != null)
                key.Close();
        }
    }

    /// <summary>
    /// SetchkResultUFields1 to 3 clear three bool fields; the numeric run for this name starts at
    /// SetchkResultUFields4.
    /// </summary>
    internal static void SetchkResultUFields1()
    {
        ayu = false;
    }

    internal static void SetchkResultUFields2()
    {
        ays = false;
    }

    internal static void SetchkResultUFields3()
    {
        ayq = false;
    }

    /// <summary>
    /// SetGInUUFields77 to 139 write the same 63 values again, into fields distinct from those of
    /// SetGInUUFields1 to 63, with method n writing position n minus 76.
    /// </summary>
    internal static void SetGInUUFields77()
    {
        bim = 0;
    }

    internal static void SetGInUUFields78()
    {
        bik = 2;
    }

    internal static void SetGInUUFields79()
    {
        bii = 10;
    }

    internal static void SetGInUUFields80()
    {
        big = 14;
    }

    internal static void SetGInUUFields81()
    {
        bie = 18;
    }

    internal static void SetGInUUFields82()
    {
        bic = 22;
    }

    internal static void SetGInUUFields83()
    {
        bia = 28;
    }

    internal static void SetGInUUFields84()
    {
        bhy = 34;
    }

    internal static void SetGInUUFields85()
    {
        bhw = 19778;
    }

    internal static void SetGInUUFields86()
    {
        bhu = 24;
    }

    internal static void SetGInUUFields87()
    {
        bhs = 12;
    }

    internal static void SetGInUUFields88()
    {
        bhq = 8;
    }

    internal static void SetGInUUFields89()
    {
        bho = 4;
    }

    internal static void SetGInUUFields90()
    {
        bhm = 0;
    }

    internal static void SetGInUUFields91()
    {
        bhk = 16711680;
    }

    internal static void SetGInUUFields92()
    {
        bhi = 65280;
    }

    internal static void SetGInUUFields93()
    {
        bhg = 255;
    }

    internal static void SetGInUUFields94()
    {
        bhe = 16;
    }

    internal static void SetGInUUFields95()
    {
        bhc = 8;
    }

    internal static void SetGInUUFields96()
    {
        bha = 0;
    }

    internal static void SetGInUUFields97()
    {
        bgy = 128;
    }

    internal static void SetGInUUFields98()
    {
        bgw = 64;
    }

    internal static void SetGInUUFields99()
    {
        bgu = 32;
    }

    internal static void SetGInUUFields100()
    {
        bgs = 16;
    }

    internal static void SetGInUUFields101()
    {
        bgq = 8;
    }

    internal static void SetGInUUFields102()
    {
        bgo = 4;
    }

    internal static void SetGInUUFields103()
    {
        bgm = 2;
    }

    internal static void SetGInUUFields104()
    {
        bgk = 1;
    }

    internal static void SetGInUUFields105()
    {
        bgi = 98;
    }

    internal static void SetGInUUFields106()
    {
        bgg = 50;
    }

    internal static void SetGInUUFields107()
    {
        bge = 14854;
    }

    internal static void SetGInUUFields108()
    {
        bgc = 8589934591L;
    }

    internal static void SetGInUUFields109()
    {
        bga = 0;
    }

    internal static void SetGInUUFields110()
    {
        bfy = 512;
    }

    internal static void SetGInUUFields111()
    {
        bfw = 4;
    }

    internal static void SetGInUUFields112()
    {
        bfu = 6;
    }

    internal static void SetGInUUFields113()
    {
        bfs = 21;
    }

    internal static void SetGInUUFields114()
    {
        bfq = 192;
    }

    internal static void SetGInUUFields115()
    {
        bfo = 192;
    }

    internal static void SetGInUUFields116()
    {
        bfm = 0;
    }

    internal static void SetGInUUFields117()
    {
        bfk = 0;
    }

    internal static void SetGInUUFields118()
    {
        bfi = 16;
    }

    internal static void SetGInUUFields119()
    {
        bfg = 1;
    }

    internal static void SetGInUUFields120()
    {
        bfe = 1;
    }

    internal static void SetGInUUFields121()
    {
        bfc = 17;
    }

    internal static void SetGInUUFields122()
    {
        bfa = 2;
    }

    internal static void SetGInUUFields123()
    {
        bey = 2;
    }

    internal static void SetGInUUFields124()
    {
        bew = 18;
    }

    internal static void SetGInUUFields125()
    {
        beu = 4;
    }

    internal static void SetGInUUFields126()
    {
        bes = 4;
    }

    internal static void SetGInUUFields127()
    {
        beq = 20;
    }

    internal static void SetGInUUFields128()
    {
        beo = 7;
    }

    internal static void SetGInUUFields129()
    {
        bem = 7;
    }

    internal static void SetGInUUFields130()
    {
        bek = 23;
    }

    internal static void SetGInUUFields131()
    {
        bei = 8;
    }

    internal static void SetGInUUFields132()
    {
        beg = 8;
    }

    internal static void SetGInUUFields133()
    {
        bee = 24;
    }

    internal static void SetGInUUFields134()
    {
        bec = 48;
    }

    internal static void SetGInUUFields135()
    {
        bea = 48;
    }

    internal static void SetGInUUFields136()
    {
        bdy = 64;
    }

    internal static void SetGInUUFields137()
    {
        bdw = 49;
    }

    internal static void SetGInUUFields138()
    {
        bdu = 49;
    }

    internal static void SetGInUUFields139()
    {
        bds = 65;
    }

    /// <summary>
    /// Same three calls as WarningMessage.
    /// </summary>
    internal static void WarningMessageGet(string WarningMessage)
    {
        Console.Beep();

        MessageBeep(48);

        MessageBox.Show(WarningMessage, "* WARNING *", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
    }

    /// <summary>
    /// SetchkResultUFields4 to 66 hold the 63-value sequence shifted by three in numbering: method
    /// n writes position n minus 3, so SetchkResultUFields12 writes 19778, the 9th value.
    /// </summary>
    internal static void SetchkResultUFields4()
    {
        bno = 0;
    }

    internal static void SetchkResultUFields5()
    {
        bnm = 2;
    }

    internal static void SetchkResultUFields6()
    {
        bnk = 10;
    }

    internal static void SetchkResultUFields7()
    {
        bni = 14;
    }

    internal static void SetchkResultUFields8()
    {
        bng = 18;
    }

    internal static void SetchkResultUFields9()
    {
        bne = 22;
    }

    internal static void SetchkResultUFields10()
    {
        bnc = 28;
    }

    internal static void SetchkResultUFields11()
    {
        bna = 34;
    }

    internal static void SetchkResultUFields12()
    {
        bmy = 19778;
    }

    internal static void SetchkResultUFields13()
    {
        bmw = 24;
    }

    internal static void SetchkResultUFields14()
    {
        bmu = 12;
    }

    internal static void SetchkResultUFields15()
    {
        bms = 8;
    }

    internal static void SetchkResultUFields16()
    {
        bmq = 4;
    }

    internal static void SetchkResultUFields17()
    {
        bmo = 0;
    }

    internal static void SetchkResultUFields18()
    {
        bmm = 16711680;
    }

    internal static void SetchkResultUFields19()
    {
        bmk = 65280;
    }

    internal static void SetchkResultUFields20()
    {
        bmi = 255;
    }

    internal static void SetchkResultUFields21()
    {
        bmg = 16;
    }

    internal static void SetchkResultUFields22()
    {
        bme = 8;
    }

    internal static void SetchkResultUFields23()
    {
        bmc = 0;
    }

    internal static void SetchkResultUFields24()
    {
        bma = 128;
    }

    internal static void SetchkResultUFields25()
    {
        bly = 64;
    }

    internal static void SetchkResultUFields26()
    {
        blw = 32;
    }

    internal static void SetchkResultUFields27()
    {
        blu = 16;
    }

    internal static void SetchkResultUFields28()
    {
        bls = 8;
    }

    internal static void SetchkResultUFields29()
    {
        blq = 4;
    }

    internal static void SetchkResultUFields30()
    {
        blo = 2;
    }

    internal static void SetchkResultUFields31()
    {
        blm = 1;
    }

    internal static void SetchkResultUFields32()
    {
        blk = 98;
    }

    internal static void SetchkResultUFields33()
    {
        bli = 50;
    }

    internal static void SetchkResultUFields34()
    {
        blg = 14854;
    }

    internal static void SetchkResultUFields35()
    {
        ble = 8589934591L;
    }

    internal static void SetchkResultUFields36()
    {
        blc = 0;
    }

    internal static void SetchkResultUFields37()
    {
        bla = 512;
    }

    internal static void SetchkResultUFields38()
    {
        bky = 4;
    }

    internal static void SetchkResultUFields39()
    {
        bkw = 6;
    }

    internal static void SetchkResultUFields40()
    {
        bku = 21;
    }

    internal static void SetchkResultUFields41()
    {
        bks = 192;
    }

    internal static void SetchkResultUFields42()
    {
        bkq = 192;
    }

    internal static void SetchkResultUFields43()
    {
        bko = 0;
    }

    internal static void SetchkResultUFields44()
    {
        bkm = 0;
    }

    internal static void SetchkResultUFields45()
    {
        bkk = 16;
    }

    internal static void SetchkResultUFields46()
    {
        bki = 1;
    }

    internal static void SetchkResultUFields47()
    {
        bkg = 1;
    }

    internal static void SetchkResultUFields48()
    {
        bke = 17;
    }

    internal static void SetchkResultUFields49()
    {
        bkc = 2;
    }

    internal static void SetchkResultUFields50()
    {
        bka = 2;
    }

    internal static void SetchkResultUFields51()
    {
        bjy = 18;
    }

    internal static void SetchkResultUFields52()
    {
        bjw = 4;
    }

    internal static void SetchkResultUFields53()
    {
        bju = 4;
    }

    internal static void SetchkResultUFields54()
    {
        bjs = 20;
    }

    internal static void SetchkResultUFields55()
    {
        bjq = 7;
    }

    internal static void SetchkResultUFields56()
    {
        bjo = 7;
    }

    internal static void SetchkResultUFields57()
    {
        bjm = 23;
    }

    internal static void SetchkResultUFields58()
    {
        bjk = 8;
    }

    internal static void SetchkResultUFields59()
    {
        bji = 8;
    }

    internal static void SetchkResultUFields60()
    {
        bjg = 24;
    }

    internal static void SetchkResultUFields61()
    {
        bje = 48;
    }

    internal static void SetchkResultUFields62()
    {
        bjc = 48;
    }

    internal static void SetchkResultUFields63()
    {
        bja = 64;
    }

    internal static void SetchkResultUFields64()
    {
        biy = 49;
    }

    internal static void SetchkResultUFields65()
    {
        biw = 49;
    }

    internal static void SetchkResultUFields66()
    {
        biu = 65;
    }

    internal static string ConvertSByteToChar(sbyte c)
    {
        return ((char)c).ToString();
    }

    /// <summary>
    /// Despite its name, this shows the warning variant: sound code 48, the "* WARNING *" title and
    /// the exclamation icon.
    /// </summary>
    internal static void ErrorMessageGU(string WarningMessage)
    {
        Console.Beep();

        MessageBeep(48);

        MessageBox.Show(WarningMessage, "* WARNING *", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
    }

    /// <summary>
    /// Another copy of the error box; the method name plays no part in the title, which is "* ERROR
    /// *" as in the others.
    /// </summary>
    internal static void ErrorMessageGet_DECT_SW_Version_Title(string ErrorMessage)
    {
        Console.Beep();

        MessageBeep(16);

        MessageBox.Show(ErrorMessage, "* ERROR *", MessageBoxButtons.OK, MessageBoxIcon.Hand);
    }

    /// <summary>
    /// A plain additive checksum, not a polynomial CRC: it sums the bytes from index 4 up to iSize
    /// - 1, leaving the first four bytes out of the total. For Data {7,7,7,7,1,2,3} and iSize 7,
    /// the result is 6; with iSize 4 or less, the loop does not run and 0 comes back.
    /// </summary>
    internal static uint CalculateCrcFromSourceData(byte[] Data, int iSize)
    {
        int i;
        uint uiCalculatedCrc = 0;
        // An iSize above Data.Length makes Data[i] throw IndexOutOfRangeException; byte order does
        // not matter, since addition gives the same total in any order.
        for (i = 4; i < iSize; i++)
            uiCalculatedCrc = Data[i] + uiCalculatedCrc;
        // The uint total wraps modulo 2^32 in the default unchecked context, so very large inputs
        // roll over instead of throwing.
        return uiCalculatedCrc;
    }

    internal static void InvalidateFileECC()
    {
        bis = false;
    }

    internal static void InvalidateDongle()
    {
        biq = false;
    }

    internal static void InvalidateFileCRC32()
    {
        bio = false;
    }

    /// <summary>
    /// The Archnri setters, from SetArchnriOddDataStackStackID to
    /// SetArchnriQBYTE270LISTOPTStackStackID, write the same 63-value sequence in the same order as
    /// SetGInFields1 to 63.
    /// </summary>
    internal static void SetArchnriOddDataStackStackID()
    {
        bsq = 0;
    }

    internal static void SetArchnriQByte21StackStackID()
    {
        bso = 2;
    }

    internal static void SetArchnriQByte89StackStackID()
    {
        bsm = 10;
    }

    internal static void SetArchnriQByte1337StackStackID()
    {
        bsk = 14;
    }

    internal static void SetArchnriByteperseg2iOddValueStackStackID()
    {
        bsi = 18;
    }

    internal static void SetArchnriByteperseg2iEvenValueStackStackID()
    {
        bsg = 22;
    }

    internal static void SetArchnriActualwordcountStackStackID()
    {
        bse = 28;
    }

    internal static void SetArchnriTimingParameterOnIStackStackID()
    {
        bsc = 34;
    }

    internal static void SetArchnriSwitchPN31OffBeginParameterStackStackID()
    {
        bsa = 19778;
    }

    internal static void SetArchnriLGPBLKRDEventCodeStackStackID()
    {
        bry = 24;
    }

    internal static void SetArchnriDPARAMMSKLINEStackStackID()
    {
        brw = 12;
    }

    internal static void SetArchnriDPARAMPBIMBLINEStackStackID()
    {
        bru = 8;
    }

    internal static void SetArchnriHOTLINEMAStackStackID()
    {
        brs = 4;
    }

    internal static void SetArchnriMSKLINEStackStackID()
    {
        brq = 0;
    }

    internal static void SetArchnriMSK51VCIMSK44VCIStackStackID()
    {
        bro = 16711680;
    }

    internal static void SetArchnriADCLEVEL4StackStackID()
    {
        brm = 65280;
    }

    internal static void SetArchnriADCLEVEL4MPResetAppearLelvelStackStackID()
    {
        brk = 255;
    }

    internal static void SetArchnriEITENStackStackID()
    {
        bri = 16;
    }

    internal static void SetArchnriEITSTStackStackID()
    {
        brg = 8;
    }

    internal static void SetArchnriEVENStackStackID()
    {
        bre = 0;
    }

    internal static void SetArchnriSETxStackStackID()
    {
        brc = 128;
    }

    internal static void SetArchnriCLASSESStackStackID()
    {
        bra = 64;
    }

    internal static void SetArchnriMAVOLStackStackID()
    {
        bqy = 32;
    }

    internal static void SetArchnriMAVOLSTStackStackID()
    {
        bqw = 16;
    }

    internal static void SetArchnriQBYTE1315hi4StackStackID()
    {
        bqu = 8;
    }

    internal static void SetArchnriQBYTE1315lo4StackStackID()
    {
        bqs = 4;
    }

    internal static void SetArchnriSpseStackStackID()
    {
        bqq = 2;
    }

    internal static void SetArchnriLCLConjugateValueStackStackID()
    {
        bqo = 1;
    }

    internal static void SetArchnriLCLPositiveValueStackStackID()
    {
        bqm = 98;
    }

    internal static void SetArchnriLCLNegativeValueStackStackID()
    {
        bqk = 50;
    }

    internal static void SetArchnriLCLElementjStackStackID()
    {
        bqi = 14854;
    }

    internal static void SetArchnriPalNtsc16BitLog8bitExpVideoStackStackID()
    {
        bqg = 8589934591L;
    }

    internal static void SetArchnriQBYTE241251StackStackID()
    {
        bqe = 0;
    }

    internal static void SetArchnriT18MsecDelayStackStackID()
    {
        bqc = 512;
    }

    internal static void SetArchnriIVALMSKHI4StackStackID()
    {
        bqa = 4;
    }

    internal static void SetArchnriIVALMSKLO4StackStackID()
    {
        bpy = 6;
    }

    internal static void SetArchnriIVALLHI4StackStackID()
    {
        bpw = 21;
    }

    internal static void SetArchnriIVALLLO4StackStackID()
    {
        bpu = 192;
    }

    internal static void SetArchnriIVALDHI4StackStackID()
    {
        bps = 192;
    }

    internal static void SetArchnriIVALDLO4StackStackID()
    {
        bpq = 0;
    }

    internal static void SetArchnriQBYTE396HDIETMStackStackID()
    {
        bpo = 0;
    }

    internal static void SetArchnriQBYTE395CELLStackStackID()
    {
        bpm = 16;
    }

    internal static void SetArchnriQBYTE394CELLStackStackID()
    {
        bpk = 1;
    }

    internal static void SetArchnriQBYTE384STACKColumnStackStackID()
    {
        bpi = 1;
    }

    internal static void SetArchnriQBYTE384STACKDoveTailStackStackID()
    {
        bpg = 17;
    }

    internal static void SetArchnriQBYTE269STACKAplixStackStackID()
    {
        bpe = 2;
    }

    internal static void SetArchnriQBYTE269STACKSpareStackStackID()
    {
        bpc = 2;
    }

    internal static void SetArchnriRdiReverseModulationStackStackID()
    {
        bpa = 18;
    }

    internal static void SetArchnriNM1VideoPerformanceStackStackID()
    {
        boy = 4;
    }

    internal static void SetArchnriNM1VideoRateStackStackID()
    {
        bow = 4;
    }

    internal static void SetArchnriTERMRATEStackStackID()
    {
        bou = 20;
    }

    internal static void SetArchnriHIGH2467StackStackID()
    {
        bos = 7;
    }

    internal static void SetArchnriLOW013467StackStackID()
    {
        boq = 7;
    }

    internal static void SetArchnriLCAMmodelselectStackStackID()
    {
        boo = 23;
    }

    internal static void SetArchnriLCClampLinuStackStackID()
    {
        bom = 8;
    }

    internal static void SetArchnriLCClampREGayStackStackID()
    {
        bok = 8;
    }

    internal static void SetArchnriLCClampREGdisStackStackID()
    {
        boi = 24;
    }

    internal static void SetArchnriQBYTE268HI4StackStackID()
    {
        bog = 48;
    }

    internal static void SetArchnriQBYTE268LO4StackStackID()
    {
        boe = 48;
    }

    internal static void SetArchnriQBYTE271ALWAYSStackStackID()
    {
        boc = 64;
    }

    internal static void SetArchnriQBYTE271OFF4StackStackID()
    {
        boa = 49;
    }

    internal static void SetArchnriQBYTE270OFF4StackStackID()
    {
        bny = 49;
    }

    internal static void SetArchnriQBYTE270LISTOPTStackStackID()
    {
        bnw = 65;
    }

    /// <summary>
    /// Same conversion as ConvertSByteToChar, including the sign extension of negative inputs.
    /// </summary>
    internal static string ConvertSByteToCharARCHNRI(sbyte c)
    {
        return ((char)c).ToString();
    }

    /// <summary>
    /// The warning variant in spite of the ECC name: sound code 48 and the exclamation box.
    /// </summary>
    internal static void ErrorMessageECC(string WarningMessage)
    {
        Console.Beep();

        MessageBeep(48);

        MessageBox.Show(WarningMessage, "* WARNING *", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
    }

    /// <summary>
    /// The error-box variant, with sound code 16 and the hand icon.
    /// </summary>
    internal static void ErrorMessageECCd(string ErrorMessage)
    {
        Console.Beep();

        MessageBeep(16);

        MessageBox.Show(ErrorMessage, "* ERROR *", MessageBoxButtons.OK, MessageBoxIcon.Hand);
    }

    /// <summary>
    /// Returns 0 for black or 1 for white for pixel x of one line of a 1-bit-per-pixel image, where
    /// the leftmost pixel of each byte is its high bit. Because x is a byte, only the first 256
    /// pixels, bytes 0 to 31 of line_buf, can be addressed. rgb_table must point at a valid
    /// tagRGBQUAD, and the method needs an unsafe build.
    /// </summary>
    internal static unsafe byte GetBitColor(byte[] line_buf, MR300_SWDL.LogoOperations.tagRGBQUAD* rgb_table, byte x)
    {
        byte Color;
        int i;
        byte mask;
        byte bitOffset;
        const byte Black = 0;
        const byte White = 1;
        // Example: x = 13 gives byteIndex 1 and bitOffset 5.
        byte byteIndex = (byte)(x / 8);
        mask = 0x80;
        i = 0;
        bitOffset = (byte)(x % 8);
        // Halving the 0x80 mask once per bit of offset moves it right: for bitOffset 5 it goes
        // 0x80, 0x40, 0x20, 0x10, 0x08, 0x04, testing the sixth bit from the left. For bitOffset
        // 0, the loop is skipped and the high bit is tested.
        if (bitOffset > 0)
        {
            do
            {
                mask = (byte)(mask / 2);
                i = i + 1;
            }
            while (i < bitOffset);
        }

        // A clear bit reads as Black (0) and a set bit as White (1), before the palette adjustment
        // below.
        if ((line_buf[byteIndex] & mask) == 0)
            Color = Black;
        else
            Color = White;

        // Only the red channel of the entry rgb_table points to is tested: a nonzero red keeps the
        // raw bit value, while a zero red inverts it.
        if (rgb_table->rgbRed != 0)
            return Color;

        // Example: the bit is set, so Color is 1, and the entry's red is 0, so this returns Black
        // (0).
        return Color == 1 ? Black : White;
    }

    /// <summary>
    /// Packs the bitmap samples into bytes, eight per byte, first sample in the high bit. Each
    /// column is walked top to bottom before the next column starts, so bitmap is indexed [column,
    /// row]. packed must hold width*height/8 bytes.
    /// </summary>
    internal static void EvaluateLogoData(byte[,] bitmap, ref byte[] packed, ref MR300_SWDL.LogoOperations.BITMAPINFOHEADER info_header)
    {
        byte currentByte;
        uint row;
        MR300_SWDL.LogoOperations.BITMAPINFOHEADER cache;
        uint column;
        int bitCount;
        int iCount = 0;
        bitCount = 0;
        currentByte = 0;
        int outputIndex = 0;
        column = 0;
        // biWidth is read through cache, which is refreshed after every column, while the row loop
        // compares against info_header.biHeight directly; both read the same ref parameter, which
        // this method never writes.
        cache = info_header;
        if (cache.biWidth > 0)
        {
            do
            {
                row = 0;
                if (cache.biHeight > 0)
                {
                    do
                    {
                        // A nonzero sample sets the low bit, and the doubling below then moves it
                        // up one place per following sample.
                        if (bitmap[column, row] != 0) { currentByte = (byte)(currentByte + 1); }

                        // On the eighth sample the byte is complete and is stored without a final
                        // shift. Trace for samples 1,0,0,0,0,0,0,1: the first 1 is doubled seven
                        // times to 128, and the last sample adds 1, so 129 is stored.
                        if (bitCount == 7)
                        {
                            // Storing happens only here, so a final group of fewer than eight
                            // samples is never written; for example, 10 samples store one byte and
                            // drop the last two.
                            packed[outputIndex] = currentByte;
                            outputIndex = outputIndex + 1;
                            bitCount = 0;
                            currentByte = 0;
                            iCount = iCount + 1;
                        }
                        else
                        {
                            // currentByte is a byte, so the cast would drop any bit pushed above
                            // bit 7, but with eight samples per byte the value never exceeds 255.
                            currentByte = (byte)(currentByte * 2);
                            bitCount = bitCount + 1;
                        }

                        if (iCount == 10) { iCount = 0; }

                        row = row + 1;
                    }
                    while (row < info_header.biHeight);
                }

                // A width or height of zero leaves packed untouched, because the outer or inner
                // guard skips the loops.
                column = column + 1;
                cache = info_header;
            }
            while (column < cache.biWidth);
        }
    }

    /// <summary>
    /// On success, image gets a lead byte of 165 followed by 456 bytes from the decoded buffer.
    /// Width and height come back boxed in the ref parameters. Returns false and leaves image and
    /// both refs untouched when DecodeBlackAndWhiteBmp reports failure.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool FileToBmp(byte[] image, ref System.ValueType uiWidth, ref System.ValueType dwHeight, byte[] FileBuffer)
    {
        MR300_SWDL.LogoOperations.BITMAPINFOHEADER bmih;
        byte[] bitmap_image;
        // 500 bytes are allocated for the decoder. The array is passed by ref, so
        // DecodeBlackAndWhiteBmp may hand back a different array, and the copy below reads
        // whichever array bitmap_image holds at that point.
        bitmap_image = new byte[500];
        bmih = new MR300_SWDL.LogoOperations.BITMAPINFOHEADER();
        // bmih starts as a default header and is filled only through this call; its width and
        // height are used only when the call returns true.
        if (DecodeBlackAndWhiteBmp(FileBuffer, ref bitmap_image, ref bmih))
        {
            image[0] = 165;
            // Copies 456 bytes into image starting at index 1, so image needs at least 457 bytes
            // and the decoded buffer at least 456, or Array.Copy throws ArgumentException.
            System.Array.Copy(bitmap_image, 0, image, 1, 456);
            // Assigning to a System.ValueType parameter boxes the header field, so the caller must
            // unbox it to that field's exact type, not to a wider or narrower numeric type.
            uiWidth = bmih.biWidth;
            dwHeight = bmih.biHeight;
            return true;
        }
        else
            return false;
    }
}
