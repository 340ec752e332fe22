/*
 * Declares the process-wide static state and native entry points for a Windows Forms program. It
 * holds three independent family flags and twenty-one parallel blocks of per-image fields, Image1
 * to Image21. It also holds a small set of progress values, P/Invoke bindings into kernel32,
 * user32 and the Visual C++ runtime DLLs, and over a thousand short-named numeric and bool fields.
 * No member here has a body, so no control flow starts in this part of the class. Every member is
 * an internal static that any code in the assembly reads or writes directly, with one copy per
 * application domain. All fields read zero, false or (State)0 until something assigns them, and
 * the empty structs and the memberless State enum exist only to give the extern signatures and
 * progress fields their types.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Management;
using Microsoft.Win32;

internal partial class Module1
{
    /// <summary>
    /// The leading underscore is needed because a C# identifier cannot start with a digit. The
    /// field otherwise sits beside DECTRecognized and YodaRecognized as one of three separate
    /// flags. As a static bool it is false from type initialization until assigned, and nothing
    /// here stops more than one of the three being true at once.
    /// </summary>
    [FixedAddressValueType]
    internal static bool _240Recognized;
    /// <summary>
    /// FixedAddressValueType keeps this value-type static at one address for the life of the
    /// application domain, so a native pointer taken to it keeps reaching the live value. A plain
    /// static field carries no such promise, which is why every Image and Progress field above the
    /// extern declarations has the attribute as well.
    /// </summary>
    [FixedAddressValueType]
    internal static bool DECTRecognized;
    /// <summary>
    /// This is the third of the independent family flags. Setting it clears neither of the other
    /// two, so code that must pick exactly one family has to look at all three.
    /// </summary>
    [FixedAddressValueType]
    internal static bool YodaRecognized;

    /// <summary>
    /// This is the first of 29 byte fields, Image1MACAddress0 through Image1MACAddress28, declared
    /// one by one rather than as an array. Code that fills or copies them must name every field,
    /// because there is no index to loop over and no bounds check. A copy that stops at suffix 27
    /// leaves Image1MACAddress28 at whatever it held before. Each field holds 0 to 255 only.
    /// </summary>
    [FixedAddressValueType]
    internal static byte Image1MACAddress0;
    /// <summary>
    /// The order of these bytes is fixed only by the numeric suffix. Separate static fields have no
    /// contiguous layout, so taking the address of Image1MACAddress0 and stepping one byte forward
    /// is not guaranteed to reach this field.
    /// </summary>
    [FixedAddressValueType]
    internal static byte Image1MACAddress1;
    [FixedAddressValueType]
    internal static byte Image1MACAddress2;
    [FixedAddressValueType]
    internal static byte Image1MACAddress3;
    [FixedAddressValueType]
    internal static byte Image1MACAddress4;
    [FixedAddressValueType]
    internal static byte Image1MACAddress5;
    [FixedAddressValueType]
    internal static byte Image1MACAddress6;
    [FixedAddressValueType]
    internal static byte Image1MACAddress7;
    [FixedAddressValueType]
    internal static byte Image1MACAddress8;
    [FixedAddressValueType]
    internal static byte Image1MACAddress9;
    /// <summary>
    /// Suffixes run in steps of one with no gaps, so 10 follows 9 directly. Sorting these field
    /// names as text (reflection output sorted by name, for example) would put MACAddress10 before
    /// MACAddress2.
    /// </summary>
    [FixedAddressValueType]
    internal static byte Image1MACAddress10;
    [FixedAddressValueType]
    internal static byte Image1MACAddress11;
    [FixedAddressValueType]
    internal static byte Image1MACAddress12;
    [FixedAddressValueType]
    internal static byte Image1MACAddress13;
    [FixedAddressValueType]
    internal static byte Image1MACAddress14;
    [FixedAddressValueType]
    internal static byte Image1MACAddress15;
    [FixedAddressValueType]
    internal static byte Image1MACAddress16;
    [FixedAddressValueType]
    internal static byte Image1MACAddress17;
    [FixedAddressValueType]
    internal static byte Image1MACAddress18;
    [FixedAddressValueType]
    internal static byte Image1MACAddress19;
    [FixedAddressValueType]
    internal static byte Image1MACAddress20;
    [FixedAddressValueType]
    internal static byte Image1MACAddress21;
    [FixedAddressValueType]
    internal static byte Image1MACAddress22;
    [FixedAddressValueType]
    internal static byte Image1MACAddress23;
    [FixedAddressValueType]
    internal static byte Image1MACAddress24;
    [FixedAddressValueType]
    internal static byte Image1MACAddress25;
    [FixedAddressValueType]
    internal static byte Image1MACAddress26;
    [FixedAddressValueType]
    internal static byte Image1MACAddress27;
    /// <summary>
    /// This is the last of the 29 bytes. With suffixes 0 to 28 the count is 29, not 28, which
    /// matters to any loop bound or buffer size taken from the highest suffix.
    /// </summary>
    [FixedAddressValueType]
    internal static byte Image1MACAddress28;
    /// <summary>
    /// Image1Version is signed 32-bit, so nothing above 2,147,483,647 fits. An unsigned source
    /// value of 3,000,000,000 cast into it becomes -1,294,967,296, and an ordering test such as
    /// Image1Version &gt; 0 then treats it as smaller than 1.
    /// </summary>
    [FixedAddressValueType]
    internal static int Image1Version;
    /// <summary>
    /// Image1FWCRC uses the full unsigned 32-bit range. Comparing it with an int needs care,
    /// because C# widens a mixed uint/int comparison to long. As a result, 0xFFFFFFFF held here
    /// never equals -1 held in an int, even though both have the same 32 bits.
    /// </summary>
    [FixedAddressValueType]
    internal static uint Image1FWCRC;
    /// <summary>
    /// Image1ModelName is a 64-bit unsigned value. Turning it into bytes forces a choice of order:
    /// BitConverter.GetBytes follows the machine's endianness, which on x86 and x64 puts the lowest
    /// byte first. Shifting right by 56 and masking with 0xFF always yields the top byte whatever
    /// the machine.
    /// </summary>
    [FixedAddressValueType]
    internal static ulong Image1ModelName;
    /// <summary>
    /// Image1MaxBlockNumbers, Image1MaxRecoveryBlockSize and Image1BlockLen are three signed ints,
    /// so a negative value is storable in each. Nothing in these declarations limits one by
    /// another.
    /// </summary>
    [FixedAddressValueType]
    internal static int Image1MaxBlockNumbers;
    [FixedAddressValueType]
    internal static int Image1MaxRecoveryBlockSize;
    /// <summary>
    /// In C#'s default unchecked context, multiplying two of these int fields wraps past
    /// 2,147,483,647 without an error. For example, 70,000 blocks of 32,768 bytes gives
    /// -2,001,207,296 as an int product. Widening one operand to long first gives 2,293,760,000.
    /// </summary>
    [FixedAddressValueType]
    internal static int Image1BlockLen;
    /// <summary>
    /// This is the first of eleven ushort fields that run down to Image1BLCRCFBL, each limited to 0
    /// to 65535. C# does ushort arithmetic in int, so a sum of two cannot wrap by itself. Storing
    /// it back needs an explicit cast that keeps the low 16 bits: (ushort)(65535 + 1) is 0 in an
    /// unchecked context.
    /// </summary>
    [FixedAddressValueType]
    internal static ushort Image1IFXBLADDRESS;
    [FixedAddressValueType]
    internal static ushort Image1IFXBLPARDOCRC;
    [FixedAddressValueType]
    internal static ushort Image1IFXBLCRCPARDO;
    [FixedAddressValueType]
    internal static ushort Image1IFXBLPARDO;
    [FixedAddressValueType]
    internal static ushort Image1IFXBLFWE;
    [FixedAddressValueType]
    internal static ushort Image1IFXBLFW;
    /// <summary>
    /// Despite its name this is an ordinary writable static, just like its neighbours. Nothing in
    /// the declaration keeps code from storing into it, and it reads 0 until something does.
    /// </summary>
    [FixedAddressValueType]
    internal static ushort Image1NOTUSED1;
    [FixedAddressValueType]
    internal static ushort Image1NOTUSED2;
    [FixedAddressValueType]
    internal static ushort Image1PATCHRESERVED;
    [FixedAddressValueType]
    internal static ushort Image1PATCHRUN;
    /// <summary>
    /// Image1BLCRCFBL closes the run of eleven ushorts and is only 16 bits wide. The three fields
    /// after it are 32-bit uints, so a value held here can equal one of them only when that uint's
    /// upper 16 bits are zero.
    /// </summary>
    [FixedAddressValueType]
    internal static ushort Image1BLCRCFBL;
    /// <summary>
    /// Image1FLOCRCLS, Image1FROCRCLS and Image1FROCRCUFW are three uint fields in a row, each a
    /// full 32-bit unsigned value. Assigning one to an int needs a cast, and values from
    /// 2,147,483,648 up become negative: 4,294,967,295 cast to int is -1.
    /// </summary>
    [FixedAddressValueType]
    internal static uint Image1FLOCRCLS;
    [FixedAddressValueType]
    internal static uint Image1FROCRCLS;
    [FixedAddressValueType]
    internal static uint Image1FROCRCUFW;
    /// <summary>
    /// Image1USR, Image1CFGTABLESWU and Image1T_ZIB are ushorts, while the size and offset after
    /// them are ints. Copying a ushort into one of those ints never loses data. The reverse needs a
    /// cast that keeps only the low 16 bits, so 70,000 becomes 4,464.
    /// </summary>
    [FixedAddressValueType]
    internal static ushort Image1USR;
    [FixedAddressValueType]
    internal static ushort Image1CFGTABLESWU;
    [FixedAddressValueType]
    internal static ushort Image1T_ZIB;
    /// <summary>
    /// Image1USRTAB_SIZE is signed, so a negative value can be stored. If it is used as a length,
    /// new byte[Image1USRTAB_SIZE] throws OverflowException for a negative value and allocates an
    /// empty array for 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int Image1USRTAB_SIZE;
    /// <summary>
    /// As an int, Image1FSPARTITION_OFFSET widens to long without loss when used as a stream
    /// position. A negative value assigned to Stream.Position throws ArgumentOutOfRangeException
    /// rather than seeking backwards.
    /// </summary>
    [FixedAddressValueType]
    internal static int Image1FSPARTITION_OFFSET;
    /// <summary>
    /// This field is only 16 bits wide. Nothing in this declaration fixes how any value is packed
    /// into it, so here it is only a raw number from 0 to 65535.
    /// </summary>
    [FixedAddressValueType]
    internal static ushort Image1CreatedOn;
    /// <summary>
    /// This is the first of eight byte fields that end at Image1SYSCFGEXTHANDSETAUTOOUTCALL, each
    /// holding 0 to 255. Applying ++ to one wraps 255 to 0 silently, unless the code runs in a
    /// checked context, where it throws OverflowException.
    /// </summary>
    [FixedAddressValueType]
    internal static byte Image1SYSCFGMAXINDEX;
    [FixedAddressValueType]
    internal static byte Image1SYSCFGMINHDSUPPORTINDEX;
    /// <summary>
    /// Image1SYSCFGMAXREGISTRATIONS and Image1SYSCFGMAXMOBILES are separate bytes, so neither is
    /// capped by the other here. A pair such as 200 and 10 is as storable as 10 and 200.
    /// </summary>
    [FixedAddressValueType]
    internal static byte Image1SYSCFGMAXREGISTRATIONS;
    [FixedAddressValueType]
    internal static byte Image1SYSCFGMAXMOBILES;
    [FixedAddressValueType]
    internal static byte Image1SYSCFGMAXSMLOCS;
    [FixedAddressValueType]
    internal static byte Image1SYSCFGREGISTRATIONWINDOWSIZE;
    [FixedAddressValueType]
    internal static byte Image1SYSCFGENDALLCALLSWHENINSWU;
    [FixedAddressValueType]
    internal static byte Image1SYSCFGEXTHANDSETAUTOOUTCALL;
    /// <summary>
    /// Image1Recognized, Image1FirmwareLoaded and Image1IsSku close the Image1 block as three
    /// independent bools. Image1FirmwareLoaded can therefore be true while Image1Recognized is
    /// false, and all three read false until assigned.
    /// </summary>
    [FixedAddressValueType]
    internal static bool Image1Recognized;
    [FixedAddressValueType]
    internal static bool Image1FirmwareLoaded;
    [FixedAddressValueType]
    internal static bool Image1IsSku;

    /// <summary>
    /// The Image2 block starts here and repeats the Image1 layout field for field, from the 29 MAC
    /// bytes through the header, the eleven ushorts, the three uints and the configuration values
    /// to the three flags. The blocks share no storage, so writing to Image2 leaves every Image1
    /// field as it was.
    /// </summary>
    [FixedAddressValueType]
    internal static byte Image2MACAddress0;
    [FixedAddressValueType]
    internal static byte Image2MACAddress1;
    [FixedAddressValueType]
    internal static byte Image2MACAddress2;
    [FixedAddressValueType]
    internal static byte Image2MACAddress3;
    [FixedAddressValueType]
    internal static byte Image2MACAddress4;
    [FixedAddressValueType]
    internal static byte Image2MACAddress5;
    [FixedAddressValueType]
    internal static byte Image2MACAddress6;
    [FixedAddressValueType]
    internal static byte Image2MACAddress7;
    [FixedAddressValueType]
    internal static byte Image2MACAddress8;
    [FixedAddressValueType]
    internal static byte Image2MACAddress9;
    [FixedAddressValueType]
    internal static byte Image2MACAddress10;
    [FixedAddressValueType]
    internal static byte Image2MACAddress11;
    [FixedAddressValueType]
    internal static byte Image2MACAddress12;
    [FixedAddressValueType]
    internal static byte Image2MACAddress13;
    [FixedAddressValueType]
    internal static byte Image2MACAddress14;
    [FixedAddressValueType]
    internal static byte Image2MACAddress15;
    [FixedAddressValueType]
    internal static byte Image2MACAddress16;
    [FixedAddressValueType]
    internal static byte Image2MACAddress17;
    [FixedAddressValueType]
    internal static byte Image2MACAddress18;
    [FixedAddressValueType]
    internal static byte Image2MACAddress19;
    [FixedAddressValueType]
    internal static byte Image2MACAddress20;
    [FixedAddressValueType]
    internal static byte Image2MACAddress21;
    [FixedAddressValueType]
    internal static byte Image2MACAddress22;
    [FixedAddressValueType]
    internal static byte Image2MACAddress23;
    [FixedAddressValueType]
    internal static byte Image2MACAddress24;
    [FixedAddressValueType]
    internal static byte Image2MACAddress25;
    [FixedAddressValueType]
    internal static byte Image2MACAddress26;
    [FixedAddressValueType]
    internal static byte Image2MACAddress27;
    [FixedAddressValueType]
    internal static byte Image2MACAddress28;
    /// <summary>
    /// Each block has its own Version field. Image2Version and Image1Version are unrelated storage,
    /// so updating one leaves the others at their last values, and there is no shared "current
    /// version" field here.
    /// </summary>
    [FixedAddressValueType]
    internal static int Image2Version;
    [FixedAddressValueType]
    internal static uint Image2FWCRC;
    [FixedAddressValueType]
    internal static ulong Image2ModelName;
    [FixedAddressValueType]
    internal static int Image2MaxBlockNumbers;
    [FixedAddressValueType]
    internal static int Image2MaxRecoveryBlockSize;
    [FixedAddressValueType]
    internal static int Image2BlockLen;
    [FixedAddressValueType]
    internal static ushort Image2IFXBLADDRESS;
    [FixedAddressValueType]
    internal static ushort Image2IFXBLPARDOCRC;
    [FixedAddressValueType]
    internal static ushort Image2IFXBLCRCPARDO;
    [FixedAddressValueType]
    internal static ushort Image2IFXBLPARDO;
    [FixedAddressValueType]
    internal static ushort Image2IFXBLFWE;
    [FixedAddressValueType]
    internal static ushort Image2IFXBLFW;
    [FixedAddressValueType]
    internal static ushort Image2NOTUSED1;
    [FixedAddressValueType]
    internal static ushort Image2NOTUSED2;
    [FixedAddressValueType]
    internal static ushort Image2PATCHRESERVED;
    [FixedAddressValueType]
    internal static ushort Image2PATCHRUN;
    [FixedAddressValueType]
    internal static ushort Image2BLCRCFBL;
    [FixedAddressValueType]
    internal static uint Image2FLOCRCLS;
    [FixedAddressValueType]
    internal static uint Image2FROCRCLS;
    [FixedAddressValueType]
    internal static uint Image2FROCRCUFW;
    [FixedAddressValueType]
    internal static ushort Image2USR;
    [FixedAddressValueType]
    internal static ushort Image2CFGTABLESWU;
    [FixedAddressValueType]
    internal static ushort Image2T_ZIB;
    [FixedAddressValueType]
    internal static int Image2USRTAB_SIZE;
    [FixedAddressValueType]
    internal static int Image2FSPARTITION_OFFSET;
    [FixedAddressValueType]
    internal static ushort Image2CreatedOn;
    [FixedAddressValueType]
    internal static byte Image2SYSCFGMAXINDEX;
    [FixedAddressValueType]
    internal static byte Image2SYSCFGMINHDSUPPORTINDEX;
    [FixedAddressValueType]
    internal static byte Image2SYSCFGMAXREGISTRATIONS;
    [FixedAddressValueType]
    internal static byte Image2SYSCFGMAXMOBILES;
    [FixedAddressValueType]
    internal static byte Image2SYSCFGMAXSMLOCS;
    [FixedAddressValueType]
    internal static byte Image2SYSCFGREGISTRATIONWINDOWSIZE;
    [FixedAddressValueType]
    internal static byte Image2SYSCFGENDALLCALLSWHENINSWU;
    [FixedAddressValueType]
    internal static byte Image2SYSCFGEXTHANDSETAUTOOUTCALL;
    [FixedAddressValueType]
    internal static bool Image2Recognized;
    [FixedAddressValueType]
    internal static bool Image2FirmwareLoaded;
    [FixedAddressValueType]
    internal static bool Image2IsSku;

    /// <summary>
    /// Image3 is the third copy of the same layout. The blocks are separately named fields rather
    /// than an array of a struct, so code that picks an image by number must branch on it, for
    /// example with a switch over 1 to 21, and name each field. There is no way to reach
    /// Image3MACAddress4 through an index.
    /// </summary>
    [FixedAddressValueType]
    internal static byte Image3MACAddress0;
    [FixedAddressValueType]
    internal static byte Image3MACAddress1;
    [FixedAddressValueType]
    internal static byte Image3MACAddress2;
    [FixedAddressValueType]
    internal static byte Image3MACAddress3;
    [FixedAddressValueType]
    internal static byte Image3MACAddress4;
    [FixedAddressValueType]
    internal static byte Image3MACAddress5;
    [FixedAddressValueType]
    internal static byte Image3MACAddress6;
    [FixedAddressValueType]
    internal static byte Image3MACAddress7;
    [FixedAddressValueType]
    internal static byte Image3MACAddress8;
    [FixedAddressValueType]
    internal static byte Image3MACAddress9;
    [FixedAddressValueType]
    internal static byte Image3MACAddress10;
    [FixedAddressValueType]
    internal static byte Image3MACAddress11;
    [FixedAddressValueType]
    internal static byte Image3MACAddress12;
    [FixedAddressValueType]
    internal static byte Image3MACAddress13;
    [FixedAddressValueType]
    internal static byte Image3MACAddress14;
    [FixedAddressValueType]
    internal static byte Image3MACAddress15;
    [FixedAddressValueType]
    internal static byte Image3MACAddress16;
    [FixedAddressValueType]
    internal static byte Image3MACAddress17;
    [FixedAddressValueType]
    internal static byte Image3MACAddress18;
    [FixedAddressValueType]
    internal static byte Image3MACAddress19;
    [FixedAddressValueType]
    internal static byte Image3MACAddress20;
    [FixedAddressValueType]
    internal static byte Image3MACAddress21;
    [FixedAddressValueType]
    internal static byte Image3MACAddress22;
    [FixedAddressValueType]
    internal static byte Image3MACAddress23;
    [FixedAddressValueType]
    internal static byte Image3MACAddress24;
    [FixedAddressValueType]
    internal static byte Image3MACAddress25;
    [FixedAddressValueType]
    internal static byte Image3MACAddress26;
    [FixedAddressValueType]
    internal static byte Image3MACAddress27;
    [FixedAddressValueType]
    internal static byte Image3MACAddress28;
    [FixedAddressValueType]
    internal static int Image3Version;
    /// <summary>
    /// Image3FWCRC is a uint like every other block's FWCRC field. Comparing two blocks' values
    /// with == is an exact 32-bit comparison with no widening, because both operands have the same
    /// type.
    /// </summary>
    [FixedAddressValueType]
    internal static uint Image3FWCRC;
    [FixedAddressValueType]
    internal static ulong Image3ModelName;
    [FixedAddressValueType]
    internal static int Image3MaxBlockNumbers;
    [FixedAddressValueType]
    internal static int Image3MaxRecoveryBlockSize;
    [FixedAddressValueType]
    internal static int Image3BlockLen;
    [FixedAddressValueType]
    internal static ushort Image3IFXBLADDRESS;
    [FixedAddressValueType]
    internal static ushort Image3IFXBLPARDOCRC;
    [FixedAddressValueType]
    internal static ushort Image3IFXBLCRCPARDO;
    [FixedAddressValueType]
    internal static ushort Image3IFXBLPARDO;
    [FixedAddressValueType]
    internal static ushort Image3IFXBLFWE;
    [FixedAddressValueType]
    internal static ushort Image3IFXBLFW;
    [FixedAddressValueType]
    internal static ushort Image3NOTUSED1;
    [FixedAddressValueType]
    internal static ushort Image3NOTUSED2;
    [FixedAddressValueType]
    internal static ushort Image3PATCHRESERVED;
    [FixedAddressValueType]
    internal static ushort Image3PATCHRUN;
    [FixedAddressValueType]
    internal static ushort Image3BLCRCFBL;
    [FixedAddressValueType]
    internal static uint Image3FLOCRCLS;
    [FixedAddressValueType]
    internal static uint Image3FROCRCLS;
    [FixedAddressValueType]
    internal static uint Image3FROCRCUFW;
    [FixedAddressValueType]
    internal static ushort Image3USR;
    [FixedAddressValueType]
    internal static ushort Image3CFGTABLESWU;
    [FixedAddressValueType]
    internal static ushort Image3T_ZIB;
    [FixedAddressValueType]
    internal static int Image3USRTAB_SIZE;
    [FixedAddressValueType]
    internal static int Image3FSPARTITION_OFFSET;
    [FixedAddressValueType]
    internal static ushort Image3CreatedOn;
    [FixedAddressValueType]
    internal static byte Image3SYSCFGMAXINDEX;
    [FixedAddressValueType]
    internal static byte Image3SYSCFGMINHDSUPPORTINDEX;
    [FixedAddressValueType]
    internal static byte Image3SYSCFGMAXREGISTRATIONS;
    [FixedAddressValueType]
    internal static byte Image3SYSCFGMAXMOBILES;
    [FixedAddressValueType]
    internal static byte Image3SYSCFGMAXSMLOCS;
    [FixedAddressValueType]
    internal static byte Image3SYSCFGREGISTRATIONWINDOWSIZE;
    [FixedAddressValueType]
    internal static byte Image3SYSCFGENDALLCALLSWHENINSWU;
    [FixedAddressValueType]
    internal static byte Image3SYSCFGEXTHANDSETAUTOOUTCALL;
    [FixedAddressValueType]
    internal static bool Image3Recognized;
    [FixedAddressValueType]
    internal static bool Image3FirmwareLoaded;
    [FixedAddressValueType]
    internal static bool Image3IsSku;

    /// <summary>
    /// Image4 is the fourth block, with the same widths and order. Nothing declared here ties a
    /// block number to a particular file or device.
    /// </summary>
    [FixedAddressValueType]
    internal static byte Image4MACAddress0;
    [FixedAddressValueType]
    internal static byte Image4MACAddress1;
    [FixedAddressValueType]
    internal static byte Image4MACAddress2;
    [FixedAddressValueType]
    internal static byte Image4MACAddress3;
    [FixedAddressValueType]
    internal static byte Image4MACAddress4;
    [FixedAddressValueType]
    internal static byte Image4MACAddress5;
    [FixedAddressValueType]
    internal static byte Image4MACAddress6;
    [FixedAddressValueType]
    internal static byte Image4MACAddress7;
    [FixedAddressValueType]
    internal static byte Image4MACAddress8;
    [FixedAddressValueType]
    internal static byte Image4MACAddress9;
    [FixedAddressValueType]
    internal static byte Image4MACAddress10;
    [FixedAddressValueType]
    internal static byte Image4MACAddress11;
    [FixedAddressValueType]
    internal static byte Image4MACAddress12;
    [FixedAddressValueType]
    internal static byte Image4MACAddress13;
    [FixedAddressValueType]
    internal static byte Image4MACAddress14;
    [FixedAddressValueType]
    internal static byte Image4MACAddress15;
    [FixedAddressValueType]
    internal static byte Image4MACAddress16;
    [FixedAddressValueType]
    internal static byte Image4MACAddress17;
    [FixedAddressValueType]
    internal static byte Image4MACAddress18;
    [FixedAddressValueType]
    internal static byte Image4MACAddress19;
    [FixedAddressValueType]
    internal static byte Image4MACAddress20;
    [FixedAddressValueType]
    internal static byte Image4MACAddress21;
    [FixedAddressValueType]
    internal static byte Image4MACAddress22;
    [FixedAddressValueType]
    internal static byte Image4MACAddress23;
    [FixedAddressValueType]
    internal static byte Image4MACAddress24;
    [FixedAddressValueType]
    internal static byte Image4MACAddress25;
    [FixedAddressValueType]
    internal static byte Image4MACAddress26;
    [FixedAddressValueType]
    internal static byte Image4MACAddress27;
    [FixedAddressValueType]
    internal static byte Image4MACAddress28;
    [FixedAddressValueType]
    internal static int Image4Version;
    /// <summary>
    /// As with Image1FWCRC, testing Image4FWCRC against an int literal such as -1 never matches.
    /// Write the literal as an unsigned value (0xFFFFFFFFu, for example) when a comparison of all
    /// 32 bits is meant.
    /// </summary>
    [FixedAddressValueType]
    internal static uint Image4FWCRC;
    [FixedAddressValueType]
    internal static ulong Image4ModelName;
    [FixedAddressValueType]
    internal static int Image4MaxBlockNumbers;
    [FixedAddressValueType]
    internal static int Image4MaxRecoveryBlockSize;
    [FixedAddressValueType]
    internal static int Image4BlockLen;
    [FixedAddressValueType]
    internal static ushort Image4IFXBLADDRESS;
    [FixedAddressValueType]
    internal static ushort Image4IFXBLPARDOCRC;
    [FixedAddressValueType]
    internal static ushort Image4IFXBLCRCPARDO;
    [FixedAddressValueType]
    internal static ushort Image4IFXBLPARDO;
    [FixedAddressValueType]
    internal static ushort Image4IFXBLFWE;
    [FixedAddressValueType]
    internal static ushort Image4IFXBLFW;
    [FixedAddressValueType]
    internal static ushort Image4NOTUSED1;
    [FixedAddressValueType]
    internal static ushort Image4NOTUSED2;
    [FixedAddressValueType]
    internal static ushort Image4PATCHRESERVED;
    [FixedAddressValueType]
    internal static ushort Image4PATCHRUN;
    [FixedAddressValueType]
    internal static ushort Image4BLCRCFBL;
    [FixedAddressValueType]
    internal static uint Image4FLOCRCLS;
    [FixedAddressValueType]
    internal static uint Image4FROCRCLS;
    [FixedAddressValueType]
    internal static uint Image4FROCRCUFW;
    [FixedAddressValueType]
    internal static ushort Image4USR;
    [FixedAddressValueType]
    internal static ushort Image4CFGTABLESWU;
    [FixedAddressValueType]
    internal static ushort Image4T_ZIB;
    [FixedAddressValueType]
    internal static int Image4USRTAB_SIZE;
    [FixedAddressValueType]
    internal static int Image4FSPARTITION_OFFSET;
    [FixedAddressValueType]
    internal static ushort Image4CreatedOn;
    [FixedAddressValueType]
    internal static byte Image4SYSCFGMAXINDEX;
    [FixedAddressValueType]
    internal static byte Image4SYSCFGMINHDSUPPORTINDEX;
    [FixedAddressValueType]
    internal static byte Image4SYSCFGMAXREGISTRATIONS;
    [FixedAddressValueType]
    internal static byte Image4SYSCFGMAXMOBILES;
    [FixedAddressValueType]
    internal static byte Image4SYSCFGMAXSMLOCS;
    [FixedAddressValueType]
    internal static byte Image4SYSCFGREGISTRATIONWINDOWSIZE;
    [FixedAddressValueType]
    internal static byte Image4SYSCFGENDALLCALLSWHENINSWU;
    [FixedAddressValueType]
    internal static byte Image4SYSCFGEXTHANDSETAUTOOUTCALL;
    [FixedAddressValueType]
    internal static bool Image4Recognized;
    [FixedAddressValueType]
    internal static bool Image4FirmwareLoaded;
    [FixedAddressValueType]
    internal static bool Image4IsSku;

    /// <summary>
    /// Image5 is the fifth block. Like every block it starts with all fields at zero, so a zero in
    /// any field cannot by itself tell an unassigned block from one that was given zero. The
    /// separate flags at the block's end are fields of their own, not derived from these values.
    /// </summary>
    [FixedAddressValueType]
    internal static byte Image5MACAddress0;
    [FixedAddressValueType]
    internal static byte Image5MACAddress1;
    [FixedAddressValueType]
    internal static byte Image5MACAddress2;
    [FixedAddressValueType]
    internal static byte Image5MACAddress3;
    [FixedAddressValueType]
    internal static byte Image5MACAddress4;
    [FixedAddressValueType]
    internal static byte Image5MACAddress5;
    [FixedAddressValueType]
    internal static byte Image5MACAddress6;
    [FixedAddressValueType]
    internal static byte Image5MACAddress7;
    [FixedAddressValueType]
    internal static byte Image5MACAddress8;
    [FixedAddressValueType]
    internal static byte Image5MACAddress9;
    [FixedAddressValueType]
    internal static byte Image5MACAddress10;
    [FixedAddressValueType]
    internal static byte Image5MACAddress11;
    [FixedAddressValueType]
    internal static byte Image5MACAddress12;
    [FixedAddressValueType]
    internal static byte Image5MACAddress13;
    [FixedAddressValueType]
    internal static byte Image5MACAddress14;
    [FixedAddressValueType]
    internal static byte Image5MACAddress15;
    [FixedAddressValueType]
    internal static byte Image5MACAddress16;
    [FixedAddressValueType]
    internal static byte Image5MACAddress17;
    [FixedAddressValueType]
    internal static byte Image5MACAddress18;
    [FixedAddressValueType]
    internal static byte Image5MACAddress19;
    [FixedAddressValueType]
    internal static byte Image5MACAddress20;
    [FixedAddressValueType]
    internal static byte Image5MACAddress21;
    [FixedAddressValueType]
    internal static byte Image5MACAddress22;
    [FixedAddressValueType]
    internal static byte Image5MACAddress23;
    [FixedAddressValueType]
    internal static byte Image5MACAddress24;
    [FixedAddressValueType]
    internal static byte Image5MACAddress25;
    [FixedAddressValueType]
    internal static byte Image5MACAddress26;
    [FixedAddressValueType]
    internal static byte Image5MACAddress27;
    [FixedAddressValueType]
    internal static byte Image5MACAddress28;
    [FixedAddressValueType]
    internal static int Image5Version;
    [FixedAddressValueType]
    internal static uint Image5FWCRC;
    [FixedAddressValueType]
    internal static ulong Image5ModelName;
    [FixedAddressValueType]
    internal static int Image5MaxBlockNumbers;
    [FixedAddressValueType]
    internal static int Image5MaxRecoveryBlockSize;
    [FixedAddressValueType]
    internal static int Image5BlockLen;
    [FixedAddressValueType]
    internal static ushort Image5IFXBLADDRESS;
    [FixedAddressValueType]
    internal static ushort Image5IFXBLPARDOCRC;
    [FixedAddressValueType]
    internal static ushort Image5IFXBLCRCPARDO;
    [FixedAddressValueType]
    internal static ushort Image5IFXBLPARDO;
    [FixedAddressValueType]
    internal static ushort Image5IFXBLFWE;
    [FixedAddressValueType]
    internal static ushort Image5IFXBLFW;
    [FixedAddressValueType]
    internal static ushort Image5NOTUSED1;
    [FixedAddressValueType]
    internal static ushort Image5NOTUSED2;
    [FixedAddressValueType]
    internal static ushort Image5PATCHRESERVED;
    [FixedAddressValueType]
    internal static ushort Image5PATCHRUN;
    [FixedAddressValueType]
    internal static ushort Image5BLCRCFBL;
    [FixedAddressValueType]
    internal static uint Image5FLOCRCLS;
    [FixedAddressValueType]
    internal static uint Image5FROCRCLS;
    [FixedAddressValueType]
    internal static uint Image5FROCRCUFW;
    [FixedAddressValueType]
    internal static ushort Image5USR;
    [FixedAddressValueType]
    internal static ushort Image5CFGTABLESWU;
    [FixedAddressValueType]
    internal static ushort Image5T_ZIB;
    [FixedAddressValueType]
    internal static int Image5USRTAB_SIZE;
    [FixedAddressValueType]
    internal static int Image5FSPARTITION_OFFSET;
    [FixedAddressValueType]
    internal static ushort Image5CreatedOn;
    [FixedAddressValueType]
    internal static byte Image5SYSCFGMAXINDEX;
    [FixedAddressValueType]
    internal static byte Image5SYSCFGMINHDSUPPORTINDEX;
    [FixedAddressValueType]
    internal static byte Image5SYSCFGMAXREGISTRATIONS;
    [FixedAddressValueType]
    internal static byte Image5SYSCFGMAXMOBILES;
    [FixedAddressValueType]
    internal static byte Image5SYSCFGMAXSMLOCS;
    [FixedAddressValueType]
    internal static byte Image5SYSCFGREGISTRATIONWINDOWSIZE;
    [FixedAddressValueType]
    internal static byte Image5SYSCFGENDALLCALLSWHENINSWU;
    [FixedAddressValueType]
    internal static byte Image5SYSCFGEXTHANDSETAUTOOUTCALL;
    [FixedAddressValueType]
    internal static bool Image5Recognized;
    [FixedAddressValueType]
    internal static bool Image5FirmwareLoaded;
    [FixedAddressValueType]
    internal static bool Image5IsSku;

    /// <summary>
    /// Image6 is the sixth block, with its flags at the end. Reads and writes of these statics have
    /// no synchronization, so a thread reading Image6Version while another thread rewrites the
    /// block can see some fields from the old data and some from the new.
    /// </summary>
    [FixedAddressValueType]
    internal static byte Image6MACAddress0;
    [FixedAddressValueType]
    internal static byte Image6MACAddress1;
    [FixedAddressValueType]
    internal static byte Image6MACAddress2;
    [FixedAddressValueType]
    internal static byte Image6MACAddress3;
    [FixedAddressValueType]
    internal static byte Image6MACAddress4;
    [FixedAddressValueType]
    internal static byte Image6MACAddress5;
    [FixedAddressValueType]
    internal static byte Image6MACAddress6;
    [FixedAddressValueType]
    internal static byte Image6MACAddress7;
    [FixedAddressValueType]
    internal static byte Image6MACAddress8;
    [FixedAddressValueType]
    internal static byte Image6MACAddress9;
    [FixedAddressValueType]
    internal static byte Image6MACAddress10;
    [FixedAddressValueType]
    internal static byte Image6MACAddress11;
    [FixedAddressValueType]
    internal static byte Image6MACAddress12;
    [FixedAddressValueType]
    internal static byte Image6MACAddress13;
    [FixedAddressValueType]
    internal static byte Image6MACAddress14;
    [FixedAddressValueType]
    internal static byte Image6MACAddress15;
    [FixedAddressValueType]
    internal static byte Image6MACAddress16;
    [FixedAddressValueType]
    internal static byte Image6MACAddress17;
    [FixedAddressValueType]
    internal static byte Image6MACAddress18;
    [FixedAddressValueType]
    internal static byte Image6MACAddress19;
    [FixedAddressValueType]
    internal static byte Image6MACAddress20;
    [FixedAddressValueType]
    internal static byte Image6MACAddress21;
    [FixedAddressValueType]
    internal static byte Image6MACAddress22;
    [FixedAddressValueType]
    internal static byte Image6MACAddress23;
    [FixedAddressValueType]
    internal static byte Image6MACAddress24;
    [FixedAddressValueType]
    internal static byte Image6MACAddress25;
    [FixedAddressValueType]
    internal static byte Image6MACAddress26;
    [FixedAddressValueType]
    internal static byte Image6MACAddress27;
    [FixedAddressValueType]
    internal static byte Image6MACAddress28;
    [FixedAddressValueType]
    internal static int Image6Version;
    [FixedAddressValueType]
    internal static uint Image6FWCRC;
    [FixedAddressValueType]
    internal static ulong Image6ModelName;
    [FixedAddressValueType]
    internal static int Image6MaxBlockNumbers;
    [FixedAddressValueType]
    internal static int Image6MaxRecoveryBlockSize;
    [FixedAddressValueType]
    internal static int Image6BlockLen;
    [FixedAddressValueType]
    internal static ushort Image6IFXBLADDRESS;
    [FixedAddressValueType]
    internal static ushort Image6IFXBLPARDOCRC;
    [FixedAddressValueType]
    internal static ushort Image6IFXBLCRCPARDO;
    [FixedAddressValueType]
    internal static ushort Image6IFXBLPARDO;
    [FixedAddressValueType]
    internal static ushort Image6IFXBLFWE;
    [FixedAddressValueType]
    internal static ushort Image6IFXBLFW;
    [FixedAddressValueType]
    internal static ushort Image6NOTUSED1;
    [FixedAddressValueType]
    internal static ushort Image6NOTUSED2;
    [FixedAddressValueType]
    internal static ushort Image6PATCHRESERVED;
    [FixedAddressValueType]
    internal static ushort Image6PATCHRUN;
    [FixedAddressValueType]
    internal static ushort Image6BLCRCFBL;
    [FixedAddressValueType]
    internal static uint Image6FLOCRCLS;
    [FixedAddressValueType]
    internal static uint Image6FROCRCLS;
    [FixedAddressValueType]
    internal static uint Image6FROCRCUFW;
    [FixedAddressValueType]
    internal static ushort Image6USR;
    [FixedAddressValueType]
    internal static ushort Image6CFGTABLESWU;
    [FixedAddressValueType]
    internal static ushort Image6T_ZIB;
    [FixedAddressValueType]
    internal static int Image6USRTAB_SIZE;
    [FixedAddressValueType]
    internal static int Image6FSPARTITION_OFFSET;
    [FixedAddressValueType]
    internal static ushort Image6CreatedOn;
    [FixedAddressValueType]
    internal static byte Image6SYSCFGMAXINDEX;
    [FixedAddressValueType]
    internal static byte Image6SYSCFGMINHDSUPPORTINDEX;
    [FixedAddressValueType]
    internal static byte Image6SYSCFGMAXREGISTRATIONS;
    [FixedAddressValueType]
    internal static byte Image6SYSCFGMAXMOBILES;
    [FixedAddressValueType]
    internal static byte Image6SYSCFGMAXSMLOCS;
    [FixedAddressValueType]
    internal static byte Image6SYSCFGREGISTRATIONWINDOWSIZE;
    [FixedAddressValueType]
    internal static byte Image6SYSCFGENDALLCALLSWHENINSWU;
    [FixedAddressValueType]
    internal static byte Image6SYSCFGEXTHANDSETAUTOOUTCALL;
    [FixedAddressValueType]
    internal static bool Image6Recognized;
    [FixedAddressValueType]
    internal static bool Image6FirmwareLoaded;
    [FixedAddressValueType]
    internal static bool Image6IsSku;

    /// <summary>
    /// Image7 is the seventh block. It carries the same MAC, header, ushort, uint, size and byte
    /// configuration fields as the others, and its last field shows where the block stops.
    /// </summary>
    [FixedAddressValueType]
    internal static byte Image7MACAddress0;
    [FixedAddressValueType]
    internal static byte Image7MACAddress1;
    [FixedAddressValueType]
    internal static byte Image7MACAddress2;
    [FixedAddressValueType]
    internal static byte Image7MACAddress3;
    [FixedAddressValueType]
    internal static byte Image7MACAddress4;
    [FixedAddressValueType]
    internal static byte Image7MACAddress5;
    [FixedAddressValueType]
    internal static byte Image7MACAddress6;
    [FixedAddressValueType]
    internal static byte Image7MACAddress7;
    [FixedAddressValueType]
    internal static byte Image7MACAddress8;
    [FixedAddressValueType]
    internal static byte Image7MACAddress9;
    [FixedAddressValueType]
    internal static byte Image7MACAddress10;
    [FixedAddressValueType]
    internal static byte Image7MACAddress11;
    [FixedAddressValueType]
    internal static byte Image7MACAddress12;
    [FixedAddressValueType]
    internal static byte Image7MACAddress13;
    [FixedAddressValueType]
    internal static byte Image7MACAddress14;
    [FixedAddressValueType]
    internal static byte Image7MACAddress15;
    [FixedAddressValueType]
    internal static byte Image7MACAddress16;
    [FixedAddressValueType]
    internal static byte Image7MACAddress17;
    [FixedAddressValueType]
    internal static byte Image7MACAddress18;
    [FixedAddressValueType]
    internal static byte Image7MACAddress19;
    [FixedAddressValueType]
    internal static byte Image7MACAddress20;
    [FixedAddressValueType]
    internal static byte Image7MACAddress21;
    [FixedAddressValueType]
    internal static byte Image7MACAddress22;
    [FixedAddressValueType]
    internal static byte Image7MACAddress23;
    [FixedAddressValueType]
    internal static byte Image7MACAddress24;
    [FixedAddressValueType]
    internal static byte Image7MACAddress25;
    [FixedAddressValueType]
    internal static byte Image7MACAddress26;
    [FixedAddressValueType]
    internal static byte Image7MACAddress27;
    [FixedAddressValueType]
    internal static byte Image7MACAddress28;
    [FixedAddressValueType]
    internal static int Image7Version;
    [FixedAddressValueType]
    internal static uint Image7FWCRC;
    [FixedAddressValueType]
    internal static ulong Image7ModelName;
    [FixedAddressValueType]
    internal static int Image7MaxBlockNumbers;
    [FixedAddressValueType]
    internal static int Image7MaxRecoveryBlockSize;
    [FixedAddressValueType]
    internal static int Image7BlockLen;
    [FixedAddressValueType]
    internal static ushort Image7IFXBLADDRESS;
    [FixedAddressValueType]
    internal static ushort Image7IFXBLPARDOCRC;
    [FixedAddressValueType]
    internal static ushort Image7IFXBLCRCPARDO;
    [FixedAddressValueType]
    internal static ushort Image7IFXBLPARDO;
    [FixedAddressValueType]
    internal static ushort Image7IFXBLFWE;
    [FixedAddressValueType]
    internal static ushort Image7IFXBLFW;
    [FixedAddressValueType]
    internal static ushort Image7NOTUSED1;
    [FixedAddressValueType]
    internal static ushort Image7NOTUSED2;
    [FixedAddressValueType]
    internal static ushort Image7PATCHRESERVED;
    [FixedAddressValueType]
    internal static ushort Image7PATCHRUN;
    [FixedAddressValueType]
    internal static ushort Image7BLCRCFBL;
    [FixedAddressValueType]
    internal static uint Image7FLOCRCLS;
    [FixedAddressValueType]
    internal static uint Image7FROCRCLS;
    [FixedAddressValueType]
    internal static uint Image7FROCRCUFW;
    [FixedAddressValueType]
    internal static ushort Image7USR;
    [FixedAddressValueType]
    internal static ushort Image7CFGTABLESWU;
    [FixedAddressValueType]
    internal static ushort Image7T_ZIB;
    [FixedAddressValueType]
    internal static int Image7USRTAB_SIZE;
    [FixedAddressValueType]
    internal static int Image7FSPARTITION_OFFSET;
    [FixedAddressValueType]
    internal static ushort Image7CreatedOn;
    [FixedAddressValueType]
    internal static byte Image7SYSCFGMAXINDEX;
    [FixedAddressValueType]
    internal static byte Image7SYSCFGMINHDSUPPORTINDEX;
    [FixedAddressValueType]
    internal static byte Image7SYSCFGMAXREGISTRATIONS;
    [FixedAddressValueType]
    internal static byte Image7SYSCFGMAXMOBILES;
    [FixedAddressValueType]
    internal static byte Image7SYSCFGMAXSMLOCS;
    [FixedAddressValueType]
    internal static byte Image7SYSCFGREGISTRATIONWINDOWSIZE;
    [FixedAddressValueType]
    internal static byte Image7SYSCFGENDALLCALLSWHENINSWU;
    /// <summary>
    /// This is the last field of the Image7 block. Unlike Image6 and Image9, the block has no
    /// Recognized, FirmwareLoaded or IsSku flag, so any code that names Image7Recognized would not
    /// compile, and Image7's state can only be judged from its values.
    /// </summary>
    [FixedAddressValueType]
    internal static byte Image7SYSCFGEXTHANDSETAUTOOUTCALL;

    /// <summary>
    /// Image8 is laid out like Image7: the full set of value fields and no trailing flags.
    /// </summary>
    [FixedAddressValueType]
    internal static byte Image8MACAddress0;
    [FixedAddressValueType]
    internal static byte Image8MACAddress1;
    [FixedAddressValueType]
    internal static byte Image8MACAddress2;
    [FixedAddressValueType]
    internal static byte Image8MACAddress3;
    [FixedAddressValueType]
    internal static byte Image8MACAddress4;
    [FixedAddressValueType]
    internal static byte Image8MACAddress5;
    [FixedAddressValueType]
    internal static byte Image8MACAddress6;
    [FixedAddressValueType]
    internal static byte Image8MACAddress7;
    [FixedAddressValueType]
    internal static byte Image8MACAddress8;
    [FixedAddressValueType]
    internal static byte Image8MACAddress9;
    [FixedAddressValueType]
    internal static byte Image8MACAddress10;
    [FixedAddressValueType]
    internal static byte Image8MACAddress11;
    [FixedAddressValueType]
    internal static byte Image8MACAddress12;
    [FixedAddressValueType]
    internal static byte Image8MACAddress13;
    [FixedAddressValueType]
    internal static byte Image8MACAddress14;
    [FixedAddressValueType]
    internal static byte Image8MACAddress15;
    [FixedAddressValueType]
    internal static byte Image8MACAddress16;
    [FixedAddressValueType]
    internal static byte Image8MACAddress17;
    [FixedAddressValueType]
    internal static byte Image8MACAddress18;
    [FixedAddressValueType]
    internal static byte Image8MACAddress19;
    [FixedAddressValueType]
    internal static byte Image8MACAddress20;
    [FixedAddressValueType]
    internal static byte Image8MACAddress21;
    [FixedAddressValueType]
    internal static byte Image8MACAddress22;
    [FixedAddressValueType]
    internal static byte Image8MACAddress23;
    [FixedAddressValueType]
    internal static byte Image8MACAddress24;
    [FixedAddressValueType]
    internal static byte Image8MACAddress25;
    [FixedAddressValueType]
    internal static byte Image8MACAddress26;
    [FixedAddressValueType]
    internal static byte Image8MACAddress27;
    [FixedAddressValueType]
    internal static byte Image8MACAddress28;
    [FixedAddressValueType]
    internal static int Image8Version;
    [FixedAddressValueType]
    internal static uint Image8FWCRC;
    [FixedAddressValueType]
    internal static ulong Image8ModelName;
    [FixedAddressValueType]
    internal static int Image8MaxBlockNumbers;
    [FixedAddressValueType]
    internal static int Image8MaxRecoveryBlockSize;
    [FixedAddressValueType]
    internal static int Image8BlockLen;
    [FixedAddressValueType]
    internal static ushort Image8IFXBLADDRESS;
    [FixedAddressValueType]
    internal static ushort Image8IFXBLPARDOCRC;
    [FixedAddressValueType]
    internal static ushort Image8IFXBLCRCPARDO;
    [FixedAddressValueType]
    internal static ushort Image8IFXBLPARDO;
    [FixedAddressValueType]
    internal static ushort Image8IFXBLFWE;
    [FixedAddressValueType]
    internal static ushort Image8IFXBLFW;
    [FixedAddressValueType]
    internal static ushort Image8NOTUSED1;
    [FixedAddressValueType]
    internal static ushort Image8NOTUSED2;
    [FixedAddressValueType]
    internal static ushort Image8PATCHRESERVED;
    [FixedAddressValueType]
    internal static ushort Image8PATCHRUN;
    [FixedAddressValueType]
    internal static ushort Image8BLCRCFBL;
    [FixedAddressValueType]
    internal static uint Image8FLOCRCLS;
    [FixedAddressValueType]
    internal static uint Image8FROCRCLS;
    [FixedAddressValueType]
    internal static uint Image8FROCRCUFW;
    [FixedAddressValueType]
    internal static ushort Image8USR;
    [FixedAddressValueType]
    internal static ushort Image8CFGTABLESWU;
    [FixedAddressValueType]
    internal static ushort Image8T_ZIB;
    [FixedAddressValueType]
    internal static int Image8USRTAB_SIZE;
    [FixedAddressValueType]
    internal static int Image8FSPARTITION_OFFSET;
    [FixedAddressValueType]
    internal static ushort Image8CreatedOn;
    [FixedAddressValueType]
    internal static byte Image8SYSCFGMAXINDEX;
    [FixedAddressValueType]
    internal static byte Image8SYSCFGMINHDSUPPORTINDEX;
    [FixedAddressValueType]
    internal static byte Image8SYSCFGMAXREGISTRATIONS;
    [FixedAddressValueType]
    internal static byte Image8SYSCFGMAXMOBILES;
    [FixedAddressValueType]
    internal static byte Image8SYSCFGMAXSMLOCS;
    [FixedAddressValueType]
    internal static byte Image8SYSCFGREGISTRATIONWINDOWSIZE;
    [FixedAddressValueType]
    internal static byte Image8SYSCFGENDALLCALLSWHENINSWU;
    /// <summary>
    /// The Image8 block ends here without flags, the same as Image7, so an image-number switch that
    /// reads a Recognized flag needs separate handling for 7 and 8.
    /// </summary>
    [FixedAddressValueType]
    internal static byte Image8SYSCFGEXTHANDSETAUTOOUTCALL;

    /// <summary>
    /// Image9 returns to the full layout, with Image9Recognized, Image9FirmwareLoaded and
    /// Image9IsSku at its end.
    /// </summary>
    [FixedAddressValueType]
    internal static byte Image9MACAddress0;
    [FixedAddressValueType]
    internal static byte Image9MACAddress1;
    [FixedAddressValueType]
    internal static byte Image9MACAddress2;
    [FixedAddressValueType]
    internal static byte Image9MACAddress3;
    [FixedAddressValueType]
    internal static byte Image9MACAddress4;
    [FixedAddressValueType]
    internal static byte Image9MACAddress5;
    [FixedAddressValueType]
    internal static byte Image9MACAddress6;
    [FixedAddressValueType]
    internal static byte Image9MACAddress7;
    [FixedAddressValueType]
    internal static byte Image9MACAddress8;
    [FixedAddressValueType]
    internal static byte Image9MACAddress9;
    [FixedAddressValueType]
    internal static byte Image9MACAddress10;
    [FixedAddressValueType]
    internal static byte Image9MACAddress11;
    [FixedAddressValueType]
    internal static byte Image9MACAddress12;
    [FixedAddressValueType]
    internal static byte Image9MACAddress13;
    [FixedAddressValueType]
    internal static byte Image9MACAddress14;
    [FixedAddressValueType]
    internal static byte Image9MACAddress15;
    [FixedAddressValueType]
    internal static byte Image9MACAddress16;
    [FixedAddressValueType]
    internal static byte Image9MACAddress17;
    [FixedAddressValueType]
    internal static byte Image9MACAddress18;
    [FixedAddressValueType]
    internal static byte Image9MACAddress19;
    [FixedAddressValueType]
    internal static byte Image9MACAddress20;
    [FixedAddressValueType]
    internal static byte Image9MACAddress21;
    [FixedAddressValueType]
    internal static byte Image9MACAddress22;
    [FixedAddressValueType]
    internal static byte Image9MACAddress23;
    [FixedAddressValueType]
    internal static byte Image9MACAddress24;
    [FixedAddressValueType]
    internal static byte Image9MACAddress25;
    [FixedAddressValueType]
    internal static byte Image9MACAddress26;
    [FixedAddressValueType]
    internal static byte Image9MACAddress27;
    [FixedAddressValueType]
    internal static byte Image9MACAddress28;
    [FixedAddressValueType]
    internal static int Image9Version;
    [FixedAddressValueType]
    internal static uint Image9FWCRC;
    [FixedAddressValueType]
    internal static ulong Image9ModelName;
    [FixedAddressValueType]
    internal static int Image9MaxBlockNumbers;
    [FixedAddressValueType]
    internal static int Image9MaxRecoveryBlockSize;
    [FixedAddressValueType]
    internal static int Image9BlockLen;
    [FixedAddressValueType]
    internal static ushort Image9IFXBLADDRESS;
    [FixedAddressValueType]
    internal static ushort Image9IFXBLPARDOCRC;
    [FixedAddressValueType]
    internal static ushort Image9IFXBLCRCPARDO;
    [FixedAddressValueType]
    internal static ushort Image9IFXBLPARDO;
    [FixedAddressValueType]
    internal static ushort Image9IFXBLFWE;
    [FixedAddressValueType]
    internal static ushort Image9IFXBLFW;
    [FixedAddressValueType]
    internal static ushort Image9NOTUSED1;
    [FixedAddressValueType]
    internal static ushort Image9NOTUSED2;
    [FixedAddressValueType]
    internal static ushort Image9PATCHRESERVED;
    [FixedAddressValueType]
    internal static ushort Image9PATCHRUN;
    [FixedAddressValueType]
    internal static ushort Image9BLCRCFBL;
    [FixedAddressValueType]
    internal static uint Image9FLOCRCLS;
    [FixedAddressValueType]
    internal static uint Image9FROCRCLS;
    [FixedAddressValueType]
    internal static uint Image9FROCRCUFW;
    [FixedAddressValueType]
    internal static ushort Image9USR;
    [FixedAddressValueType]
    internal static ushort Image9CFGTABLESWU;
    [FixedAddressValueType]
    internal static ushort Image9T_ZIB;
    [FixedAddressValueType]
    internal static int Image9USRTAB_SIZE;
    [FixedAddressValueType]
    internal static int Image9FSPARTITION_OFFSET;
    [FixedAddressValueType]
    internal static ushort Image9CreatedOn;
    [FixedAddressValueType]
    internal static byte Image9SYSCFGMAXINDEX;
    [FixedAddressValueType]
    internal static byte Image9SYSCFGMINHDSUPPORTINDEX;
    [FixedAddressValueType]
    internal static byte Image9SYSCFGMAXREGISTRATIONS;
    [FixedAddressValueType]
    internal static byte Image9SYSCFGMAXMOBILES;
    [FixedAddressValueType]
    internal static byte Image9SYSCFGMAXSMLOCS;
    [FixedAddressValueType]
    internal static byte Image9SYSCFGREGISTRATIONWINDOWSIZE;
    [FixedAddressValueType]
    internal static byte Image9SYSCFGENDALLCALLSWHENINSWU;
    [FixedAddressValueType]
    internal static byte Image9SYSCFGEXTHANDSETAUTOOUTCALL;
    [FixedAddressValueType]
    internal static bool Image9Recognized;
    [FixedAddressValueType]
    internal static bool Image9FirmwareLoaded;
    [FixedAddressValueType]
    internal static bool Image9IsSku;

    /// <summary>
    /// From Image10 on, the names carry a two-digit number. Finding these fields by reflection
    /// needs the name built with that number, for example "Image" + 10 + "Version", and
    /// BindingFlags.Static | BindingFlags.NonPublic, because the fields are internal.
    /// </summary>
    [FixedAddressValueType]
    internal static byte Image10MACAddress0;
    [FixedAddressValueType]
    internal static byte Image10MACAddress1;
    [FixedAddressValueType]
    internal static byte Image10MACAddress2;
    [FixedAddressValueType]
    internal static byte Image10MACAddress3;
    [FixedAddressValueType]
    internal static byte Image10MACAddress4;
    [FixedAddressValueType]
    internal static byte Image10MACAddress5;
    [FixedAddressValueType]
    internal static byte Image10MACAddress6;
    [FixedAddressValueType]
    internal static byte Image10MACAddress7;
    [FixedAddressValueType]
    internal static byte Image10MACAddress8;
    [FixedAddressValueType]
    internal static byte Image10MACAddress9;
    [FixedAddressValueType]
    internal static byte Image10MACAddress10;
    [FixedAddressValueType]
    internal static byte Image10MACAddress11;
    [FixedAddressValueType]
    internal static byte Image10MACAddress12;
    [FixedAddressValueType]
    internal static byte Image10MACAddress13;
    [FixedAddressValueType]
    internal static byte Image10MACAddress14;
    [FixedAddressValueType]
    internal static byte Image10MACAddress15;
    [FixedAddressValueType]
    internal static byte Image10MACAddress16;
    [FixedAddressValueType]
    internal static byte Image10MACAddress17;
    [FixedAddressValueType]
    internal static byte Image10MACAddress18;
    [FixedAddressValueType]
    internal static byte Image10MACAddress19;
    [FixedAddressValueType]
    internal static byte Image10MACAddress20;
    [FixedAddressValueType]
    internal static byte Image10MACAddress21;
    [FixedAddressValueType]
    internal static byte Image10MACAddress22;
    [FixedAddressValueType]
    internal static byte Image10MACAddress23;
    [FixedAddressValueType]
    internal static byte Image10MACAddress24;
    [FixedAddressValueType]
    internal static byte Image10MACAddress25;
    [FixedAddressValueType]
    internal static byte Image10MACAddress26;
    [FixedAddressValueType]
    internal static byte Image10MACAddress27;
    [FixedAddressValueType]
    internal static byte Image10MACAddress28;
    [FixedAddressValueType]
    internal static int Image10Version;
    [FixedAddressValueType]
    internal static uint Image10FWCRC;
    [FixedAddressValueType]
    internal static ulong Image10ModelName;
    [FixedAddressValueType]
    internal static int Image10MaxBlockNumbers;
    [FixedAddressValueType]
    internal static int Image10MaxRecoveryBlockSize;
    [FixedAddressValueType]
    internal static int Image10BlockLen;
    [FixedAddressValueType]
    internal static ushort Image10IFXBLADDRESS;
    [FixedAddressValueType]
    internal static ushort Image10IFXBLPARDOCRC;
    [FixedAddressValueType]
    internal static ushort Image10IFXBLCRCPARDO;
    [FixedAddressValueType]
    internal static ushort Image10IFXBLPARDO;
    [FixedAddressValueType]
    internal static ushort Image10IFXBLFWE;
    [FixedAddressValueType]
    internal static ushort Image10IFXBLFW;
    [FixedAddressValueType]
    internal static ushort Image10NOTUSED1;
    [FixedAddressValueType]
    internal static ushort Image10NOTUSED2;
    [FixedAddressValueType]
    internal static ushort Image10PATCHRESERVED;
    [FixedAddressValueType]
    internal static ushort Image10PATCHRUN;
    [FixedAddressValueType]
    internal static ushort Image10BLCRCFBL;
    [FixedAddressValueType]
    internal static uint Image10FLOCRCLS;
    [FixedAddressValueType]
    internal static uint Image10FROCRCLS;
    [FixedAddressValueType]
    internal static uint Image10FROCRCUFW;
    [FixedAddressValueType]
    internal static ushort Image10USR;
    [FixedAddressValueType]
    internal static ushort Image10CFGTABLESWU;
    [FixedAddressValueType]
    internal static ushort Image10T_ZIB;
    [FixedAddressValueType]
    internal static int Image10USRTAB_SIZE;
    [FixedAddressValueType]
    internal static int Image10FSPARTITION_OFFSET;
    [FixedAddressValueType]
    internal static ushort Image10CreatedOn;
    [FixedAddressValueType]
    internal static byte Image10SYSCFGMAXINDEX;
    [FixedAddressValueType]
    internal static byte Image10SYSCFGMINHDSUPPORTINDEX;
    [FixedAddressValueType]
    internal static byte Image10SYSCFGMAXREGISTRATIONS;
    [FixedAddressValueType]
    internal static byte Image10SYSCFGMAXMOBILES;
    [FixedAddressValueType]
    internal static byte Image10SYSCFGMAXSMLOCS;
    [FixedAddressValueType]
    internal static byte Image10SYSCFGREGISTRATIONWINDOWSIZE;
    [FixedAddressValueType]
    internal static byte Image10SYSCFGENDALLCALLSWHENINSWU;
    [FixedAddressValueType]
    internal static byte Image10SYSCFGEXTHANDSETAUTOOUTCALL;
    [FixedAddressValueType]
    internal static bool Image10Recognized;
    [FixedAddressValueType]
    internal static bool Image10FirmwareLoaded;
    [FixedAddressValueType]
    internal static bool Image10IsSku;

    /// <summary>
    /// Image11 has the full set of value fields. As its last field shows, it is another block
    /// without trailing flags.
    /// </summary>
    [FixedAddressValueType]
    internal static byte Image11MACAddress0;
    [FixedAddressValueType]
    internal static byte Image11MACAddress1;
    [FixedAddressValueType]
    internal static byte Image11MACAddress2;
    [FixedAddressValueType]
    internal static byte Image11MACAddress3;
    [FixedAddressValueType]
    internal static byte Image11MACAddress4;
    [FixedAddressValueType]
    internal static byte Image11MACAddress5;
    [FixedAddressValueType]
    internal static byte Image11MACAddress6;
    [FixedAddressValueType]
    internal static byte Image11MACAddress7;
    [FixedAddressValueType]
    internal static byte Image11MACAddress8;
    [FixedAddressValueType]
    internal static byte Image11MACAddress9;
    [FixedAddressValueType]
    internal static byte Image11MACAddress10;
    [FixedAddressValueType]
    internal static byte Image11MACAddress11;
    [FixedAddressValueType]
    internal static byte Image11MACAddress12;
    [FixedAddressValueType]
    internal static byte Image11MACAddress13;
    [FixedAddressValueType]
    internal static byte Image11MACAddress14;
    [FixedAddressValueType]
    internal static byte Image11MACAddress15;
    [FixedAddressValueType]
    internal static byte Image11MACAddress16;
    [FixedAddressValueType]
    internal static byte Image11MACAddress17;
    [FixedAddressValueType]
    internal static byte Image11MACAddress18;
    [FixedAddressValueType]
    internal static byte Image11MACAddress19;
    [FixedAddressValueType]
    internal static byte Image11MACAddress20;
    [FixedAddressValueType]
    internal static byte Image11MACAddress21;
    [FixedAddressValueType]
    internal static byte Image11MACAddress22;
    [FixedAddressValueType]
    internal static byte Image11MACAddress23;
    [FixedAddressValueType]
    internal static byte Image11MACAddress24;
    [FixedAddressValueType]
    internal static byte Image11MACAddress25;
    [FixedAddressValueType]
    internal static byte Image11MACAddress26;
    [FixedAddressValueType]
    internal static byte Image11MACAddress27;
    [FixedAddressValueType]
    internal static byte Image11MACAddress28;
    [FixedAddressValueType]
    internal static int Image11Version;
    [FixedAddressValueType]
    internal static uint Image11FWCRC;
    [FixedAddressValueType]
    internal static ulong Image11ModelName;
    [FixedAddressValueType]
    internal static int Image11MaxBlockNumbers;
    [FixedAddressValueType]
    internal static int Image11MaxRecoveryBlockSize;
    [FixedAddressValueType]
    internal static int Image11BlockLen;
    [FixedAddressValueType]
    internal static ushort Image11IFXBLADDRESS;
    [FixedAddressValueType]
    internal static ushort Image11IFXBLPARDOCRC;
    [FixedAddressValueType]
    internal static ushort Image11IFXBLCRCPARDO;
    [FixedAddressValueType]
    internal static ushort Image11IFXBLPARDO;
    [FixedAddressValueType]
    internal static ushort Image11IFXBLFWE;
    [FixedAddressValueType]
    internal static ushort Image11IFXBLFW;
    [FixedAddressValueType]
    internal static ushort Image11NOTUSED1;
    [FixedAddressValueType]
    internal static ushort Image11NOTUSED2;
    [FixedAddressValueType]
    internal static ushort Image11PATCHRESERVED;
    [FixedAddressValueType]
    internal static ushort Image11PATCHRUN;
    [FixedAddressValueType]
    internal static ushort Image11BLCRCFBL;
    [FixedAddressValueType]
    internal static uint Image11FLOCRCLS;
    [FixedAddressValueType]
    internal static uint Image11FROCRCLS;
    [FixedAddressValueType]
    internal static uint Image11FROCRCUFW;
    [FixedAddressValueType]
    internal static ushort Image11USR;
    [FixedAddressValueType]
    internal static ushort Image11CFGTABLESWU;
    [FixedAddressValueType]
    internal static ushort Image11T_ZIB;
    [FixedAddressValueType]
    internal static int Image11USRTAB_SIZE;
    [FixedAddressValueType]
    internal static int Image11FSPARTITION_OFFSET;
    [FixedAddressValueType]
    internal static ushort Image11CreatedOn;
    [FixedAddressValueType]
    internal static byte Image11SYSCFGMAXINDEX;
    [FixedAddressValueType]
    internal static byte Image11SYSCFGMINHDSUPPORTINDEX;
    [FixedAddressValueType]
    internal static byte Image11SYSCFGMAXREGISTRATIONS;
    [FixedAddressValueType]
    internal static byte Image11SYSCFGMAXMOBILES;
    [FixedAddressValueType]
    internal static byte Image11SYSCFGMAXSMLOCS;
    [FixedAddressValueType]
    internal static byte Image11SYSCFGREGISTRATIONWINDOWSIZE;
    [FixedAddressValueType]
    internal static byte Image11SYSCFGENDALLCALLSWHENINSWU;
    /// <summary>
    /// This is the last field of Image11. The block has no Recognized, FirmwareLoaded or IsSku
    /// field, which makes it the third such block after Image7 and Image8.
    /// </summary>
    [FixedAddressValueType]
    internal static byte Image11SYSCFGEXTHANDSETAUTOOUTCALL;

    /// <summary>
    /// Image12 has the full layout, flags included.
    /// </summary>
    [FixedAddressValueType]
    internal static byte Image12MACAddress0;
    [FixedAddressValueType]
    internal static byte Image12MACAddress1;
    [FixedAddressValueType]
    internal static byte Image12MACAddress2;
    [FixedAddressValueType]
    internal static byte Image12MACAddress3;
    [FixedAddressValueType]
    internal static byte Image12MACAddress4;
    [FixedAddressValueType]
    internal static byte Image12MACAddress5;
    [FixedAddressValueType]
    internal static byte Image12MACAddress6;
    [FixedAddressValueType]
    internal static byte Image12MACAddress7;
    [FixedAddressValueType]
    internal static byte Image12MACAddress8;
    [FixedAddressValueType]
    internal static byte Image12MACAddress9;
    [FixedAddressValueType]
    internal static byte Image12MACAddress10;
    [FixedAddressValueType]
    internal static byte Image12MACAddress11;
    [FixedAddressValueType]
    internal static byte Image12MACAddress12;
    [FixedAddressValueType]
    internal static byte Image12MACAddress13;
    [FixedAddressValueType]
    internal static byte Image12MACAddress14;
    [FixedAddressValueType]
    internal static byte Image12MACAddress15;
    [FixedAddressValueType]
    internal static byte Image12MACAddress16;
    [FixedAddressValueType]
    internal static byte Image12MACAddress17;
    [FixedAddressValueType]
    internal static byte Image12MACAddress18;
    [FixedAddressValueType]
    internal static byte Image12MACAddress19;
    [FixedAddressValueType]
    internal static byte Image12MACAddress20;
    [FixedAddressValueType]
    internal static byte Image12MACAddress21;
    [FixedAddressValueType]
    internal static byte Image12MACAddress22;
    [FixedAddressValueType]
    internal static byte Image12MACAddress23;
    [FixedAddressValueType]
    internal static byte Image12MACAddress24;
    [FixedAddressValueType]
    internal static byte Image12MACAddress25;
    [FixedAddressValueType]
    internal static byte Image12MACAddress26;
    [FixedAddressValueType]
    internal static byte Image12MACAddress27;
    [FixedAddressValueType]
    internal static byte Image12MACAddress28;
    [FixedAddressValueType]
    internal static int Image12Version;
    [FixedAddressValueType]
    internal static uint Image12FWCRC;
    /// <summary>
    /// Image12ModelName, like every ModelName field, is a ulong. Comparing it with a signed long
    /// needs an explicit cast, because C# has no implicit conversion between ulong and long, and
    /// there is no common type for the two in an == comparison.
    /// </summary>
    [FixedAddressValueType]
    internal static ulong Image12ModelName;
    [FixedAddressValueType]
    internal static int Image12MaxBlockNumbers;
    [FixedAddressValueType]
    internal static int Image12MaxRecoveryBlockSize;
    [FixedAddressValueType]
    internal static int Image12BlockLen;
    [FixedAddressValueType]
    internal static ushort Image12IFXBLADDRESS;
    [FixedAddressValueType]
    internal static ushort Image12IFXBLPARDOCRC;
    [FixedAddressValueType]
    internal static ushort Image12IFXBLCRCPARDO;
    [FixedAddressValueType]
    internal static ushort Image12IFXBLPARDO;
    [FixedAddressValueType]
    internal static ushort Image12IFXBLFWE;
    [FixedAddressValueType]
    internal static ushort Image12IFXBLFW;
    [FixedAddressValueType]
    internal static ushort Image12NOTUSED1;
    [FixedAddressValueType]
    internal static ushort Image12NOTUSED2;
    [FixedAddressValueType]
    internal static ushort Image12PATCHRESERVED;
    [FixedAddressValueType]
    internal static ushort Image12PATCHRUN;
    [FixedAddressValueType]
    internal static ushort Image12BLCRCFBL;
    [FixedAddressValueType]
    internal static uint Image12FLOCRCLS;
    [FixedAddressValueType]
    internal static uint Image12FROCRCLS;
    [FixedAddressValueType]
    internal static uint Image12FROCRCUFW;
    [FixedAddressValueType]
    internal static ushort Image12USR;
    [FixedAddressValueType]
    internal static ushort Image12CFGTABLESWU;
    [FixedAddressValueType]
    internal static ushort Image12T_ZIB;
    [FixedAddressValueType]
    internal static int Image12USRTAB_SIZE;
    [FixedAddressValueType]
    internal static int Image12FSPARTITION_OFFSET;
    [FixedAddressValueType]
    internal static ushort Image12CreatedOn;
    [FixedAddressValueType]
    internal static byte Image12SYSCFGMAXINDEX;
    [FixedAddressValueType]
    internal static byte Image12SYSCFGMINHDSUPPORTINDEX;
    [FixedAddressValueType]
    internal static byte Image12SYSCFGMAXREGISTRATIONS;
    [FixedAddressValueType]
    internal static byte Image12SYSCFGMAXMOBILES;
    [FixedAddressValueType]
    internal static byte Image12SYSCFGMAXSMLOCS;
    [FixedAddressValueType]
    internal static byte Image12SYSCFGREGISTRATIONWINDOWSIZE;
    [FixedAddressValueType]
    internal static byte Image12SYSCFGENDALLCALLSWHENINSWU;
    [FixedAddressValueType]
    internal static byte Image12SYSCFGEXTHANDSETAUTOOUTCALL;
    [FixedAddressValueType]
    internal static bool Image12Recognized;
    [FixedAddressValueType]
    internal static bool Image12FirmwareLoaded;
    [FixedAddressValueType]
    internal static bool Image12IsSku;

    /// <summary>
    /// Image13 has the full layout with flags. Its 29 MAC bytes, like every block's, are separate
    /// fields each pinned by FixedAddressValueType, so a native pointer to one reaches only that
    /// single byte.
    /// </summary>
    [FixedAddressValueType]
    internal static byte Image13MACAddress0;
    [FixedAddressValueType]
    internal static byte Image13MACAddress1;
    [FixedAddressValueType]
    internal static byte Image13MACAddress2;
    [FixedAddressValueType]
    internal static byte Image13MACAddress3;
    [FixedAddressValueType]
    internal static byte Image13MACAddress4;
    [FixedAddressValueType]
    internal static byte Image13MACAddress5;
    [FixedAddressValueType]
    internal static byte Image13MACAddress6;
    [FixedAddressValueType]
    internal static byte Image13MACAddress7;
    [FixedAddressValueType]
    internal static byte Image13MACAddress8;
    [FixedAddressValueType]
    internal static byte Image13MACAddress9;
    [FixedAddressValueType]
    internal static byte Image13MACAddress10;
    [FixedAddressValueType]
    internal static byte Image13MACAddress11;
    [FixedAddressValueType]
    internal static byte Image13MACAddress12;
    [FixedAddressValueType]
    internal static byte Image13MACAddress13;
    [FixedAddressValueType]
    internal static byte Image13MACAddress14;
    [FixedAddressValueType]
    internal static byte Image13MACAddress15;
    [FixedAddressValueType]
    internal static byte Image13MACAddress16;
    [FixedAddressValueType]
    internal static byte Image13MACAddress17;
    [FixedAddressValueType]
    internal static byte Image13MACAddress18;
    [FixedAddressValueType]
    internal static byte Image13MACAddress19;
    [FixedAddressValueType]
    internal static byte Image13MACAddress20;
    [FixedAddressValueType]
    internal static byte Image13MACAddress21;
    [FixedAddressValueType]
    internal static byte Image13MACAddress22;
    [FixedAddressValueType]
    internal static byte Image13MACAddress23;
    [FixedAddressValueType]
    internal static byte Image13MACAddress24;
    [FixedAddressValueType]
    internal static byte Image13MACAddress25;
    [FixedAddressValueType]
    internal static byte Image13MACAddress26;
    [FixedAddressValueType]
    internal static byte Image13MACAddress27;
    [FixedAddressValueType]
    internal static byte Image13MACAddress28;
    /// <summary>
    /// Image13Version is signed like the other Version fields, so ordering two versions with &lt;
    /// works only while both stay within 0 to 2,147,483,647. A value above that range stored
    /// through a cast reads as negative and sorts first.
    /// </summary>
    [FixedAddressValueType]
    internal static int Image13Version;
    [FixedAddressValueType]
    internal static uint Image13FWCRC;
    [FixedAddressValueType]
    internal static ulong Image13ModelName;
    [FixedAddressValueType]
    internal static int Image13MaxBlockNumbers;
    [FixedAddressValueType]
    internal static int Image13MaxRecoveryBlockSize;
    [FixedAddressValueType]
    internal static int Image13BlockLen;
    [FixedAddressValueType]
    internal static ushort Image13IFXBLADDRESS;
    [FixedAddressValueType]
    internal static ushort Image13IFXBLPARDOCRC;
    [FixedAddressValueType]
    internal static ushort Image13IFXBLCRCPARDO;
    [FixedAddressValueType]
    internal static ushort Image13IFXBLPARDO;
    [FixedAddressValueType]
    internal static ushort Image13IFXBLFWE;
    [FixedAddressValueType]
    internal static ushort Image13IFXBLFW;
    [FixedAddressValueType]
    internal static ushort Image13NOTUSED1;
    [FixedAddressValueType]
    internal static ushort Image13NOTUSED2;
    [FixedAddressValueType]
    internal static ushort Image13PATCHRESERVED;
    [FixedAddressValueType]
    internal static ushort Image13PATCHRUN;
    [FixedAddressValueType]
    internal static ushort Image13BLCRCFBL;
    [FixedAddressValueType]
    internal static uint Image13FLOCRCLS;
    [FixedAddressValueType]
    internal static uint Image13FROCRCLS;
    [FixedAddressValueType]
    internal static uint Image13FROCRCUFW;
    [FixedAddressValueType]
    internal static ushort Image13USR;
    [FixedAddressValueType]
    internal static ushort Image13CFGTABLESWU;
    [FixedAddressValueType]
    internal static ushort Image13T_ZIB;
    [FixedAddressValueType]
    internal static int Image13USRTAB_SIZE;
    [FixedAddressValueType]
    internal static int Image13FSPARTITION_OFFSET;
    [FixedAddressValueType]
    internal static ushort Image13CreatedOn;
    [FixedAddressValueType]
    internal static byte Image13SYSCFGMAXINDEX;
    [FixedAddressValueType]
    internal static byte Image13SYSCFGMINHDSUPPORTINDEX;
    [FixedAddressValueType]
    internal static byte Image13SYSCFGMAXREGISTRATIONS;
    [FixedAddressValueType]
    internal static byte Image13SYSCFGMAXMOBILES;
    [FixedAddressValueType]
    internal static byte Image13SYSCFGMAXSMLOCS;
    [FixedAddressValueType]
    internal static byte Image13SYSCFGREGISTRATIONWINDOWSIZE;
    [FixedAddressValueType]
    internal static byte Image13SYSCFGENDALLCALLSWHENINSWU;
    [FixedAddressValueType]
    internal static byte Image13SYSCFGEXTHANDSETAUTOOUTCALL;
    [FixedAddressValueType]
    internal static bool Image13Recognized;
    [FixedAddressValueType]
    internal static bool Image13FirmwareLoaded;
    [FixedAddressValueType]
    internal static bool Image13IsSku;

    /// <summary>
    /// Image14 has the full layout with flags.
    /// </summary>
    [FixedAddressValueType]
    internal static byte Image14MACAddress0;
    [FixedAddressValueType]
    internal static byte Image14MACAddress1;
    [FixedAddressValueType]
    internal static byte Image14MACAddress2;
    [FixedAddressValueType]
    internal static byte Image14MACAddress3;
    [FixedAddressValueType]
    internal static byte Image14MACAddress4;
    [FixedAddressValueType]
    internal static byte Image14MACAddress5;
    [FixedAddressValueType]
    internal static byte Image14MACAddress6;
    [FixedAddressValueType]
    internal static byte Image14MACAddress7;
    [FixedAddressValueType]
    internal static byte Image14MACAddress8;
    [FixedAddressValueType]
    internal static byte Image14MACAddress9;
    [FixedAddressValueType]
    internal static byte Image14MACAddress10;
    [FixedAddressValueType]
    internal static byte Image14MACAddress11;
    [FixedAddressValueType]
    internal static byte Image14MACAddress12;
    [FixedAddressValueType]
    internal static byte Image14MACAddress13;
    [FixedAddressValueType]
    internal static byte Image14MACAddress14;
    [FixedAddressValueType]
    internal static byte Image14MACAddress15;
    [FixedAddressValueType]
    internal static byte Image14MACAddress16;
    [FixedAddressValueType]
    internal static byte Image14MACAddress17;
    [FixedAddressValueType]
    internal static byte Image14MACAddress18;
    [FixedAddressValueType]
    internal static byte Image14MACAddress19;
    [FixedAddressValueType]
    internal static byte Image14MACAddress20;
    [FixedAddressValueType]
    internal static byte Image14MACAddress21;
    [FixedAddressValueType]
    internal static byte Image14MACAddress22;
    [FixedAddressValueType]
    internal static byte Image14MACAddress23;
    [FixedAddressValueType]
    internal static byte Image14MACAddress24;
    [FixedAddressValueType]
    internal static byte Image14MACAddress25;
    [FixedAddressValueType]
    internal static byte Image14MACAddress26;
    [FixedAddressValueType]
    internal static byte Image14MACAddress27;
    [FixedAddressValueType]
    internal static byte Image14MACAddress28;
    [FixedAddressValueType]
    internal static int Image14Version;
    [FixedAddressValueType]
    internal static uint Image14FWCRC;
    [FixedAddressValueType]
    internal static ulong Image14ModelName;
    /// <summary>
    /// Image14MaxBlockNumbers and Image14BlockLen are ints. Dividing a byte total by
    /// Image14BlockLen throws DivideByZeroException while the field still holds its initial 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int Image14MaxBlockNumbers;
    [FixedAddressValueType]
    internal static int Image14MaxRecoveryBlockSize;
    [FixedAddressValueType]
    internal static int Image14BlockLen;
    [FixedAddressValueType]
    internal static ushort Image14IFXBLADDRESS;
    [FixedAddressValueType]
    internal static ushort Image14IFXBLPARDOCRC;
    [FixedAddressValueType]
    internal static ushort Image14IFXBLCRCPARDO;
    [FixedAddressValueType]
    internal static ushort Image14IFXBLPARDO;
    [FixedAddressValueType]
    internal static ushort Image14IFXBLFWE;
    [FixedAddressValueType]
    internal static ushort Image14IFXBLFW;
    [FixedAddressValueType]
    internal static ushort Image14NOTUSED1;
    [FixedAddressValueType]
    internal static ushort Image14NOTUSED2;
    [FixedAddressValueType]
    internal static ushort Image14PATCHRESERVED;
    [FixedAddressValueType]
    internal static ushort Image14PATCHRUN;
    [FixedAddressValueType]
    internal static ushort Image14BLCRCFBL;
    [FixedAddressValueType]
    internal static uint Image14FLOCRCLS;
    [FixedAddressValueType]
    internal static uint Image14FROCRCLS;
    [FixedAddressValueType]
    internal static uint Image14FROCRCUFW;
    [FixedAddressValueType]
    internal static ushort Image14USR;
    [FixedAddressValueType]
    internal static ushort Image14CFGTABLESWU;
    [FixedAddressValueType]
    internal static ushort Image14T_ZIB;
    [FixedAddressValueType]
    internal static int Image14USRTAB_SIZE;
    [FixedAddressValueType]
    internal static int Image14FSPARTITION_OFFSET;
    [FixedAddressValueType]
    internal static ushort Image14CreatedOn;
    [FixedAddressValueType]
    internal static byte Image14SYSCFGMAXINDEX;
    [FixedAddressValueType]
    internal static byte Image14SYSCFGMINHDSUPPORTINDEX;
    [FixedAddressValueType]
    internal static byte Image14SYSCFGMAXREGISTRATIONS;
    [FixedAddressValueType]
    internal static byte Image14SYSCFGMAXMOBILES;
    [FixedAddressValueType]
    internal static byte Image14SYSCFGMAXSMLOCS;
    [FixedAddressValueType]
    internal static byte Image14SYSCFGREGISTRATIONWINDOWSIZE;
    [FixedAddressValueType]
    internal static byte Image14SYSCFGENDALLCALLSWHENINSWU;
    [FixedAddressValueType]
    internal static byte Image14SYSCFGEXTHANDSETAUTOOUTCALL;
    [FixedAddressValueType]
    internal static bool Image14Recognized;
    [FixedAddressValueType]
    internal static bool Image14FirmwareLoaded;
    [FixedAddressValueType]
    internal static bool Image14IsSku;

    /// <summary>
    /// Image15 has the full layout with flags.
    /// </summary>
    [FixedAddressValueType]
    internal static byte Image15MACAddress0;
    [FixedAddressValueType]
    internal static byte Image15MACAddress1;
    [FixedAddressValueType]
    internal static byte Image15MACAddress2;
    [FixedAddressValueType]
    internal static byte Image15MACAddress3;
    [FixedAddressValueType]
    internal static byte Image15MACAddress4;
    [FixedAddressValueType]
    internal static byte Image15MACAddress5;
    [FixedAddressValueType]
    internal static byte Image15MACAddress6;
    [FixedAddressValueType]
    internal static byte Image15MACAddress7;
    [FixedAddressValueType]
    internal static byte Image15MACAddress8;
    [FixedAddressValueType]
    internal static byte Image15MACAddress9;
    [FixedAddressValueType]
    internal static byte Image15MACAddress10;
    [FixedAddressValueType]
    internal static byte Image15MACAddress11;
    [FixedAddressValueType]
    internal static byte Image15MACAddress12;
    [FixedAddressValueType]
    internal static byte Image15MACAddress13;
    [FixedAddressValueType]
    internal static byte Image15MACAddress14;
    [FixedAddressValueType]
    internal static byte Image15MACAddress15;
    [FixedAddressValueType]
    internal static byte Image15MACAddress16;
    [FixedAddressValueType]
    internal static byte Image15MACAddress17;
    [FixedAddressValueType]
    internal static byte Image15MACAddress18;
    [FixedAddressValueType]
    internal static byte Image15MACAddress19;
    [FixedAddressValueType]
    internal static byte Image15MACAddress20;
    [FixedAddressValueType]
    internal static byte Image15MACAddress21;
    [FixedAddressValueType]
    internal static byte Image15MACAddress22;
    [FixedAddressValueType]
    internal static byte Image15MACAddress23;
    [FixedAddressValueType]
    internal static byte Image15MACAddress24;
    [FixedAddressValueType]
    internal static byte Image15MACAddress25;
    [FixedAddressValueType]
    internal static byte Image15MACAddress26;
    [FixedAddressValueType]
    internal static byte Image15MACAddress27;
    [FixedAddressValueType]
    internal static byte Image15MACAddress28;
    [FixedAddressValueType]
    internal static int Image15Version;
    [FixedAddressValueType]
    internal static uint Image15FWCRC;
    [FixedAddressValueType]
    internal static ulong Image15ModelName;
    [FixedAddressValueType]
    internal static int Image15MaxBlockNumbers;
    [FixedAddressValueType]
    internal static int Image15MaxRecoveryBlockSize;
    [FixedAddressValueType]
    internal static int Image15BlockLen;
    /// <summary>
    /// The Image15 ushort run starts here, eleven fields wide as in every block. A ushort promotes
    /// to int in arithmetic, so Image15IFXBLADDRESS + 1 for 65535 yields the int 65536, and the
    /// value only wraps when it is stored back through a ushort cast.
    /// </summary>
    [FixedAddressValueType]
    internal static ushort Image15IFXBLADDRESS;
    [FixedAddressValueType]
    internal static ushort Image15IFXBLPARDOCRC;
    [FixedAddressValueType]
    internal static ushort Image15IFXBLCRCPARDO;
    [FixedAddressValueType]
    internal static ushort Image15IFXBLPARDO;
    [FixedAddressValueType]
    internal static ushort Image15IFXBLFWE;
    [FixedAddressValueType]
    internal static ushort Image15IFXBLFW;
    [FixedAddressValueType]
    internal static ushort Image15NOTUSED1;
    [FixedAddressValueType]
    internal static ushort Image15NOTUSED2;
    [FixedAddressValueType]
    internal static ushort Image15PATCHRESERVED;
    [FixedAddressValueType]
    internal static ushort Image15PATCHRUN;
    [FixedAddressValueType]
    internal static ushort Image15BLCRCFBL;
    [FixedAddressValueType]
    internal static uint Image15FLOCRCLS;
    [FixedAddressValueType]
    internal static uint Image15FROCRCLS;
    [FixedAddressValueType]
    internal static uint Image15FROCRCUFW;
    [FixedAddressValueType]
    internal static ushort Image15USR;
    [FixedAddressValueType]
    internal static ushort Image15CFGTABLESWU;
    [FixedAddressValueType]
    internal static ushort Image15T_ZIB;
    [FixedAddressValueType]
    internal static int Image15USRTAB_SIZE;
    [FixedAddressValueType]
    internal static int Image15FSPARTITION_OFFSET;
    [FixedAddressValueType]
    internal static ushort Image15CreatedOn;
    [FixedAddressValueType]
    internal static byte Image15SYSCFGMAXINDEX;
    [FixedAddressValueType]
    internal static byte Image15SYSCFGMINHDSUPPORTINDEX;
    [FixedAddressValueType]
    internal static byte Image15SYSCFGMAXREGISTRATIONS;
    [FixedAddressValueType]
    internal static byte Image15SYSCFGMAXMOBILES;
    [FixedAddressValueType]
    internal static byte Image15SYSCFGMAXSMLOCS;
    [FixedAddressValueType]
    internal static byte Image15SYSCFGREGISTRATIONWINDOWSIZE;
    [FixedAddressValueType]
    internal static byte Image15SYSCFGENDALLCALLSWHENINSWU;
    [FixedAddressValueType]
    internal static byte Image15SYSCFGEXTHANDSETAUTOOUTCALL;
    [FixedAddressValueType]
    internal static bool Image15Recognized;
    [FixedAddressValueType]
    internal static bool Image15FirmwareLoaded;
    [FixedAddressValueType]
    internal static bool Image15IsSku;

    /// <summary>
    /// Image16 has the full layout with flags.
    /// </summary>
    [FixedAddressValueType]
    internal static byte Image16MACAddress0;
    [FixedAddressValueType]
    internal static byte Image16MACAddress1;
    [FixedAddressValueType]
    internal static byte Image16MACAddress2;
    [FixedAddressValueType]
    internal static byte Image16MACAddress3;
    [FixedAddressValueType]
    internal static byte Image16MACAddress4;
    [FixedAddressValueType]
    internal static byte Image16MACAddress5;
    [FixedAddressValueType]
    internal static byte Image16MACAddress6;
    [FixedAddressValueType]
    internal static byte Image16MACAddress7;
    [FixedAddressValueType]
    internal static byte Image16MACAddress8;
    [FixedAddressValueType]
    internal static byte Image16MACAddress9;
    [FixedAddressValueType]
    internal static byte Image16MACAddress10;
    [FixedAddressValueType]
    internal static byte Image16MACAddress11;
    [FixedAddressValueType]
    internal static byte Image16MACAddress12;
    [FixedAddressValueType]
    internal static byte Image16MACAddress13;
    [FixedAddressValueType]
    internal static byte Image16MACAddress14;
    [FixedAddressValueType]
    internal static byte Image16MACAddress15;
    [FixedAddressValueType]
    internal static byte Image16MACAddress16;
    [FixedAddressValueType]
    internal static byte Image16MACAddress17;
    [FixedAddressValueType]
    internal static byte Image16MACAddress18;
    [FixedAddressValueType]
    internal static byte Image16MACAddress19;
    [FixedAddressValueType]
    internal static byte Image16MACAddress20;
    [FixedAddressValueType]
    internal static byte Image16MACAddress21;
    [FixedAddressValueType]
    internal static byte Image16MACAddress22;
    [FixedAddressValueType]
    internal static byte Image16MACAddress23;
    [FixedAddressValueType]
    internal static byte Image16MACAddress24;
    [FixedAddressValueType]
    internal static byte Image16MACAddress25;
    [FixedAddressValueType]
    internal static byte Image16MACAddress26;
    [FixedAddressValueType]
    internal static byte Image16MACAddress27;
    [FixedAddressValueType]
    internal static byte Image16MACAddress28;
    [FixedAddressValueType]
    internal static int Image16Version;
    [FixedAddressValueType]
    internal static uint Image16FWCRC;
    [FixedAddressValueType]
    internal static ulong Image16ModelName;
    [FixedAddressValueType]
    internal static int Image16MaxBlockNumbers;
    [FixedAddressValueType]
    internal static int Image16MaxRecoveryBlockSize;
    [FixedAddressValueType]
    internal static int Image16BlockLen;
    [FixedAddressValueType]
    internal static ushort Image16IFXBLADDRESS;
    [FixedAddressValueType]
    internal static ushort Image16IFXBLPARDOCRC;
    [FixedAddressValueType]
    internal static ushort Image16IFXBLCRCPARDO;
    [FixedAddressValueType]
    internal static ushort Image16IFXBLPARDO;
    [FixedAddressValueType]
    internal static ushort Image16IFXBLFWE;
    [FixedAddressValueType]
    internal static ushort Image16IFXBLFW;
    [FixedAddressValueType]
    internal static ushort Image16NOTUSED1;
    [FixedAddressValueType]
    internal static ushort Image16NOTUSED2;
    [FixedAddressValueType]
    internal static ushort Image16PATCHRESERVED;
    [FixedAddressValueType]
    internal static ushort Image16PATCHRUN;
    [FixedAddressValueType]
    internal static ushort Image16BLCRCFBL;
    [FixedAddressValueType]
    internal static uint Image16FLOCRCLS;
    [FixedAddressValueType]
    internal static uint Image16FROCRCLS;
    [FixedAddressValueType]
    internal static uint Image16FROCRCUFW;
    [FixedAddressValueType]
    internal static ushort Image16USR;
    [FixedAddressValueType]
    internal static ushort Image16CFGTABLESWU;
    [FixedAddressValueType]
    internal static ushort Image16T_ZIB;
    [FixedAddressValueType]
    internal static int Image16USRTAB_SIZE;
    [FixedAddressValueType]
    internal static int Image16FSPARTITION_OFFSET;
    [FixedAddressValueType]
    internal static ushort Image16CreatedOn;
    [FixedAddressValueType]
    internal static byte Image16SYSCFGMAXINDEX;
    [FixedAddressValueType]
    internal static byte Image16SYSCFGMINHDSUPPORTINDEX;
    [FixedAddressValueType]
    internal static byte Image16SYSCFGMAXREGISTRATIONS;
    [FixedAddressValueType]
    internal static byte Image16SYSCFGMAXMOBILES;
    [FixedAddressValueType]
    internal static byte Image16SYSCFGMAXSMLOCS;
    [FixedAddressValueType]
    internal static byte Image16SYSCFGREGISTRATIONWINDOWSIZE;
    [FixedAddressValueType]
    internal static byte Image16SYSCFGENDALLCALLSWHENINSWU;
    [FixedAddressValueType]
    internal static byte Image16SYSCFGEXTHANDSETAUTOOUTCALL;
    [FixedAddressValueType]
    internal static bool Image16Recognized;
    [FixedAddressValueType]
    internal static bool Image16FirmwareLoaded;
    [FixedAddressValueType]
    internal static bool Image16IsSku;

    /// <summary>
    /// Image17 has the full layout with flags.
    /// </summary>
    [FixedAddressValueType]
    internal static byte Image17MACAddress0;
    [FixedAddressValueType]
    internal static byte Image17MACAddress1;
    [FixedAddressValueType]
    internal static byte Image17MACAddress2;
    [FixedAddressValueType]
    internal static byte Image17MACAddress3;
    [FixedAddressValueType]
    internal static byte Image17MACAddress4;
    [FixedAddressValueType]
    internal static byte Image17MACAddress5;
    [FixedAddressValueType]
    internal static byte Image17MACAddress6;
    [FixedAddressValueType]
    internal static byte Image17MACAddress7;
    [FixedAddressValueType]
    internal static byte Image17MACAddress8;
    [FixedAddressValueType]
    internal static byte Image17MACAddress9;
    [FixedAddressValueType]
    internal static byte Image17MACAddress10;
    [FixedAddressValueType]
    internal static byte Image17MACAddress11;
    [FixedAddressValueType]
    internal static byte Image17MACAddress12;
    [FixedAddressValueType]
    internal static byte Image17MACAddress13;
    [FixedAddressValueType]
    internal static byte Image17MACAddress14;
    [FixedAddressValueType]
    internal static byte Image17MACAddress15;
    [FixedAddressValueType]
    internal static byte Image17MACAddress16;
    [FixedAddressValueType]
    internal static byte Image17MACAddress17;
    [FixedAddressValueType]
    internal static byte Image17MACAddress18;
    [FixedAddressValueType]
    internal static byte Image17MACAddress19;
    [FixedAddressValueType]
    internal static byte Image17MACAddress20;
    [FixedAddressValueType]
    internal static byte Image17MACAddress21;
    [FixedAddressValueType]
    internal static byte Image17MACAddress22;
    [FixedAddressValueType]
    internal static byte Image17MACAddress23;
    [FixedAddressValueType]
    internal static byte Image17MACAddress24;
    [FixedAddressValueType]
    internal static byte Image17MACAddress25;
    [FixedAddressValueType]
    internal static byte Image17MACAddress26;
    [FixedAddressValueType]
    internal static byte Image17MACAddress27;
    [FixedAddressValueType]
    internal static byte Image17MACAddress28;
    [FixedAddressValueType]
    internal static int Image17Version;
    [FixedAddressValueType]
    internal static uint Image17FWCRC;
    [FixedAddressValueType]
    internal static ulong Image17ModelName;
    [FixedAddressValueType]
    internal static int Image17MaxBlockNumbers;
    [FixedAddressValueType]
    internal static int Image17MaxRecoveryBlockSize;
    [FixedAddressValueType]
    internal static int Image17BlockLen;
    [FixedAddressValueType]
    internal static ushort Image17IFXBLADDRESS;
    [FixedAddressValueType]
    internal static ushort Image17IFXBLPARDOCRC;
    [FixedAddressValueType]
    internal static ushort Image17IFXBLCRCPARDO;
    [FixedAddressValueType]
    internal static ushort Image17IFXBLPARDO;
    [FixedAddressValueType]
    internal static ushort Image17IFXBLFWE;
    [FixedAddressValueType]
    internal static ushort Image17IFXBLFW;
    [FixedAddressValueType]
    internal static ushort Image17NOTUSED1;
    [FixedAddressValueType]
    internal static ushort Image17NOTUSED2;
    [FixedAddressValueType]
    internal static ushort Image17PATCHRESERVED;
    [FixedAddressValueType]
    internal static ushort Image17PATCHRUN;
    [FixedAddressValueType]
    internal static ushort Image17BLCRCFBL;
    [FixedAddressValueType]
    internal static uint Image17FLOCRCLS;
    [FixedAddressValueType]
    internal static uint Image17FROCRCLS;
    [FixedAddressValueType]
    internal static uint Image17FROCRCUFW;
    [FixedAddressValueType]
    internal static ushort Image17USR;
    [FixedAddressValueType]
    internal static ushort Image17CFGTABLESWU;
    [FixedAddressValueType]
    internal static ushort Image17T_ZIB;
    /// <summary>
    /// Image17USRTAB_SIZE and Image17FSPARTITION_OFFSET are both signed ints. Adding them as ints
    /// wraps if the sum passes 2,147,483,647, for example 2,000,000,000 + 200,000,000 gives
    /// -2,094,967,296. Widening one to long avoids this.
    /// </summary>
    [FixedAddressValueType]
    internal static int Image17USRTAB_SIZE;
    [FixedAddressValueType]
    internal static int Image17FSPARTITION_OFFSET;
    [FixedAddressValueType]
    internal static ushort Image17CreatedOn;
    [FixedAddressValueType]
    internal static byte Image17SYSCFGMAXINDEX;
    [FixedAddressValueType]
    internal static byte Image17SYSCFGMINHDSUPPORTINDEX;
    [FixedAddressValueType]
    internal static byte Image17SYSCFGMAXREGISTRATIONS;
    [FixedAddressValueType]
    internal static byte Image17SYSCFGMAXMOBILES;
    [FixedAddressValueType]
    internal static byte Image17SYSCFGMAXSMLOCS;
    [FixedAddressValueType]
    internal static byte Image17SYSCFGREGISTRATIONWINDOWSIZE;
    [FixedAddressValueType]
    internal static byte Image17SYSCFGENDALLCALLSWHENINSWU;
    [FixedAddressValueType]
    internal static byte Image17SYSCFGEXTHANDSETAUTOOUTCALL;
    [FixedAddressValueType]
    internal static bool Image17Recognized;
    [FixedAddressValueType]
    internal static bool Image17FirmwareLoaded;
    [FixedAddressValueType]
    internal static bool Image17IsSku;

    /// <summary>
    /// Image18 carries the full set of value fields. As its last field shows, it is another block
    /// without flags.
    /// </summary>
    [FixedAddressValueType]
    internal static byte Image18MACAddress0;
    [FixedAddressValueType]
    internal static byte Image18MACAddress1;
    [FixedAddressValueType]
    internal static byte Image18MACAddress2;
    [FixedAddressValueType]
    internal static byte Image18MACAddress3;
    [FixedAddressValueType]
    internal static byte Image18MACAddress4;
    [FixedAddressValueType]
    internal static byte Image18MACAddress5;
    [FixedAddressValueType]
    internal static byte Image18MACAddress6;
    [FixedAddressValueType]
    internal static byte Image18MACAddress7;
    [FixedAddressValueType]
    internal static byte Image18MACAddress8;
    [FixedAddressValueType]
    internal static byte Image18MACAddress9;
    [FixedAddressValueType]
    internal static byte Image18MACAddress10;
    [FixedAddressValueType]
    internal static byte Image18MACAddress11;
    [FixedAddressValueType]
    internal static byte Image18MACAddress12;
    [FixedAddressValueType]
    internal static byte Image18MACAddress13;
    [FixedAddressValueType]
    internal static byte Image18MACAddress14;
    [FixedAddressValueType]
    internal static byte Image18MACAddress15;
    [FixedAddressValueType]
    internal static byte Image18MACAddress16;
    [FixedAddressValueType]
    internal static byte Image18MACAddress17;
    [FixedAddressValueType]
    internal static byte Image18MACAddress18;
    [FixedAddressValueType]
    internal static byte Image18MACAddress19;
    [FixedAddressValueType]
    internal static byte Image18MACAddress20;
    [FixedAddressValueType]
    internal static byte Image18MACAddress21;
    [FixedAddressValueType]
    internal static byte Image18MACAddress22;
    [FixedAddressValueType]
    internal static byte Image18MACAddress23;
    [FixedAddressValueType]
    internal static byte Image18MACAddress24;
    [FixedAddressValueType]
    internal static byte Image18MACAddress25;
    [FixedAddressValueType]
    internal static byte Image18MACAddress26;
    [FixedAddressValueType]
    internal static byte Image18MACAddress27;
    [FixedAddressValueType]
    internal static byte Image18MACAddress28;
    [FixedAddressValueType]
    internal static int Image18Version;
    [FixedAddressValueType]
    internal static uint Image18FWCRC;
    [FixedAddressValueType]
    internal static ulong Image18ModelName;
    [FixedAddressValueType]
    internal static int Image18MaxBlockNumbers;
    [FixedAddressValueType]
    internal static int Image18MaxRecoveryBlockSize;
    [FixedAddressValueType]
    internal static int Image18BlockLen;
    [FixedAddressValueType]
    internal static ushort Image18IFXBLADDRESS;
    [FixedAddressValueType]
    internal static ushort Image18IFXBLPARDOCRC;
    [FixedAddressValueType]
    internal static ushort Image18IFXBLCRCPARDO;
    [FixedAddressValueType]
    internal static ushort Image18IFXBLPARDO;
    [FixedAddressValueType]
    internal static ushort Image18IFXBLFWE;
    [FixedAddressValueType]
    internal static ushort Image18IFXBLFW;
    [FixedAddressValueType]
    internal static ushort Image18NOTUSED1;
    [FixedAddressValueType]
    internal static ushort Image18NOTUSED2;
    [FixedAddressValueType]
    internal static ushort Image18PATCHRESERVED;
    [FixedAddressValueType]
    internal static ushort Image18PATCHRUN;
    [FixedAddressValueType]
    internal static ushort Image18BLCRCFBL;
    [FixedAddressValueType]
    internal static uint Image18FLOCRCLS;
    [FixedAddressValueType]
    internal static uint Image18FROCRCLS;
    [FixedAddressValueType]
    internal static uint Image18FROCRCUFW;
    [FixedAddressValueType]
    internal static ushort Image18USR;
    [FixedAddressValueType]
    internal static ushort Image18CFGTABLESWU;
    [FixedAddressValueType]
    internal static ushort Image18T_ZIB;
    [FixedAddressValueType]
    internal static int Image18USRTAB_SIZE;
    [FixedAddressValueType]
    internal static int Image18FSPARTITION_OFFSET;
    [FixedAddressValueType]
    internal static ushort Image18CreatedOn;
    [FixedAddressValueType]
    internal static byte Image18SYSCFGMAXINDEX;
    [FixedAddressValueType]
    internal static byte Image18SYSCFGMINHDSUPPORTINDEX;
    [FixedAddressValueType]
    internal static byte Image18SYSCFGMAXREGISTRATIONS;
    [FixedAddressValueType]
    internal static byte Image18SYSCFGMAXMOBILES;
    [FixedAddressValueType]
    internal static byte Image18SYSCFGMAXSMLOCS;
    [FixedAddressValueType]
    internal static byte Image18SYSCFGREGISTRATIONWINDOWSIZE;
    [FixedAddressValueType]
    internal static byte Image18SYSCFGENDALLCALLSWHENINSWU;
    /// <summary>
    /// This is the last field of Image18, and no Recognized, FirmwareLoaded or IsSku follows. The
    /// blocks without flags are Image7, Image8, Image11, Image18 and Image21.
    /// </summary>
    [FixedAddressValueType]
    internal static byte Image18SYSCFGEXTHANDSETAUTOOUTCALL;

    /// <summary>
    /// Image19 has the full layout with flags.
    /// </summary>
    [FixedAddressValueType]
    internal static byte Image19MACAddress0;
    [FixedAddressValueType]
    internal static byte Image19MACAddress1;
    [FixedAddressValueType]
    internal static byte Image19MACAddress2;
    [FixedAddressValueType]
    internal static byte Image19MACAddress3;
    [FixedAddressValueType]
    internal static byte Image19MACAddress4;
    [FixedAddressValueType]
    internal static byte Image19MACAddress5;
    [FixedAddressValueType]
    internal static byte Image19MACAddress6;
    [FixedAddressValueType]
    internal static byte Image19MACAddress7;
    [FixedAddressValueType]
    internal static byte Image19MACAddress8;
    [FixedAddressValueType]
    internal static byte Image19MACAddress9;
    [FixedAddressValueType]
    internal static byte Image19MACAddress10;
    [FixedAddressValueType]
    internal static byte Image19MACAddress11;
    [FixedAddressValueType]
    internal static byte Image19MACAddress12;
    [FixedAddressValueType]
    internal static byte Image19MACAddress13;
    [FixedAddressValueType]
    internal static byte Image19MACAddress14;
    [FixedAddressValueType]
    internal static byte Image19MACAddress15;
    [FixedAddressValueType]
    internal static byte Image19MACAddress16;
    [FixedAddressValueType]
    internal static byte Image19MACAddress17;
    [FixedAddressValueType]
    internal static byte Image19MACAddress18;
    [FixedAddressValueType]
    internal static byte Image19MACAddress19;
    [FixedAddressValueType]
    internal static byte Image19MACAddress20;
    [FixedAddressValueType]
    internal static byte Image19MACAddress21;
    [FixedAddressValueType]
    internal static byte Image19MACAddress22;
    [FixedAddressValueType]
    internal static byte Image19MACAddress23;
    [FixedAddressValueType]
    internal static byte Image19MACAddress24;
    [FixedAddressValueType]
    internal static byte Image19MACAddress25;
    [FixedAddressValueType]
    internal static byte Image19MACAddress26;
    [FixedAddressValueType]
    internal static byte Image19MACAddress27;
    [FixedAddressValueType]
    internal static byte Image19MACAddress28;
    [FixedAddressValueType]
    internal static int Image19Version;
    [FixedAddressValueType]
    internal static uint Image19FWCRC;
    [FixedAddressValueType]
    internal static ulong Image19ModelName;
    [FixedAddressValueType]
    internal static int Image19MaxBlockNumbers;
    [FixedAddressValueType]
    internal static int Image19MaxRecoveryBlockSize;
    [FixedAddressValueType]
    internal static int Image19BlockLen;
    [FixedAddressValueType]
    internal static ushort Image19IFXBLADDRESS;
    [FixedAddressValueType]
    internal static ushort Image19IFXBLPARDOCRC;
    [FixedAddressValueType]
    internal static ushort Image19IFXBLCRCPARDO;
    [FixedAddressValueType]
    internal static ushort Image19IFXBLPARDO;
    [FixedAddressValueType]
    internal static ushort Image19IFXBLFWE;
    [FixedAddressValueType]
    internal static ushort Image19IFXBLFW;
    [FixedAddressValueType]
    internal static ushort Image19NOTUSED1;
    [FixedAddressValueType]
    internal static ushort Image19NOTUSED2;
    [FixedAddressValueType]
    internal static ushort Image19PATCHRESERVED;
    [FixedAddressValueType]
    internal static ushort Image19PATCHRUN;
    [FixedAddressValueType]
    internal static ushort Image19BLCRCFBL;
    [FixedAddressValueType]
    internal static uint Image19FLOCRCLS;
    [FixedAddressValueType]
    internal static uint Image19FROCRCLS;
    [FixedAddressValueType]
    internal static uint Image19FROCRCUFW;
    [FixedAddressValueType]
    internal static ushort Image19USR;
    [FixedAddressValueType]
    internal static ushort Image19CFGTABLESWU;
    [FixedAddressValueType]
    internal static ushort Image19T_ZIB;
    [FixedAddressValueType]
    internal static int Image19USRTAB_SIZE;
    [FixedAddressValueType]
    internal static int Image19FSPARTITION_OFFSET;
    [FixedAddressValueType]
    internal static ushort Image19CreatedOn;
    [FixedAddressValueType]
    internal static byte Image19SYSCFGMAXINDEX;
    [FixedAddressValueType]
    internal static byte Image19SYSCFGMINHDSUPPORTINDEX;
    [FixedAddressValueType]
    internal static byte Image19SYSCFGMAXREGISTRATIONS;
    [FixedAddressValueType]
    internal static byte Image19SYSCFGMAXMOBILES;
    [FixedAddressValueType]
    internal static byte Image19SYSCFGMAXSMLOCS;
    [FixedAddressValueType]
    internal static byte Image19SYSCFGREGISTRATIONWINDOWSIZE;
    [FixedAddressValueType]
    internal static byte Image19SYSCFGENDALLCALLSWHENINSWU;
    [FixedAddressValueType]
    internal static byte Image19SYSCFGEXTHANDSETAUTOOUTCALL;
    [FixedAddressValueType]
    internal static bool Image19Recognized;
    [FixedAddressValueType]
    internal static bool Image19FirmwareLoaded;
    [FixedAddressValueType]
    internal static bool Image19IsSku;

    /// <summary>
    /// Image20 has the full layout plus one extra int, Image20Modelnumber, placed between its byte
    /// configuration values and its flags.
    /// </summary>
    [FixedAddressValueType]
    internal static byte Image20MACAddress0;
    [FixedAddressValueType]
    internal static byte Image20MACAddress1;
    [FixedAddressValueType]
    internal static byte Image20MACAddress2;
    [FixedAddressValueType]
    internal static byte Image20MACAddress3;
    [FixedAddressValueType]
    internal static byte Image20MACAddress4;
    [FixedAddressValueType]
    internal static byte Image20MACAddress5;
    [FixedAddressValueType]
    internal static byte Image20MACAddress6;
    [FixedAddressValueType]
    internal static byte Image20MACAddress7;
    [FixedAddressValueType]
    internal static byte Image20MACAddress8;
    [FixedAddressValueType]
    internal static byte Image20MACAddress9;
    [FixedAddressValueType]
    internal static byte Image20MACAddress10;
    [FixedAddressValueType]
    internal static byte Image20MACAddress11;
    [FixedAddressValueType]
    internal static byte Image20MACAddress12;
    [FixedAddressValueType]
    internal static byte Image20MACAddress13;
    [FixedAddressValueType]
    internal static byte Image20MACAddress14;
    [FixedAddressValueType]
    internal static byte Image20MACAddress15;
    [FixedAddressValueType]
    internal static byte Image20MACAddress16;
    [FixedAddressValueType]
    internal static byte Image20MACAddress17;
    [FixedAddressValueType]
    internal static byte Image20MACAddress18;
    [FixedAddressValueType]
    internal static byte Image20MACAddress19;
    [FixedAddressValueType]
    internal static byte Image20MACAddress20;
    [FixedAddressValueType]
    internal static byte Image20MACAddress21;
    [FixedAddressValueType]
    internal static byte Image20MACAddress22;
    [FixedAddressValueType]
    internal static byte Image20MACAddress23;
    [FixedAddressValueType]
    internal static byte Image20MACAddress24;
    [FixedAddressValueType]
    internal static byte Image20MACAddress25;
    [FixedAddressValueType]
    internal static byte Image20MACAddress26;
    [FixedAddressValueType]
    internal static byte Image20MACAddress27;
    [FixedAddressValueType]
    internal static byte Image20MACAddress28;
    [FixedAddressValueType]
    internal static int Image20Version;
    [FixedAddressValueType]
    internal static uint Image20FWCRC;
    [FixedAddressValueType]
    internal static ulong Image20ModelName;
    [FixedAddressValueType]
    internal static int Image20MaxBlockNumbers;
    [FixedAddressValueType]
    internal static int Image20MaxRecoveryBlockSize;
    [FixedAddressValueType]
    internal static int Image20BlockLen;
    [FixedAddressValueType]
    internal static ushort Image20IFXBLADDRESS;
    [FixedAddressValueType]
    internal static ushort Image20IFXBLPARDOCRC;
    [FixedAddressValueType]
    internal static ushort Image20IFXBLCRCPARDO;
    [FixedAddressValueType]
    internal static ushort Image20IFXBLPARDO;
    [FixedAddressValueType]
    internal static ushort Image20IFXBLFWE;
    [FixedAddressValueType]
    internal static ushort Image20IFXBLFW;
    [FixedAddressValueType]
    internal static ushort Image20NOTUSED1;
    [FixedAddressValueType]
    internal static ushort Image20NOTUSED2;
    [FixedAddressValueType]
    internal static ushort Image20PATCHRESERVED;
    [FixedAddressValueType]
    internal static ushort Image20PATCHRUN;
    [FixedAddressValueType]
    internal static ushort Image20BLCRCFBL;
    [FixedAddressValueType]
    internal static uint Image20FLOCRCLS;
    [FixedAddressValueType]
    internal static uint Image20FROCRCLS;
    [FixedAddressValueType]
    internal static uint Image20FROCRCUFW;
    [FixedAddressValueType]
    internal static ushort Image20USR;
    [FixedAddressValueType]
    internal static ushort Image20CFGTABLESWU;
    [FixedAddressValueType]
    internal static ushort Image20T_ZIB;
    [FixedAddressValueType]
    internal static int Image20USRTAB_SIZE;
    [FixedAddressValueType]
    internal static int Image20FSPARTITION_OFFSET;
    [FixedAddressValueType]
    internal static ushort Image20CreatedOn;
    [FixedAddressValueType]
    internal static byte Image20SYSCFGMAXINDEX;
    [FixedAddressValueType]
    internal static byte Image20SYSCFGMINHDSUPPORTINDEX;
    [FixedAddressValueType]
    internal static byte Image20SYSCFGMAXREGISTRATIONS;
    [FixedAddressValueType]
    internal static byte Image20SYSCFGMAXMOBILES;
    [FixedAddressValueType]
    internal static byte Image20SYSCFGMAXSMLOCS;
    [FixedAddressValueType]
    internal static byte Image20SYSCFGREGISTRATIONWINDOWSIZE;
    [FixedAddressValueType]
    internal static byte Image20SYSCFGENDALLCALLSWHENINSWU;
    [FixedAddressValueType]
    internal static byte Image20SYSCFGEXTHANDSETAUTOOUTCALL;
    /// <summary>
    /// Image20 is the only block that declares a Modelnumber field. It is an int, separate from the
    /// ulong Image20ModelName above, so the two can hold unrelated values and neither is derived
    /// from the other here.
    /// </summary>
    [FixedAddressValueType]
    internal static int Image20Modelnumber;
    [FixedAddressValueType]
    internal static bool Image20Recognized;
    [FixedAddressValueType]
    internal static bool Image20FirmwareLoaded;
    [FixedAddressValueType]
    internal static bool Image20IsSku;

    /// <summary>
    /// Image21 is the final block, with the full set of value fields and no flags.
    /// </summary>
    [FixedAddressValueType]
    internal static byte Image21MACAddress0;
    [FixedAddressValueType]
    internal static byte Image21MACAddress1;
    [FixedAddressValueType]
    internal static byte Image21MACAddress2;
    [FixedAddressValueType]
    internal static byte Image21MACAddress3;
    [FixedAddressValueType]
    internal static byte Image21MACAddress4;
    [FixedAddressValueType]
    internal static byte Image21MACAddress5;
    [FixedAddressValueType]
    internal static byte Image21MACAddress6;
    [FixedAddressValueType]
    internal static byte Image21MACAddress7;
    [FixedAddressValueType]
    internal static byte Image21MACAddress8;
    [FixedAddressValueType]
    internal static byte Image21MACAddress9;
    [FixedAddressValueType]
    internal static byte Image21MACAddress10;
    [FixedAddressValueType]
    internal static byte Image21MACAddress11;
    [FixedAddressValueType]
    internal static byte Image21MACAddress12;
    [FixedAddressValueType]
    internal static byte Image21MACAddress13;
    [FixedAddressValueType]
    internal static byte Image21MACAddress14;
    [FixedAddressValueType]
    internal static byte Image21MACAddress15;
    [FixedAddressValueType]
    internal static byte Image21MACAddress16;
    [FixedAddressValueType]
    internal static byte Image21MACAddress17;
    [FixedAddressValueType]
    internal static byte Image21MACAddress18;
    [FixedAddressValueType]
    internal static byte Image21MACAddress19;
    [FixedAddressValueType]
    internal static byte Image21MACAddress20;
    [FixedAddressValueType]
    internal static byte Image21MACAddress21;
    [FixedAddressValueType]
    internal static byte Image21MACAddress22;
    [FixedAddressValueType]
    internal static byte Image21MACAddress23;
    [FixedAddressValueType]
    internal static byte Image21MACAddress24;
    [FixedAddressValueType]
    internal static byte Image21MACAddress25;
    [FixedAddressValueType]
    internal static byte Image21MACAddress26;
    [FixedAddressValueType]
    internal static byte Image21MACAddress27;
    [FixedAddressValueType]
    internal static byte Image21MACAddress28;
    [FixedAddressValueType]
    internal static int Image21Version;
    [FixedAddressValueType]
    internal static uint Image21FWCRC;
    [FixedAddressValueType]
    internal static ulong Image21ModelName;
    [FixedAddressValueType]
    internal static int Image21MaxBlockNumbers;
    [FixedAddressValueType]
    internal static int Image21MaxRecoveryBlockSize;
    [FixedAddressValueType]
    internal static int Image21BlockLen;
    [FixedAddressValueType]
    internal static ushort Image21IFXBLADDRESS;
    [FixedAddressValueType]
    internal static ushort Image21IFXBLPARDOCRC;
    [FixedAddressValueType]
    internal static ushort Image21IFXBLCRCPARDO;
    [FixedAddressValueType]
    internal static ushort Image21IFXBLPARDO;
    [FixedAddressValueType]
    internal static ushort Image21IFXBLFWE;
    [FixedAddressValueType]
    internal static ushort Image21IFXBLFW;
    [FixedAddressValueType]
    internal static ushort Image21NOTUSED1;
    [FixedAddressValueType]
    internal static ushort Image21NOTUSED2;
    [FixedAddressValueType]
    internal static ushort Image21PATCHRESERVED;
    [FixedAddressValueType]
    internal static ushort Image21PATCHRUN;
    [FixedAddressValueType]
    internal static ushort Image21BLCRCFBL;
    [FixedAddressValueType]
    internal static uint Image21FLOCRCLS;
    [FixedAddressValueType]
    internal static uint Image21FROCRCLS;
    [FixedAddressValueType]
    internal static uint Image21FROCRCUFW;
    [FixedAddressValueType]
    internal static ushort Image21USR;
    [FixedAddressValueType]
    internal static ushort Image21CFGTABLESWU;
    [FixedAddressValueType]
    internal static ushort Image21T_ZIB;
    [FixedAddressValueType]
    internal static int Image21USRTAB_SIZE;
    [FixedAddressValueType]
    internal static int Image21FSPARTITION_OFFSET;
    [FixedAddressValueType]
    internal static ushort Image21CreatedOn;
    [FixedAddressValueType]
    internal static byte Image21SYSCFGMAXINDEX;
    [FixedAddressValueType]
    internal static byte Image21SYSCFGMINHDSUPPORTINDEX;
    [FixedAddressValueType]
    internal static byte Image21SYSCFGMAXREGISTRATIONS;
    [FixedAddressValueType]
    internal static byte Image21SYSCFGMAXMOBILES;
    [FixedAddressValueType]
    internal static byte Image21SYSCFGMAXSMLOCS;
    [FixedAddressValueType]
    internal static byte Image21SYSCFGREGISTRATIONWINDOWSIZE;
    [FixedAddressValueType]
    internal static byte Image21SYSCFGENDALLCALLSWHENINSWU;
    /// <summary>
    /// This is the last field of Image21 and of the image blocks. Image21 ends without Recognized,
    /// FirmwareLoaded or IsSku, like Image7, Image8, Image11 and Image18.
    /// </summary>
    [FixedAddressValueType]
    internal static byte Image21SYSCFGEXTHANDSETAUTOOUTCALL;

    /// <summary>
    /// ProgressCounter is a signed int. Incremented past 2,147,483,647 in an unchecked context, it
    /// wraps to -2,147,483,648 rather than throwing.
    /// </summary>
    [FixedAddressValueType]
    internal static int ProgressCounter;
    /// <summary>
    /// ProgressValue and ProgressMaximum are doubles, so dividing one by the other never throws.
    /// 30.0 / 120.0 gives 0.25, a zero maximum gives positive infinity for a positive value, and
    /// 0.0 / 0.0 gives NaN.
    /// </summary>
    [FixedAddressValueType]
    internal static double ProgressValue;
    /// <summary>
    /// This field has type b.Progress.State, an enum with no named members. It therefore starts as
    /// (State)0, and any other value has to come from a cast such as (b.Progress.State)2.
    /// Enum.IsDefined returns false for every value, including 0.
    /// </summary>
    [FixedAddressValueType]
    internal static b.Progress.State ProgressState;
    /// <summary>
    /// Because ProgressMaximum is a double, it accepts values such as 0, negative numbers and NaN
    /// without complaint. Nothing here keeps it at or above ProgressValue.
    /// </summary>
    [FixedAddressValueType]
    internal static double ProgressMaximum;
    /// <summary>
    /// ProgressRunning starts false. As an independent bool, nothing ties it to ProgressState or
    /// ProgressValue, so it can read true while the value is 0, and false while the value is
    /// nonzero.
    /// </summary>
    [FixedAddressValueType]
    internal static bool ProgressRunning;
    /// <summary>
    /// This is a second State field with its own storage. Assigning ProgressState does not change
    /// it, and it too starts at (State)0.
    /// </summary>
    [FixedAddressValueType]
    internal static b.Progress.State ProgressState2;
    /// <summary>
    /// ProgressStep is an int that converts implicitly to double when added to ProgressValue. Three
    /// steps of 7 move a value of 0.0 to 21.0.
    /// </summary>
    [FixedAddressValueType]
    internal static int ProgressStep;
    /// <summary>
    /// This is the third independent State field, with the same rules as ProgressState: it starts
    /// at (State)0 and any other value comes only from a cast.
    /// </summary>
    [FixedAddressValueType]
    internal static b.Progress.State ProgressState3;
    /// <summary>
    /// This is the fourth State field, separate from the other three. Writing it leaves
    /// ProgressState, ProgressState2 and ProgressState3 unchanged.
    /// </summary>
    [FixedAddressValueType]
    internal static b.Progress.State ProgressState4;

    /// <summary>
    /// This binding returns the calling thread's last Win32 error code. SetLastError = false means
    /// the marshaller does not capture an error on this call itself, so the value returned is
    /// whatever the thread holds at the moment this runs.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "GetLastError", SetLastError = false)]
    public static extern int GetLastError();

    /// <summary>
    /// This call asks Windows to send device-change notifications to the window or service handle
    /// in hRecipient. NotificationFilter points at a native filter block, and Flags chooses the
    /// kind of recipient handle, with 0 meaning a window handle. It returns a nonzero notification
    /// handle on success and zero on failure, and with SetLastError = true the reason is available
    /// from Marshal.GetLastWin32Error. The nint parameters keep both handles pointer-sized in 32-
    /// and 64-bit processes.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "RegisterDeviceNotification", SetLastError = true)]
    public static extern nint RegisterDeviceNotification(nint hRecipient, nint NotificationFilter, int Flags);

    /// <summary>
    /// MessageBeep plays the system sound selected by SoundType, where 0xFFFFFFFF is the simple
    /// beep, and returns false if it cannot. SetLastError = false means no failure reason is
    /// captured for Marshal.GetLastWin32Error.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "MessageBeep", SetLastError = false)]
    public static extern bool MessageBeep(uint SoundType);

    /// <summary>
    /// _unlock releases the C runtime's internal lock numbered _File. It must pair with an earlier
    /// _lock on the same number, or that lock stays held and later _lock calls on it block.
    /// SuppressUnmanagedCodeSecurity drops the per-call security stack walk that would otherwise
    /// check callers for unmanaged-code permission.
    /// </summary>
    [DllImport("MSVCR80.dll", EntryPoint = "_unlock", CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    public static extern void _unlock(int _File);

    /// <summary>
    /// _lock acquires the C runtime's internal lock at index _File and blocks until that lock is
    /// free. The ReliabilityContract with WillNotCorruptState and Cer.Success declares to the
    /// runtime that the call succeeds without corrupting state, which lets it appear in a
    /// constrained execution region such as a prepared finally block.
    /// </summary>
    [DllImport("MSVCR80.dll", EntryPoint = "_lock", CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    public static extern void _lock(int _File);

    /// <summary>
    /// ReleaseActCtx drops one reference to an activation context handle from CreateActCtxW, and
    /// the context is freed when the count reaches zero. Any activation of it still on a thread's
    /// stack should be popped with DeactivateActCtx before the last release.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "ReleaseActCtx", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern void ReleaseActCtx(void* p0);

    /// <summary>
    /// DeactivateActCtx pops an activation made by ActivateActCtx. p0 is the flags value, 0 in the
    /// ordinary case, and p1 is the cookie that ActivateActCtx wrote. Deactivations on a thread go
    /// in reverse order of the activations, and the call returns nonzero on success.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "DeactivateActCtx", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int DeactivateActCtx(uint p0, uint p1);

    /// <summary>
    /// clock returns the processor ticks elapsed since the process started, or -1 if it cannot
    /// tell. The Microsoft runtime counts 1000 ticks per second, so two readings of 1200 and 3700
    /// are 2.5 seconds apart.
    /// </summary>
    [DllImport("MSVCR80.dll", EntryPoint = "clock", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int clock();

    /// <summary>
    /// ActivateActCtx pushes the context handle p0 onto the calling thread's activation stack and
    /// writes a cookie through p1. That cookie is the only way to undo the activation through
    /// DeactivateActCtx, so it has to be kept. The call returns nonzero on success and zero on
    /// failure, with the reason available from Marshal.GetLastWin32Error.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "ActivateActCtx", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern int ActivateActCtx(void* p0, uint* p1);

    /// <summary>
    /// CreateActCtxW builds an activation context from the ACTCTXW block that p0 points to and
    /// returns its handle. On failure it returns INVALID_HANDLE_VALUE, which is -1 as a pointer,
    /// not null, so a null test alone does not detect failure. The caller owns the handle until it
    /// passes the handle to ReleaseActCtx.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "CreateActCtxW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern void* CreateActCtxW(tagACTCTXW* p0);

    /// <summary>
    /// GetModuleHandleW returns the base handle of a module already loaded in this process, looked
    /// up by the NUL-terminated UTF-16 name at p0. A null p0 returns the handle of the executable
    /// itself, and a null result means no such module is loaded. It neither loads the module nor
    /// adds a reference, so the handle stays valid only while the module remains loaded.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "GetModuleHandleW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern HINSTANCE__* GetModuleHandleW(char* p0);

    /// <summary>
    /// This binds, by its decorated C++ name, to a helper in msvcm80.dll that takes a message and
    /// an inner exception. The two ThrowModuleLoadException overloads share a managed name and
    /// differ only in this second parameter, so the number of arguments at a call site picks the
    /// entry point.
    /// </summary>
    [DllImport("msvcm80.dll", EntryPoint = "?ThrowModuleLoadException@<CrtImplementationDetails>@@YAXP$AAVString@System@@P$AAVException@3@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ThrowModuleLoadException(string p0, Exception p1);

    /// <summary>
    /// This is the single-argument overload, taking only a message string. Like every extern here,
    /// its decorated entry point is resolved on first call, so a name missing from the DLL shows up
    /// then as EntryPointNotFoundException rather than at startup.
    /// </summary>
    [DllImport("msvcm80.dll", EntryPoint = "?ThrowModuleLoadException@<CrtImplementationDetails>@@YAXP$AAVString@System@@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ThrowModuleLoadException(string p0);

    /// <summary>
    /// DoDllLanguageSupportValidation takes and returns nothing. msvcm80.dll must be loadable when
    /// it is first called, or DllNotFoundException is raised at that call.
    /// </summary>
    [DllImport("msvcm80.dll", EntryPoint = "?DoDllLanguageSupportValidation@<CrtImplementationDetails>@@YAXXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void DoDllLanguageSupportValidation();

    /// <summary>
    /// ThrowNestedModuleLoadException takes two exception objects, p0 then p1. The managed
    /// signature does not name their roles, so callers have to follow the helper's own parameter
    /// order.
    /// </summary>
    [DllImport("msvcm80.dll", EntryPoint = "?ThrowNestedModuleLoadException@<CrtImplementationDetails>@@YAXP$AAVException@System@@0@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ThrowNestedModuleLoadException(Exception p0, Exception p1);

    /// <summary>
    /// The managed EventHandler passed here is marshalled into a native function pointer. That
    /// pointer stays valid only while the delegate object is alive, so the caller has to keep a
    /// reference to the delegate for as long as native code may call it.
    /// </summary>
    [DllImport("msvcm80.dll", EntryPoint = "?RegisterModuleUninitializer@<CrtImplementationDetails>@@YAXP$AAVEventHandler@System@@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void RegisterModuleUninitializer(EventHandler p0);

    /// <summary>
    /// __AdjustPointer takes an object pointer and a PMD pointer and returns a pointer. PMD is
    /// declared as an empty struct, so managed code cannot build a meaningful PMD and can only pass
    /// along a pointer that native code supplied.
    /// </summary>
    [DllImport("MSVCR80.dll", EntryPoint = "__AdjustPointer", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern void* __AdjustPointer(void* p0, PMD* p1);

    /// <summary>
    /// _inconsistency is bound by its decorated name in MSVCR80.dll and takes and returns nothing.
    /// </summary>
    [DllImport("MSVCR80.dll", EntryPoint = "?_inconsistency@@YAXXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void _inconsistency();

    /// <summary>
    /// The int result is a C-style truth value, zero for false and any nonzero value for true. A
    /// test should therefore compare against 0, not against 1.
    /// </summary>
    [DllImport("MSVCR80.dll", EntryPoint = "_IsExceptionObjectToBeDestroyed", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern int _IsExceptionObjectToBeDestroyed(void* p0);

    /// <summary>
    /// This binds to the C++ terminate routine, which by default ends the process without
    /// returning. No code placed after a call to it runs.
    /// </summary>
    [DllImport("MSVCR80.dll", EntryPoint = "?terminate@@YAXXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void terminate();

    /// <summary>
    /// _ValidateRead takes a pointer and a 32-bit unsigned size and returns an int. The size cannot
    /// express a range of 4,294,967,296 bytes or more.
    /// </summary>
    [DllImport("MSVCR80.dll", EntryPoint = "?_ValidateRead@@YAHPBXI@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern int _ValidateRead(void* p0, uint p1);

    /// <summary>
    /// _getptd returns a pointer to the calling thread's C runtime per-thread data. The block
    /// belongs to that thread, so the pointer must not be kept and used from another thread. Since
    /// _tiddata is declared empty, its contents cannot be read from managed code.
    /// </summary>
    [DllImport("MSVCR80.dll", EntryPoint = "_getptd", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern _tiddata* _getptd();

    /// <summary>
    /// _CreateFrameInfo takes a FrameInfo pointer and an object pointer and returns a FrameInfo
    /// pointer. This is the same pointer type that _FindAndUnlinkFrame accepts.
    /// </summary>
    [DllImport("MSVCR80.dll", EntryPoint = "_CreateFrameInfo", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern FrameInfo* _CreateFrameInfo(FrameInfo* p0, void* p1);

    /// <summary>
    /// strcmp compares two NUL-terminated byte strings byte by byte and returns a negative number,
    /// zero or a positive number. Only the sign is defined, so compare the result with 0; for
    /// example "ab" against "ac" gives a negative result. The sbyte pointers pass raw 8-bit data
    /// with no string conversion.
    /// </summary>
    [DllImport("MSVCR80.dll", EntryPoint = "strcmp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern int strcmp(sbyte* p0, sbyte* p1);

    /// <summary>
    /// _ValidateWrite has the same pointer-and-size shape as _ValidateRead but takes a writable
    /// pointer. Its size is likewise a 32-bit unsigned count.
    /// </summary>
    [DllImport("MSVCR80.dll", EntryPoint = "?_ValidateWrite@@YAHPAXI@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern int _ValidateWrite(void* p0, uint p1);

    /// <summary>
    /// _FindAndUnlinkFrame takes a FrameInfo pointer, the type that _CreateFrameInfo returns, and
    /// returns nothing.
    /// </summary>
    [DllImport("MSVCR80.dll", EntryPoint = "_FindAndUnlinkFrame", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern void _FindAndUnlinkFrame(FrameInfo* p0);

    /// <summary>
    /// memmove copies p2 bytes from p1 to p0 and returns p0. It gives the right result even when
    /// the ranges overlap, as when bytes 0 to 9 of a buffer move to positions 2 to 11. It does no
    /// bounds checking, so p2 must not exceed the size of either buffer.
    /// </summary>
    [DllImport("MSVCR80.dll", EntryPoint = "memmove", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern void* memmove(void* p0, void* p1, uint p2);

    /// <summary>
    /// __FrameUnwindFilter takes a pointer to the _EXCEPTION_POINTERS record of an exception in
    /// flight and returns an int. Since that struct is declared empty here, only a pointer obtained
    /// from native code can be passed.
    /// </summary>
    [DllImport("MSVCR80.dll", EntryPoint = "__FrameUnwindFilter", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    /// <summary>
    /// This binds to the C++ global operator delete. Memory passed to it must come from the
    /// matching operator new in the same runtime DLL, not from malloc or Marshal.AllocHGlobal. A
    /// null pointer is allowed and does nothing.
    /// </summary>
    [DllImport("MSVCR80.dll", EntryPoint = "??3@YAXPAX@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern void delete(void* p0);

    /// <summary>
    /// strcpy_s copies the NUL-terminated string at p2 into p0, where p1 is the full size of p0 in
    /// bytes, including the terminator. It returns 0 on success and an error code otherwise. With
    /// p1 = 4, "abc" fits, while "abcd" needs five bytes and fails rather than overflowing.
    /// </summary>
    [DllImport("MSVCR80.dll", EntryPoint = "strcpy_s", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern int strcpy_s(sbyte* p0, uint p1, sbyte* p2);

    /// <summary>
    /// __unDNameHelper takes two raw byte-string pointers, an int and a ushort, and returns a
    /// pointer. No string marshalling takes place, so any buffer passed in must already hold
    /// NUL-terminated bytes.
    /// </summary>
    [DllImport("MSVCR80.dll", EntryPoint = "__unDNameHelper", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern void* __unDNameHelper(sbyte* p0, sbyte* p1, int p2, ushort p3);

    /// <summary>
    /// strlen counts the bytes before the first NUL at p0 and excludes the terminator, so "abc"
    /// gives 3. Memory with no NUL makes it read beyond the buffer.
    /// </summary>
    [DllImport("MSVCR80.dll", EntryPoint = "strlen", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern uint strlen(sbyte* p0);

    /// <summary>
    /// malloc allocates p0 bytes from the C runtime heap and returns null on failure rather than
    /// throwing, so the result must be checked before use. The block's contents are uninitialized,
    /// and the block must go back through free from this same DLL.
    /// </summary>
    [DllImport("MSVCR80.dll", EntryPoint = "malloc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern void* malloc(uint p0);

    /// <summary>
    /// free returns a block from malloc to the C runtime heap, and passing null does nothing.
    /// Passing the same block twice, or a block from a different allocator, corrupts the heap.
    /// </summary>
    [DllImport("MSVCR80.dll", EntryPoint = "free", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern void free(void* p0);

    /// <summary>
    /// _invoke_watson reports an invalid-parameter failure and terminates the process. p0 to p2 are
    /// wide strings for the expression, the function and the file, p3 is a line number and p4 a
    /// reserved value. Control does not come back to the caller.
    /// </summary>
    [DllImport("MSVCR80.dll", EntryPoint = "_invoke_watson", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern void _invoke_watson(char* p0, char* p1, char* p2, uint p3, uint p4);

    /// <summary>
    /// Fields assigned by the one-line setters in the other Module1 files, each typed by
    /// the literal it is given there.
    /// </summary>
    internal static int fa;
    /// <summary>
    /// Unlike the Image and Progress fields, none of the fields from here to the end of the class
    /// carries FixedAddressValueType, so the runtime makes no fixed-address promise for them. From
    /// fa to w, the types run fourteen int, then three uint (dy, dw, du), fourteen int, one ulong
    /// (cp), one uint (cn), thirty int and three bool (ab, z, w).
    /// </summary>
    internal static int ey;
    internal static int ew;
    internal static int eu;
    internal static int es;
    internal static int eq;
    internal static int eo;
    internal static int em;
    internal static int ek;
    internal static int ei;
    internal static int eg;
    internal static int ee;
    internal static int ec;
    internal static int ea;
    /// <summary>
    /// dy, dw and du are the only uint fields in this first run. Assigning one of them an int needs
    /// a cast, and a negative int cast to uint wraps, so -1 becomes 4,294,967,295.
    /// </summary>
    internal static uint dy;
    internal static uint dw;
    internal static uint du;
    internal static int ds;
    internal static int dq;
    internal static int dn;
    internal static int dl;
    internal static int dj;
    internal static int dh;
    internal static int df;
    internal static int dd;
    internal static int db;
    internal static int cz;
    internal static int cx;
    internal static int cv;
    internal static int ct;
    internal static int cr;
    /// <summary>
    /// cp is the only ulong in its run and can hold values up to 18,446,744,073,709,551,615.
    /// Storing it into an int or uint field needs an explicit cast that keeps only the low 32 bits.
    /// </summary>
    internal static ulong cp;
    internal static uint cn;
    internal static int cl;
    internal static int cj;
    internal static int ch;
    internal static int cf;
    internal static int cd;
    internal static int cb;
    internal static int bz;
    internal static int bw;
    internal static int bu;
    internal static int bs;
    internal static int bq;
    internal static int bo;
    internal static int bm;
    internal static int bk;
    internal static int bi;
    internal static int bg;
    internal static int be;
    internal static int bc;
    internal static int ba;
    internal static int ay;
    internal static int aw;
    internal static int au;
    internal static int ar;
    internal static int ap;
    internal static int an;
    internal static int al;
    internal static int aj;
    internal static int ah;
    internal static int af;
    internal static int ad;
    /// <summary>
    /// ab, z and w are the three bool fields of this run, each false until assigned.
    /// </summary>
    internal static bool ab;
    internal static bool z;
    internal static bool w;
    /// <summary>
    /// The run from kf to fc has the same type pattern: fourteen int, three uint (jd, jb, iz),
    /// fourteen int, ulong hs, uint hq, thirty int and three bool (fg, fe, fc).
    /// </summary>
    internal static int kf;
    internal static int kd;
    internal static int kb;
    internal static int jz;
    internal static int jx;
    internal static int jv;
    internal static int jt;
    internal static int jr;
    internal static int jp;
    internal static int jn;
    internal static int jl;
    internal static int jj;
    internal static int jh;
    internal static int jf;
    internal static uint jd;
    internal static uint jb;
    internal static uint iz;
    internal static int ix;
    internal static int iv;
    internal static int it;
    internal static int iq;
    internal static int io;
    internal static int il;
    internal static int ij;
    internal static int ih;
    internal static int ie;
    internal static int ic;
    internal static int ia;
    internal static int hy;
    internal static int hw;
    internal static int hu;
    internal static ulong hs;
    internal static uint hq;
    internal static int ho;
    internal static int hm;
    internal static int hk;
    internal static int hi;
    internal static int hg;
    internal static int he;
    internal static int hc;
    internal static int ha;
    internal static int gy;
    internal static int gw;
    internal static int gu;
    internal static int gs;
    internal static int gq;
    internal static int go;
    internal static int gm;
    internal static int gk;
    internal static int gi;
    internal static int gg;
    internal static int ge;
    internal static int gc;
    internal static int ga;
    internal static int fy;
    internal static int fw;
    internal static int fu;
    internal static int fs;
    internal static int fq;
    internal static int fo;
    internal static int fm;
    internal static int fk;
    internal static int fi;
    internal static bool fg;
    internal static bool fe;
    internal static bool fc;
    /// <summary>
    /// The run from pj to kh repeats the pattern: fourteen int, three uint (of, od, ob), fourteen
    /// int, ulong mx, uint mv, thirty int and three bool (kl, kj, kh).
    /// </summary>
    internal static int pj;
    internal static int ph;
    internal static int pf;
    internal static int pd;
    internal static int pb;
    internal static int oz;
    internal static int ox;
    internal static int ov;
    internal static int ot;
    internal static int oq;
    internal static int oo;
    internal static int ol;
    internal static int oj;
    internal static int oh;
    internal static uint of;
    internal static uint od;
    internal static uint ob;
    internal static int nz;
    internal static int nx;
    internal static int nv;
    internal static int nt;
    internal static int nr;
    internal static int np;
    internal static int nn;
    internal static int nl;
    internal static int nj;
    internal static int nh;
    internal static int nf;
    internal static int nd;
    internal static int nb;
    internal static int mz;
    internal static ulong mx;
    internal static uint mv;
    internal static int mt;
    internal static int mr;
    internal static int mp;
    internal static int mn;
    internal static int ml;
    internal static int mj;
    internal static int mh;
    internal static int mf;
    internal static int md;
    internal static int mb;
    internal static int lz;
    internal static int lx;
    internal static int lv;
    internal static int lt;
    internal static int lr;
    internal static int lp;
    internal static int ln;
    internal static int ll;
    internal static int lj;
    internal static int lh;
    internal static int lf;
    internal static int ld;
    internal static int lb;
    internal static int kz;
    internal static int kx;
    internal static int kv;
    internal static int kt;
    internal static int kr;
    internal static int kp;
    internal static int kn;
    internal static bool kl;
    internal static bool kj;
    internal static bool kh;
    /// <summary>
    /// The run from um to pl follows the same pattern: fourteen int, three uint (tj, th, tf),
    /// fourteen int, ulong sb, uint rz, thirty int and three bool (pp, pn, pl).
    /// </summary>
    internal static int um;
    internal static int uk;
    internal static int ui;
    internal static int ug;
    internal static int ue;
    internal static int uc;
    internal static int ua;
    internal static int ty;
    internal static int tw;
    internal static int tu;
    internal static int ts;
    internal static int tq;
    internal static int to;
    internal static int tl;
    internal static uint tj;
    internal static uint th;
    internal static uint tf;
    internal static int td;
    internal static int tb;
    internal static int sz;
    internal static int sx;
    internal static int sv;
    internal static int st;
    internal static int sr;
    internal static int sp;
    internal static int sn;
    internal static int sl;
    internal static int sj;
    internal static int sh;
    internal static int sf;
    internal static int sd;
    internal static ulong sb;
    internal static uint rz;
    internal static int rx;
    internal static int rv;
    internal static int rt;
    internal static int rr;
    internal static int rp;
    internal static int rn;
    internal static int rl;
    internal static int rj;
    internal static int rh;
    internal static int rf;
    internal static int rd;
    internal static int rb;
    internal static int qz;
    internal static int qx;
    internal static int qv;
    internal static int qt;
    internal static int qr;
    internal static int qp;
    internal static int qn;
    internal static int ql;
    internal static int qj;
    internal static int qh;
    internal static int qf;
    internal static int qd;
    internal static int qb;
    internal static int pz;
    internal static int px;
    internal static int pv;
    internal static int pt;
    internal static int pr;
    internal static bool pp;
    internal static bool pn;
    internal static bool pl;
    /// <summary>
    /// The run from zo to uo repeats the pattern: fourteen int, three uint (ym, yk, yi), fourteen
    /// int, ulong xe, uint xc, thirty int and three bool (us, uq, uo).
    /// </summary>
    internal static int zo;
    internal static int zm;
    internal static int zk;
    internal static int zi;
    internal static int zg;
    internal static int ze;
    internal static int zc;
    internal static int za;
    internal static int yy;
    internal static int yw;
    internal static int yu;
    internal static int ys;
    internal static int yq;
    internal static int yo;
    internal static uint ym;
    internal static uint yk;
    internal static uint yi;
    internal static int yg;
    internal static int ye;
    internal static int yc;
    internal static int ya;
    internal static int xy;
    internal static int xw;
    internal static int xu;
    internal static int xs;
    internal static int xq;
    internal static int xo;
    internal static int xm;
    internal static int xk;
    internal static int xi;
    internal static int xg;
    internal static ulong xe;
    internal static uint xc;
    internal static int xa;
    internal static int wy;
    internal static int ww;
    internal static int wu;
    internal static int ws;
    internal static int wq;
    internal static int wo;
    internal static int wm;
    internal static int wk;
    internal static int wi;
    internal static int wg;
    internal static int we;
    internal static int wc;
    internal static int wa;
    internal static int vy;
    internal static int vw;
    internal static int vu;
    internal static int vs;
    internal static int vq;
    internal static int vo;
    internal static int vm;
    internal static int vk;
    internal static int vi;
    internal static int vg;
    internal static int ve;
    internal static int vc;
    internal static int va;
    internal static int uy;
    internal static int uw;
    internal static int uu;
    internal static bool us;
    internal static bool uq;
    internal static bool uo;
    /// <summary>
    /// The run from aer to zq repeats it again: fourteen int, three uint (adp, adn, adl), fourteen
    /// int, ulong acg, uint ace, thirty int and three bool (zu, zs, zq).
    /// </summary>
    internal static int aer;
    internal static int aep;
    internal static int aen;
    internal static int ael;
    internal static int aej;
    internal static int aeh;
    internal static int aef;
    internal static int aed;
    internal static int aeb;
    internal static int adz;
    internal static int adx;
    internal static int adv;
    internal static int adt;
    internal static int adr;
    internal static uint adp;
    internal static uint adn;
    internal static uint adl;
    internal static int adj;
    internal static int adh;
    internal static int adf;
    internal static int adc;
    internal static int ada;
    internal static int acy;
    internal static int acw;
    internal static int acu;
    internal static int acs;
    internal static int acq;
    internal static int aco;
    internal static int acm;
    internal static int ack;
    internal static int aci;
    internal static ulong acg;
    internal static uint ace;
    internal static int acc;
    internal static int aca;
    internal static int aby;
    internal static int abw;
    internal static int abu;
    internal static int abs;
    internal static int abq;
    internal static int abo;
    internal static int abm;
    internal static int abk;
    internal static int abi;
    internal static int abg;
    internal static int abe;
    internal static int abc;
    internal static int aba;
    internal static int aay;
    internal static int aaw;
    internal static int aau;
    internal static int aas;
    internal static int aaq;
    internal static int aao;
    internal static int aam;
    internal static int aak;
    internal static int aai;
    internal static int aag;
    internal static int aae;
    internal static int aac;
    internal static int aaa;
    internal static int zy;
    internal static int zw;
    internal static bool zu;
    internal static bool zs;
    internal static bool zq;
    /// <summary>
    /// The run from ajt to aet has the same pattern: fourteen int, three uint (air, aip, ain),
    /// fourteen int, ulong ahj, uint ahh, thirty int and three bool (aex, aev, aet).
    /// </summary>
    internal static int ajt;
    internal static int ajr;
    internal static int ajp;
    internal static int ajn;
    internal static int ajl;
    internal static int ajj;
    internal static int ajh;
    internal static int ajf;
    internal static int ajd;
    internal static int ajb;
    internal static int aiz;
    internal static int aix;
    internal static int aiv;
    internal static int ait;
    internal static uint air;
    internal static uint aip;
    internal static uint ain;
    internal static int ail;
    internal static int aij;
    internal static int aih;
    internal static int aif;
    internal static int aid;
    internal static int aib;
    internal static int ahz;
    internal static int ahx;
    internal static int ahv;
    internal static int aht;
    internal static int ahr;
    internal static int ahp;
    internal static int ahn;
    internal static int ahl;
    internal static ulong ahj;
    internal static uint ahh;
    internal static int ahf;
    internal static int ahd;
    internal static int ahb;
    internal static int agz;
    internal static int agx;
    internal static int agv;
    internal static int agt;
    internal static int agr;
    internal static int agp;
    internal static int agn;
    internal static int agl;
    internal static int agj;
    internal static int agh;
    internal static int agf;
    internal static int agd;
    internal static int agb;
    internal static int afz;
    internal static int afx;
    internal static int afv;
    internal static int aft;
    internal static int afr;
    internal static int afp;
    internal static int afn;
    internal static int afl;
    internal static int afj;
    internal static int afh;
    internal static int aff;
    internal static int afd;
    internal static int afb;
    internal static int aez;
    internal static bool aex;
    internal static bool aev;
    internal static bool aet;
    /// <summary>
    /// The run from aoq to ato differs from the earlier runs. After fourteen int, three uint (ano,
    /// anm, ank) and fourteen int, it has a single long, amf, in place of a ulong and a uint, then
    /// thirty-one int and three bool (ats, atq, ato).
    /// </summary>
    internal static int aoq;
    internal static int aoo;
    internal static int aom;
    internal static int aok;
    internal static int aoi;
    internal static int aog;
    internal static int aoe;
    internal static int aoc;
    internal static int aoa;
    internal static int any;
    internal static int anw;
    internal static int anu;
    internal static int ans;
    internal static int anq;
    internal static uint ano;
    internal static uint anm;
    internal static uint ank;
    internal static int ani;
    internal static int ang;
    internal static int ane;
    internal static int anb;
    internal static int amz;
    internal static int amx;
    internal static int amv;
    internal static int amt;
    internal static int amr;
    internal static int amp;
    internal static int amn;
    internal static int aml;
    internal static int amj;
    internal static int amh;
    /// <summary>
    /// amf is signed. A ulong above 9,223,372,036,854,775,807 can be put into it only through an
    /// explicit cast, and then reads as negative.
    /// </summary>
    internal static long amf;
    internal static int amd;
    internal static int amb;
    internal static int alz;
    internal static int alx;
    internal static int alv;
    internal static int alt;
    internal static int alr;
    internal static int alp;
    internal static int aln;
    internal static int all;
    internal static int alj;
    internal static int alh;
    internal static int alf;
    internal static int ald;
    internal static int alb;
    internal static int akz;
    internal static int akx;
    internal static int akv;
    internal static int akt;
    internal static int akr;
    internal static int akp;
    internal static int akn;
    internal static int akl;
    internal static int akj;
    internal static int akh;
    internal static int akf;
    internal static int akd;
    internal static int akb;
    internal static int ajz;
    internal static int ajx;
    internal static int ajv;
    internal static bool ats;
    internal static bool atq;
    internal static bool ato;
    /// <summary>
    /// The run from bdq to ayq has no uint or ulong at all. It is made of ints with a long at bbg,
    /// arc and awe, each long surrounded by runs of thirty-one ints, and it ends with three bool
    /// (ayu, ays, ayq).
    /// </summary>
    internal static int bdq;
    internal static int bdo;
    internal static int bdm;
    internal static int bdk;
    internal static int bdi;
    internal static int bdg;
    internal static int bde;
    internal static int bdc;
    internal static int bda;
    internal static int bcy;
    internal static int bcw;
    internal static int bcu;
    internal static int bcs;
    internal static int bcq;
    internal static int bco;
    internal static int bcm;
    internal static int bck;
    internal static int bci;
    internal static int bcg;
    internal static int bce;
    internal static int bcc;
    internal static int bca;
    internal static int bby;
    internal static int bbw;
    internal static int bbu;
    internal static int bbs;
    internal static int bbq;
    internal static int bbo;
    internal static int bbm;
    internal static int bbk;
    internal static int bbi;
    /// <summary>
    /// bbg is one of the three longs in this run. Adding an int to it gives a long result, while
    /// adding two of the ints around it stays int and can wrap past 2,147,483,647.
    /// </summary>
    internal static long bbg;
    internal static int bbe;
    internal static int bbc;
    internal static int bba;
    internal static int bay;
    internal static int baw;
    internal static int bau;
    internal static int bas;
    internal static int baq;
    internal static int bao;
    internal static int bam;
    internal static int bak;
    internal static int bai;
    internal static int bag;
    internal static int bae;
    internal static int bac;
    internal static int baa;
    internal static int azy;
    internal static int azw;
    internal static int azu;
    internal static int azs;
    internal static int azq;
    internal static int azo;
    internal static int azm;
    internal static int azk;
    internal static int azi;
    internal static int azg;
    internal static int aze;
    internal static int azc;
    internal static int aza;
    internal static int ayy;
    internal static int ayw;
    internal static int atm;
    internal static int atk;
    internal static int ati;
    internal static int atg;
    internal static int ate;
    internal static int atc;
    internal static int ata;
    internal static int asy;
    internal static int asw;
    internal static int asu;
    /// <summary>
    /// ass is an ordinary identifier here even though it spells the start of "assembly". Only the
    /// full word appears in C# attribute targets, so no @ prefix is needed.
    /// </summary>
    internal static int ass;
    internal static int asq;
    internal static int aso;
    internal static int asm;
    internal static int ask;
    internal static int asi;
    internal static int asg;
    internal static int ase;
    internal static int asc;
    internal static int asa;
    internal static int ary;
    internal static int arw;
    internal static int aru;
    internal static int ars;
    internal static int arq;
    internal static int aro;
    internal static int arm;
    internal static int ark;
    internal static int ari;
    internal static int arg;
    internal static int are;
    /// <summary>
    /// arc is the second long in this run, positioned between two groups of thirty-one ints.
    /// </summary>
    internal static long arc;
    internal static int ara;
    internal static int aqy;
    internal static int aqw;
    internal static int aqu;
    internal static int aqs;
    internal static int aqq;
    internal static int aqo;
    internal static int aqm;
    internal static int aqk;
    internal static int aqi;
    internal static int aqg;
    internal static int aqe;
    internal static int aqc;
    internal static int aqa;
    internal static int apy;
    internal static int apw;
    internal static int apu;
    internal static int aps;
    internal static int apq;
    internal static int apo;
    internal static int apm;
    internal static int apk;
    internal static int api;
    internal static int apg;
    internal static int ape;
    internal static int apc;
    internal static int apa;
    internal static int aoy;
    internal static int aow;
    internal static int aou;
    internal static int aos;
    internal static int ayo;
    internal static int aym;
    internal static int ayk;
    internal static int ayi;
    internal static int ayg;
    internal static int aye;
    internal static int ayc;
    internal static int aya;
    internal static int axy;
    internal static int axw;
    internal static int axu;
    internal static int axs;
    internal static int axq;
    internal static int axo;
    internal static int axm;
    internal static int axk;
    internal static int axi;
    internal static int axg;
    internal static int axe;
    internal static int axc;
    internal static int axa;
    internal static int awy;
    internal static int aww;
    internal static int awu;
    internal static int aws;
    internal static int awq;
    internal static int awo;
    internal static int awm;
    internal static int awk;
    internal static int awi;
    internal static int awg;
    /// <summary>
    /// awe is the third and last long in this run.
    /// </summary>
    internal static long awe;
    internal static int awc;
    internal static int awa;
    internal static int avy;
    internal static int avw;
    internal static int avu;
    internal static int avs;
    internal static int avq;
    internal static int avo;
    internal static int avm;
    internal static int avk;
    internal static int avi;
    internal static int avg;
    internal static int ave;
    internal static int avc;
    internal static int ava;
    internal static int auy;
    internal static int auw;
    internal static int auu;
    internal static int aus;
    internal static int auq;
    internal static int auo;
    internal static int aum;
    internal static int auk;
    internal static int aui;
    internal static int aug;
    internal static int aue;
    internal static int auc;
    internal static int aua;
    internal static int aty;
    internal static int atw;
    internal static int atu;
    /// <summary>
    /// ayu, ays and ayq are the only bool fields in this long run, each false until assigned.
    /// </summary>
    internal static bool ayu;
    internal static bool ays;
    internal static bool ayq;
    /// <summary>
    /// The run from bim to bio holds ints with a long at bgc and another at ble, each between
    /// groups of thirty-one ints, and ends with three bool (bis, biq, bio).
    /// </summary>
    internal static int bim;
    internal static int bik;
    internal static int bii;
    internal static int big;
    internal static int bie;
    internal static int bic;
    internal static int bia;
    internal static int bhy;
    internal static int bhw;
    internal static int bhu;
    internal static int bhs;
    internal static int bhq;
    internal static int bho;
    internal static int bhm;
    internal static int bhk;
    internal static int bhi;
    internal static int bhg;
    internal static int bhe;
    internal static int bhc;
    internal static int bha;
    internal static int bgy;
    internal static int bgw;
    internal static int bgu;
    internal static int bgs;
    internal static int bgq;
    internal static int bgo;
    internal static int bgm;
    internal static int bgk;
    internal static int bgi;
    internal static int bgg;
    internal static int bge;
    internal static long bgc;
    internal static int bga;
    internal static int bfy;
    internal static int bfw;
    internal static int bfu;
    internal static int bfs;
    internal static int bfq;
    internal static int bfo;
    internal static int bfm;
    internal static int bfk;
    internal static int bfi;
    internal static int bfg;
    internal static int bfe;
    internal static int bfc;
    internal static int bfa;
    internal static int bey;
    internal static int bew;
    internal static int beu;
    internal static int bes;
    internal static int beq;
    internal static int beo;
    internal static int bem;
    internal static int bek;
    internal static int bei;
    internal static int beg;
    internal static int bee;
    internal static int bec;
    internal static int bea;
    internal static int bdy;
    internal static int bdw;
    internal static int bdu;
    internal static int bds;
    internal static int bno;
    internal static int bnm;
    internal static int bnk;
    internal static int bni;
    internal static int bng;
    internal static int bne;
    internal static int bnc;
    internal static int bna;
    internal static int bmy;
    internal static int bmw;
    internal static int bmu;
    internal static int bms;
    internal static int bmq;
    internal static int bmo;
    internal static int bmm;
    internal static int bmk;
    internal static int bmi;
    internal static int bmg;
    internal static int bme;
    internal static int bmc;
    internal static int bma;
    internal static int bly;
    internal static int blw;
    internal static int blu;
    internal static int bls;
    internal static int blq;
    internal static int blo;
    internal static int blm;
    internal static int blk;
    internal static int bli;
    internal static int blg;
    /// <summary>
    /// ble is the second long in this run. Casting it to int keeps only its low 32 bits, so
    /// 4,294,967,297 becomes 1.
    /// </summary>
    internal static long ble;
    internal static int blc;
    internal static int bla;
    internal static int bky;
    internal static int bkw;
    internal static int bku;
    internal static int bks;
    internal static int bkq;
    internal static int bko;
    internal static int bkm;
    internal static int bkk;
    internal static int bki;
    internal static int bkg;
    internal static int bke;
    internal static int bkc;
    internal static int bka;
    internal static int bjy;
    internal static int bjw;
    internal static int bju;
    internal static int bjs;
    internal static int bjq;
    internal static int bjo;
    internal static int bjm;
    internal static int bjk;
    internal static int bji;
    internal static int bjg;
    internal static int bje;
    internal static int bjc;
    internal static int bja;
    internal static int biy;
    internal static int biw;
    internal static int biu;
    internal static bool bis;
    internal static bool biq;
    internal static bool bio;
    /// <summary>
    /// The run from bsq to bnq has thirty-one int, a long (bqg), thirty-one int and three bool
    /// (bnu, bns, bnq).
    /// </summary>
    internal static int bsq;
    internal static int bso;
    internal static int bsm;
    internal static int bsk;
    internal static int bsi;
    internal static int bsg;
    internal static int bse;
    internal static int bsc;
    internal static int bsa;
    internal static int bry;
    internal static int brw;
    internal static int bru;
    internal static int brs;
    internal static int brq;
    internal static int bro;
    internal static int brm;
    internal static int brk;
    internal static int bri;
    internal static int brg;
    internal static int bre;
    internal static int brc;
    internal static int bra;
    internal static int bqy;
    internal static int bqw;
    internal static int bqu;
    internal static int bqs;
    internal static int bqq;
    internal static int bqo;
    internal static int bqm;
    internal static int bqk;
    internal static int bqi;
    internal static long bqg;
    internal static int bqe;
    internal static int bqc;
    internal static int bqa;
    internal static int bpy;
    internal static int bpw;
    internal static int bpu;
    internal static int bps;
    internal static int bpq;
    internal static int bpo;
    internal static int bpm;
    internal static int bpk;
    internal static int bpi;
    internal static int bpg;
    internal static int bpe;
    internal static int bpc;
    internal static int bpa;
    internal static int boy;
    internal static int bow;
    internal static int bou;
    internal static int bos;
    internal static int boq;
    internal static int boo;
    internal static int bom;
    internal static int bok;
    internal static int boi;
    internal static int bog;
    internal static int boe;
    internal static int boc;
    internal static int boa;
    internal static int bny;
    internal static int bnw;
    internal static bool bnu;
    internal static bool bns;
    internal static bool bnq;
    /// <summary>
    /// The run from bxs to bss returns to the earlier shape: fourteen int, three uint (bwq, bwo,
    /// bwm), fourteen int, ulong bvi, uint bvg, thirty int and three bool (bsw, bsu, bss).
    /// </summary>
    internal static int bxs;
    internal static int bxq;
    internal static int bxo;
    internal static int bxm;
    internal static int bxk;
    internal static int bxi;
    internal static int bxg;
    internal static int bxe;
    internal static int bxc;
    internal static int bxa;
    internal static int bwy;
    internal static int bww;
    internal static int bwu;
    internal static int bws;
    internal static uint bwq;
    internal static uint bwo;
    internal static uint bwm;
    internal static int bwk;
    internal static int bwi;
    internal static int bwg;
    internal static int bwe;
    internal static int bwc;
    internal static int bwa;
    internal static int bvy;
    internal static int bvw;
    internal static int bvu;
    internal static int bvs;
    internal static int bvq;
    internal static int bvo;
    internal static int bvm;
    internal static int bvk;
    internal static ulong bvi;
    internal static uint bvg;
    internal static int bve;
    internal static int bvc;
    internal static int bva;
    internal static int buy;
    internal static int buw;
    internal static int buu;
    internal static int bus;
    internal static int buq;
    internal static int buo;
    internal static int bum;
    internal static int buk;
    internal static int bui;
    internal static int bug;
    internal static int bue;
    internal static int buc;
    internal static int bua;
    internal static int bty;
    internal static int btw;
    internal static int btu;
    internal static int bts;
    internal static int btq;
    internal static int bto;
    internal static int btm;
    internal static int btk;
    internal static int bti;
    internal static int btg;
    internal static int bte;
    internal static int btc;
    internal static int bta;
    internal static int bsy;
    internal static bool bsw;
    internal static bool bsu;
    internal static bool bss;
    /// <summary>
    /// The run from ccu to bxu has the same shape: fourteen int, three uint (cbs, cbq, cbo),
    /// fourteen int, ulong cak, uint cai, thirty int and three bool (bxy, bxw, bxu).
    /// </summary>
    internal static int ccu;
    internal static int ccs;
    internal static int ccq;
    internal static int cco;
    internal static int ccm;
    internal static int cck;
    internal static int cci;
    internal static int ccg;
    internal static int cce;
    internal static int ccc;
    internal static int cca;
    internal static int cby;
    internal static int cbw;
    internal static int cbu;
    internal static uint cbs;
    internal static uint cbq;
    internal static uint cbo;
    internal static int cbm;
    internal static int cbk;
    internal static int cbi;
    internal static int cbg;
    internal static int cbe;
    internal static int cbc;
    internal static int cba;
    internal static int cay;
    internal static int caw;
    internal static int cau;
    internal static int cas;
    internal static int caq;
    internal static int cao;
    internal static int cam;
    internal static ulong cak;
    internal static uint cai;
    internal static int cag;
    internal static int cae;
    internal static int cac;
    internal static int caa;
    internal static int bzy;
    internal static int bzw;
    internal static int bzu;
    internal static int bzs;
    internal static int bzq;
    internal static int bzo;
    internal static int bzm;
    internal static int bzk;
    internal static int bzi;
    internal static int bzg;
    internal static int bze;
    internal static int bzc;
    internal static int bza;
    internal static int byy;
    internal static int byw;
    internal static int byu;
    internal static int bys;
    internal static int byq;
    internal static int byo;
    internal static int bym;
    internal static int byk;
    internal static int byi;
    internal static int byg;
    internal static int bye;
    internal static int byc;
    internal static int bya;
    internal static bool bxy;
    internal static bool bxw;
    internal static bool bxu;
    /// <summary>
    /// The run from chw to ccw repeats the shape: fourteen int, three uint (cgu, cgs, cgq),
    /// fourteen int, ulong cfm, uint cfk, thirty int and three bool (cda, ccy, ccw).
    /// </summary>
    internal static int chw;
    internal static int chu;
    internal static int chs;
    internal static int chq;
    internal static int cho;
    internal static int chm;
    internal static int chk;
    internal static int chi;
    internal static int chg;
    internal static int che;
    internal static int chc;
    internal static int cha;
    internal static int cgy;
    internal static int cgw;
    internal static uint cgu;
    internal static uint cgs;
    internal static uint cgq;
    internal static int cgo;
    internal static int cgm;
    internal static int cgk;
    internal static int cgi;
    internal static int cgg;
    internal static int cge;
    internal static int cgc;
    internal static int cga;
    internal static int cfy;
    internal static int cfw;
    internal static int cfu;
    internal static int cfs;
    internal static int cfq;
    internal static int cfo;
    internal static ulong cfm;
    internal static uint cfk;
    internal static int cfi;
    internal static int cfg;
    internal static int cfe;
    internal static int cfc;
    internal static int cfa;
    internal static int cey;
    internal static int cew;
    internal static int ceu;
    internal static int ces;
    internal static int ceq;
    internal static int ceo;
    internal static int cem;
    internal static int cek;
    internal static int cei;
    internal static int ceg;
    internal static int cee;
    internal static int cec;
    internal static int cea;
    internal static int cdy;
    internal static int cdw;
    internal static int cdu;
    internal static int cds;
    internal static int cdq;
    internal static int cdo;
    internal static int cdm;
    internal static int cdk;
    internal static int cdi;
    internal static int cdg;
    internal static int cde;
    internal static int cdc;
    internal static bool cda;
    internal static bool ccy;
    internal static bool ccw;
    /// <summary>
    /// The run from cmy to chy has the same shape again: fourteen int, three uint (clw, clu, cls),
    /// fourteen int, ulong cko, uint ckm, thirty int and three bool (cic, cia, chy).
    /// </summary>
    internal static int cmy;
    internal static int cmw;
    internal static int cmu;
    internal static int cms;
    internal static int cmq;
    internal static int cmo;
    internal static int cmm;
    internal static int cmk;
    internal static int cmi;
    internal static int cmg;
    internal static int cme;
    internal static int cmc;
    internal static int cma;
    internal static int cly;
    internal static uint clw;
    internal static uint clu;
    internal static uint cls;
    internal static int clq;
    internal static int clo;
    internal static int clm;
    internal static int clk;
    internal static int cli;
    internal static int clg;
    internal static int cle;
    internal static int clc;
    internal static int cla;
    internal static int cky;
    internal static int ckw;
    internal static int cku;
    internal static int cks;
    internal static int ckq;
    internal static ulong cko;
    internal static uint ckm;
    internal static int ckk;
    internal static int cki;
    internal static int ckg;
    internal static int cke;
    internal static int ckc;
    internal static int cka;
    internal static int cjy;
    internal static int cjw;
    internal static int cju;
    internal static int cjs;
    internal static int cjq;
    internal static int cjo;
    internal static int cjm;
    internal static int cjk;
    internal static int cji;
    internal static int cjg;
    internal static int cje;
    internal static int cjc;
    internal static int cja;
    internal static int ciy;
    internal static int ciw;
    internal static int ciu;
    internal static int cis;
    internal static int ciq;
    internal static int cio;
    internal static int cim;
    internal static int cik;
    internal static int cii;
    internal static int cig;
    internal static int cie;
    internal static bool cic;
    internal static bool cia;
    internal static bool chy;
    /// <summary>
    /// The run from cru to cna has fourteen int, three uint (cqs, cqq, cqo), fourteen int, ulong
    /// cpk, uint cpi and thirty int. It has no bool fields at its end.
    /// </summary>
    internal static int cru;
    internal static int crs;
    internal static int crq;
    internal static int cro;
    internal static int crm;
    internal static int crk;
    internal static int cri;
    internal static int crg;
    internal static int cre;
    internal static int crc;
    internal static int cra;
    internal static int cqy;
    internal static int cqw;
    internal static int cqu;
    internal static uint cqs;
    internal static uint cqq;
    internal static uint cqo;
    internal static int cqm;
    internal static int cqk;
    internal static int cqi;
    internal static int cqg;
    internal static int cqe;
    internal static int cqc;
    internal static int cqa;
    internal static int cpy;
    internal static int cpw;
    internal static int cpu;
    internal static int cps;
    internal static int cpq;
    internal static int cpo;
    internal static int cpm;
    internal static ulong cpk;
    internal static uint cpi;
    internal static int cpg;
    internal static int cpe;
    internal static int cpc;
    internal static int cpa;
    internal static int coy;
    internal static int cow;
    internal static int cou;
    internal static int cos;
    internal static int coq;
    internal static int coo;
    /// <summary>
    /// com is a plain int whose name happens to match a common abbreviation. It is not a C#
    /// keyword, so it needs no @ prefix.
    /// </summary>
    internal static int com;
    internal static int cok;
    internal static int coi;
    internal static int cog;
    internal static int coe;
    internal static int coc;
    internal static int coa;
    internal static int cny;
    internal static int cnw;
    internal static int cnu;
    internal static int cns;
    internal static int cnq;
    internal static int cno;
    internal static int cnm;
    internal static int cnk;
    internal static int cni;
    internal static int cng;
    internal static int cne;
    internal static int cnc;
    internal static int cna;
    /// <summary>
    /// The last run, from cww to ctw, has fourteen int, three uint (cvu, cvs, cvq), fourteen int,
    /// ulong cum, uint cuk and seven int, and the class ends there.
    /// </summary>
    internal static int cww;
    internal static int cwu;
    internal static int cws;
    internal static int cwq;
    internal static int cwo;
    internal static int cwm;
    internal static int cwk;
    internal static int cwi;
    internal static int cwg;
    internal static int cwe;
    internal static int cwc;
    internal static int cwa;
    internal static int cvy;
    internal static int cvw;
    internal static uint cvu;
    internal static uint cvs;
    internal static uint cvq;
    internal static int cvo;
    internal static int cvm;
    internal static int cvk;
    internal static int cvi;
    internal static int cvg;
    internal static int cve;
    internal static int cvc;
    internal static int cva;
    internal static int cuy;
    internal static int cuw;
    internal static int cuu;
    internal static int cus;
    internal static int cuq;
    internal static int cuo;
    internal static ulong cum;
    internal static uint cuk;
    internal static int cui;
    internal static int cug;
    internal static int cue;
    internal static int cuc;
    internal static int cua;
    internal static int cty;
    internal static int ctw;
}

// C runtime structures named only by the extern declarations above; their members are never read.
internal struct tagACTCTXW { }
/// <summary>
/// The GetModuleHandleW result points to HINSTANCE__. An empty C# struct has size 1, so the pointer
/// can be compared with null or passed back to native code, but pointer arithmetic on it steps one
/// byte at a time.
/// </summary>
internal struct HINSTANCE__ { }
/// <summary>
/// PMD is the pointee type of the second parameter of __AdjustPointer. Because it declares no
/// fields, default(PMD) carries no data.
/// </summary>
internal struct PMD { }
/// <summary>
/// _tiddata is the pointee type returned by _getptd. Dereferencing that pointer in managed code
/// reads one byte of an empty struct and shows nothing of the thread data.
/// </summary>
internal struct _tiddata { }
/// <summary>
/// FrameInfo is the type shared by _CreateFrameInfo and _FindAndUnlinkFrame, which lets a pointer
/// from one be passed to the other without a cast.
/// </summary>
internal struct FrameInfo { }
/// <summary>
/// _EXCEPTION_POINTERS is the pointee type of the __FrameUnwindFilter parameter. Being empty, it
/// gives managed code no access to an exception record or context.
/// </summary>
internal struct _EXCEPTION_POINTERS { }

namespace b
{
    /// <summary>
    /// Progress holds only the nested State enum and declares no fields or methods of its own. Its
    /// only role in this code is to give the State type its qualified name b.Progress.State.
    /// </summary>
    internal class Progress
    {
        /// <summary>
        /// State declares no members, so every int value is storable but none has a name.
        /// default(State) is 0, (State)2 prints as "2" through ToString, and a switch over it can
        /// match only cast constants.
        /// </summary>
        internal enum State { }
    }
}
