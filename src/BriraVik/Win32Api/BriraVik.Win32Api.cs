/*
 * Declares plain public structs whose fields mirror native memory layouts for platform invoke.
 * They have no methods, only data that the interop marshaler copies between managed and unmanaged
 * memory. None carries a StructLayout attribute, so each gets the C# default of sequential layout:
 * fields sit natively in source order with natural alignment padding, and reordering, adding or
 * resizing a field shifts every later offset. Several structs embed others by value, so resizing
 * one changes the size of each struct that contains it.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;

/// <summary>
/// Five ints fill offsets 0–19, four shorts 20–27, Depth 28, Stride 32, and four shorts 36–43, for
/// 44 bytes with no padding because every int lands on a multiple of four.
/// </summary>
public struct ScreenMetrics
{
    public int ScreenX;
    public int ScreenY;
    public int Width;
    public int Height;
    public int Flags;
    public short ClipLeft;
    public short ClipTop;
    public short ClipRight;
    public short ClipBottom;
    public int Depth;
    public int Stride;
    public short Alpha;
    public short Bits;
    public short Channels;
    public short Format;
}
/// <summary>
/// The three strings and Handle are pointer-sized natively, so the size depends on the process. On
/// 64-bit, Id and Kind take 0–7, the strings take 8–31, Size sits at 32, and four padding bytes
/// push Handle to 40, for 48 bytes in all. On 32-bit it is 28 bytes with no padding.
/// </summary>
public struct FileRecord
{
    public int Id;
    public int Kind;
    public string Title;
    public string Path;
    public string Comment;
    public int Size;
    public IntPtr Handle;
}
public struct Extent
{
    public int Width;
    public int Height;
}
/// <summary>
/// Origin is a whole StatsBlock of 80 bytes (five ints plus the fifteen-int array), so Extent
/// begins at offset 80 and the struct totals 88 bytes.
/// </summary>
public struct Placement
{
    public StatsBlock Origin;
    public Extent Extent;
}
public struct ByteQuad
{
    public byte Red;
    public byte Green;
    public byte Blue;
    public byte Alpha;
}
public struct IndexedRecord
{
    public short First;
    public short Second;
    public int Tag;
}
/// <summary>
/// The offsets run Version 0, PrimaryItems 4–67, PrimaryInfo 68–83, Count 84, SecondaryItems
/// 88–151, SecondaryInfo 152–167 and Reserved 168, for 172 bytes. ShortOctet needs only 2-byte
/// alignment, so no padding appears.
/// </summary>
public struct DoubleBufferBlock
{
    public int Version;
    /// <summary>
    /// This is an inline block of 32 shorts (64 bytes), not a pointer. A default instance holds
    /// null here, so managed code must allocate a 32-element array before filling it.
    /// </summary>
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 32)]
    public short[] PrimaryItems;
    public ShortOctet PrimaryInfo;
    public int Count;
    /// <summary>
    /// This has the same inline 32-short shape as PrimaryItems and is also null in a default
    /// instance.
    /// </summary>
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 32)]
    public short[] SecondaryItems;
    public ShortOctet SecondaryInfo;
    public int Reserved;
}
/// <summary>
/// Mode at offset 20 is followed by three padding bytes, giving 24 bytes, because the int fields
/// set the struct's alignment.
/// </summary>
public struct IntBlockWithFlag
{
    public int Left;
    public int Top;
    public int Right;
    public int Bottom;
    public int Extra;
    public byte Mode;
}
/// <summary>
/// The strings are marshaled as pointers to separately allocated native strings, not inline text.
/// On 64-bit, four padding bytes follow Size so Name starts at 8. The eight ints then fill 32–63,
/// Language and Charset take 64–67, Checksum takes 68, and the three pointers start at 72, for 96
/// bytes.
/// </summary>
public struct ModuleDescriptor
{
    public int Size;
    public string Name;
    public string Path;
    public string Description;
    public int Major;
    public int Minor;
    public int Build;
    public int Revision;
    public int Platform;
    public int Flags;
    public int Status;
    public int Reserved;
    public short Language;
    public short Charset;
    public int Checksum;
    public IntPtr Module;
    public IntPtr Instance;
    public IntPtr Context;
}
/// <summary>
/// Length takes 0–3, Prefix 4–5 and Suffix 6–17. Two trailing padding bytes bring the size to 20 so
/// Length stays aligned in arrays of this struct.
/// </summary>
public struct SmallBuffer
{
    public int Length;
    /// <summary>
    /// Exactly two bytes are laid out inline. A default instance holds null.
    /// </summary>
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
    public byte[] Prefix;
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 12)]
    public byte[] Suffix;
}
public struct NamedRecord
{
    public int Code;
    public int Category;
    public int Priority;
    public string Label;
    public string Caption;
    public int Flags;
}
public struct ExtendedNamedRecord
{
    public int Id;
    public int Kind;
    public int Level;
    public string Title;
    public string Summary;
    public int Count;
    public int Limit;
    public string Note;
}
public struct ShortPair
{
    public short X;
    public short Y;
}
public struct ShortQuad
{
    public short Left;
    public short Top;
    public short Right;
    public short Bottom;
}
/// <summary>
/// Identifier takes 0, the three shorts take 4, 6 and 8, and Mask takes 10. One padding byte moves
/// Payload to 12, so the struct is 16 bytes.
/// </summary>
public struct MixedRecord
{
    public int Identifier;
    public short Kind;
    public short Group;
    public short Index;
    public byte Mask;
    public int Payload;
}
/// <summary>
/// Origin occupies 4 bytes, so the three ints follow at 4, 8 and 12 with no padding, for 16 bytes.
/// </summary>
public struct ShortPairHeader
{
    public ShortPair Origin;
    public int Extent;
    public int Stride;
    public int Offset;
}
public struct ShortPairWrapper
{
    public ShortPair Position;
}
/// <summary>
/// CountBox, ValueBox, TokenValue, ValueCell, FlagCell, CounterCell, SingleValue and SingleCount
/// all hold one int. Because they are distinct types, a value of one cannot be passed where another
/// is declared without copying the field.
/// </summary>
public struct CountBox
{
    public int Value;
}
public struct ValueBox
{
    public int Value;
}
public struct WordPair
{
    public short Low;
    public short High;
}
/// <summary>
/// Every member is short-based, so alignment is 2. Start and End take 0–7, Step 8–9, Bounds 10–17
/// and Anchor 18–21, for 22 bytes.
/// </summary>
public struct ShortBlockRecord
{
    public ShortPair Start;
    public ShortPair End;
    public short Step;
    public ShortQuad Bounds;
    public ShortPair Anchor;
}
public struct IntPairRecord
{
    public int Min;
    public int Max;
}
/// <summary>
/// This is six inline bytes with 1-byte alignment, so it adds no padding when embedded.
/// </summary>
public struct SixByteBuffer
{
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 6)]
    public byte[] Code;
}
public struct IntRange
{
    public int Start;
    public int End;
}
/// <summary>
/// Size and the three Extents take 0–27, and the four ints take 28–43. Both names then follow as
/// inline character buffers, not pointers.
/// </summary>
public struct ProfileRecord
{
    public int Size;
    public Extent Minimum;
    public Extent Maximum;
    public Extent Normal;
    public int Style;
    public int Weight;
    public int Charset;
    public int Flags;
    /// <summary>
    /// This inline buffer has 260 characters including the terminating null, so at most 259
    /// characters survive marshaling and longer names are cut.
    /// </summary>
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 260)]
    public string FaceName;
    /// <summary>
    /// This buffer has room for 13 characters plus the null terminator.
    /// </summary>
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 14)]
    public string ShortName;
}
/// <summary>
/// Kind and Group share one 4-byte slot after Identifier. The trailing Status byte is followed by
/// padding up to the struct's alignment.
/// </summary>
public struct DeviceRecord
{
    public int Identifier;
    public short Kind;
    public short Group;
    public DeviceInfo Location;
    public int Extra;
    public int Index;
    public int Count;
    public byte Status;
}
public struct SevenIntBlock
{
    public int Left;
    public int Top;
    public int Right;
    public int Bottom;
    public int Width;
    public int Height;
    public int Depth;
}
public struct NamedBlock
{
    public string Name;
    public string Description;
    public SevenIntBlock Bounds;
}
public struct TaggedRecord
{
    public int Id;
    public string Label;
    public int Value;
}
/// <summary>
/// CellRecord and GridRecord have identical field types. SlotRecord and TrackRecord have the same
/// shape under other field names.
/// </summary>
public struct CellRecord
{
    public RangeInfo Origin;
    public int Count;
    public int Tag;
}
public struct GridRecord
{
    public RangeInfo Origin;
    public int Count;
    public int Tag;
}
public struct SlotRecord
{
    public RangeInfo Origin;
    public int Depth;
    public int Tag;
}
public struct TrackRecord
{
    public RangeInfo Origin;
    public int Length;
    public int Tag;
}
public struct TokenValue
{
    public int Value;
}
public struct TripleInt
{
    public int First;
    public int Second;
    public int Third;
}
/// <summary>
/// Kind and Mode occupy offsets 0 and 1. Two padding bytes follow so that Width starts at 4.
/// </summary>
public struct StreamHeader
{
    public byte Kind;
    public byte Mode;
    public int Width;
    public int Height;
    public int Index;
    public TimeStamp Primary;
    public TimeStamp Secondary;
}
/// <summary>
/// Because Entries is declared with SizeConst = 1, automatic marshaling copies only the first
/// ItemSlot whatever Count says. Later entries must be read from native memory past the header by
/// offset.
/// </summary>
public struct ArrayHeader
{
    public int Count;
    public int Capacity;
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 1)]
    public ItemSlot[] Entries;
}
public struct StatsBlock
{
    public int Left;
    public int Top;
    public int Right;
    public int Bottom;
    public int Flags;
    /// <summary>
    /// Fifteen ints (60 bytes) are laid out inline at offsets 20–79, which makes the struct 80
    /// bytes.
    /// </summary>
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 15)]
    public int[] Values;
}
/// <summary>
/// Bounds is 80 bytes, so Extra sits at 80 and the struct is 84 bytes.
/// </summary>
public struct StatsWrapper
{
    public StatsBlock Bounds;
    public int Extra;
}
/// <summary>
/// With Handle first, no padding is needed: 16 bytes on 64-bit and 12 on 32-bit.
/// </summary>
public struct HandleSizeRecord
{
    public IntPtr Handle;
    public int Size;
    public int Flags;
}
/// <summary>
/// On 64-bit the three pointers take 24 bytes, the six ints 24 and Mode 2, padded from 50 to 56. On
/// 32-bit it is 38 padded to 40.
/// </summary>
public struct HandleBlock
{
    public IntPtr Primary;
    public IntPtr Secondary;
    public IntPtr Tertiary;
    public int Width;
    public int Height;
    public int Depth;
    public int Alpha;
    public int Beta;
    public int Gamma;
    public short Mode;
}
public struct ValueCell
{
    public int Value;
}
public struct FlagCell
{
    public int Value;
}
/// <summary>
/// On 64-bit, Handle plus four ints reach 24 and Mode makes 26, padded to 32. On 32-bit, 22 is
/// padded to 24.
/// </summary>
public struct TimerRecord
{
    public IntPtr Handle;
    public int Size;
    public int Left;
    public int Top;
    public int Right;
    public short Mode;
}
public struct CounterCell
{
    public int Value;
}
public struct NamedShortRecord
{
    public string Name;
    public short Kind;
    public short Flags;
}
public struct PairRecord
{
    public int Start;
    public int End;
}
/// <summary>
/// Size and FixedDisk take 0 and 1, and the three shorts take 2–7, so PathName starts at 8 and the
/// struct is 136 bytes.
/// </summary>
public struct OpenFileInfo
{
    public byte Size;
    public byte FixedDisk;
    public short ErrorCode;
    public short Reserved1;
    public short Reserved2;
    /// <summary>
    /// Stored as bytes rather than a string, so the marshaler performs no character-set conversion
    /// on these 128 bytes.
    /// </summary>
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 128)]
    public byte[] PathName;
}
public struct SixIntBlock
{
    public int Left;
    public int Top;
    public int Right;
    public int Bottom;
    public int Width;
    public int Height;
}
public struct RectRecord
{
    public int Count;
    public Extent Minimum;
    public Extent Maximum;
    public Extent Normal;
    public int Step;
    public int Scale;
    public int Index;
    public int Offset;
    public int Mask;
    public int Extra;
}
public struct SevenIntRecord
{
    public int Alpha;
    public int Beta;
    public int Gamma;
    public int Delta;
    public int Epsilon;
    public int Zeta;
    public int Eta;
}
/// <summary>
/// Six ints take 0–23, four shorts 24–31, and six more ints 32–55, for 56 bytes.
/// </summary>
public struct ExpandedBlock
{
    public int Left;
    public int Top;
    public int Right;
    public int Bottom;
    public int Width;
    public int Height;
    public short Red;
    public short Green;
    public short Blue;
    public short Alpha;
    public int Stride;
    public int Offset;
    public int Pitch;
    public int Depth;
    public int Layers;
    public int Slices;
}
/// <summary>
/// As with ArrayHeader, only Entries[0] is marshaled automatically. Count tells how many IntRange
/// values actually follow in native memory.
/// </summary>
public struct RangeHeader
{
    public int Count;
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 1)]
    public IntRange[] Entries;
}
/// <summary>
/// Only the first ItemSlot is copied by the marshaler. The remaining Count - 1 items lie beyond it
/// in native memory.
/// </summary>
public struct ItemHeader
{
    public int Count;
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 1)]
    public ItemSlot[] Items;
}
/// <summary>
/// Eight shorts give 16 bytes with 2-byte alignment, which is why it follows the short arrays in
/// DoubleBufferBlock without padding.
/// </summary>
public struct ShortOctet
{
    public short Left;
    public short Top;
    public short Right;
    public short Bottom;
    public short Stride;
    public short Width;
    public short Height;
    public short Scale;
}
public struct DocumentRecord
{
    public int Id;
    public int Kind;
    public int Flags;
    public string Title;
    public string Caption;
    public int Level;
    public string Description;
    public string Author;
    public string Version;
}
public struct LabelRecord
{
    public string Name;
    public int Count;
}
public struct WindowRecord
{
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 4)]
    public string Tag;
    public int Count;
    public int Mode;
    public int Width;
    public int Height;
    public int Depth;
    public int Style;
    public int Color;
    public ShortOctet Extents;
    public IntPoint Minimum;
    public IntPoint Maximum;
    public IntPoint Bounds;
    public int Status;
    public int Reserved;
}
public struct ListingRecord
{
    public int Left;
    public int Top;
    public int Right;
    public int Bottom;
    public string Title;
    public int Kind;
    public string Label;
    public int Id;
    public int Flags;
    public int Style;
    public int Level;
    public int Order;
    public IntPoint Position;
    public IntPoint Size;
}
public struct MessageRecord
{
    public int Id;
    public int Kind;
    public string Name;
    public int Count;
    public string Path;
    public int Flags;
    public int Level;
    public int Order;
    public int Mode;
    public int Style;
}
public struct SixValueBlock
{
    public int Left;
    public int Top;
    public int Right;
    public int Bottom;
    public int Width;
    public int Height;
}
public struct SingleValue
{
    public int Value;
}
public struct NamedBuffer
{
    public int Left;
    public int Top;
    public int Right;
    public int Bottom;
    public int Flags;
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 128)]
    public string Title;
}
/// <summary>
/// The four bytes fill 0–3 exactly, so Width lands at 4 with no padding, for 12 bytes.
/// </summary>
public struct ByteHeader
{
    public byte Red;
    public byte Green;
    public byte Blue;
    public byte Alpha;
    public int Width;
    public int Height;
}
/// <summary>
/// Four ints take 16 bytes, then four string pointers follow. That is 48 bytes on 64-bit and 32 on
/// 32-bit, with no padding either way.
/// </summary>
public struct NetResource
{
    public int Scope;
    public int Type;
    public int DisplayType;
    public int Usage;
    public string LocalName;
    public string RemoteName;
    public string Comment;
    public string Provider;
}
/// <summary>
/// QuadIntRecord and QuadValueRecord share one layout, as do SixIntBlock and SixValueBlock.
/// </summary>
public struct QuadIntRecord
{
    public int Left;
    public int Top;
    public int Right;
    public int Bottom;
}
public struct SingleCount
{
    public int Value;
}
public struct SevenValueRecord
{
    public int Id;
    public int Kind;
    public int Flags;
    public int Level;
    public int Order;
    public int Mode;
    public int Style;
}
public struct QuadValueRecord
{
    public int Left;
    public int Top;
    public int Right;
    public int Bottom;
}
/// <summary>
/// On 64-bit, Handle is pushed to offset 8 and the size is 16. On 32-bit it sits at 4 and the size
/// is 8.
/// </summary>
public struct HandleEntry
{
    public int Id;
    public IntPtr Handle;
}
public struct RegionRecord
{
    public int Left;
    public int Top;
    public int Right;
    public int Bottom;
    public IntPtr Handle;
}
public struct TripleHandleRecord
{
    public int Id;
    public int Kind;
    public int Flags;
    public IntPtr Handle;
}
public struct ReferenceRecord
{
    public IntPtr Handle;
    public int Size;
    public int Kind;
    public int Flags;
    public int Level;
}
public struct LinkRecord
{
    public IntPoint Link;
    public IntPtr Handle;
    public int Size;
    public int Count;
}
public struct BlockChain
{
    public IntPoint Head;
    public IntPoint Tail;
    public IntPoint Next;
    public IntPoint Previous;
    public IntPoint Current;
}
public struct TripleRecord
{
    public int Id;
    public int Kind;
    public int Flags;
}
public struct DualHandleRecord
{
    public IntPtr First;
    public IntPtr Second;
    public int Width;
    public int Height;
    public int Flags;
    public int Level;
    public int Order;
}
/// <summary>
/// Kind at 0 is followed by one padding byte, so Mode sits at 2 and Flags at 4, for 6 bytes.
/// </summary>
public struct ByteShortRecord
{
    public byte Kind;
    public short Mode;
    public short Flags;
}
public struct ContextRecord
{
    public IntPtr Handle;
    public int Size;
    public Rect Context;
    public int Flags;
    public int Count;
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 32)]
    public byte[] Data;
}
/// <summary>
/// On 64-bit, Id is padded to 8, the three pointers take 8–31 and the five ints 32–51. Four padding
/// bytes precede Name at 56, then Path at 64 and Size at 72, padded to 80.
/// </summary>
public struct ProcessDescriptor
{
    public int Id;
    public IntPtr Handle;
    public IntPtr Module;
    public IntPtr Thread;
    public int Major;
    public int Minor;
    public int Flags;
    public int Level;
    public int Order;
    public string Name;
    public string Path;
    public int Size;
}
/// <summary>
/// Process is embedded by value, so this struct's size and Handle's offset follow any change to
/// ProcessDescriptor.
/// </summary>
public struct ProcessWrapper
{
    public ProcessDescriptor Process;
    public IntPtr Handle;
}
public struct SessionRecord
{
    public int Id;
    public int Kind;
    public int Flags;
    public IntPoint Primary;
    public IntPoint Secondary;
    public Rect Context;
}
public struct SixCountRecord
{
    public int Id;
    public int Kind;
    public int Flags;
    public int Level;
    public int Order;
    public int Mode;
}
public struct SessionState
{
    public int Id;
    public int Kind;
    public int Flags;
    public int Level;
    public int Order;
    public IntPtr Primary;
    public IntPtr Secondary;
    public Rect Context;
    public int Mode;
}
public struct HandledRecord
{
    public int Id;
    public int Kind;
    public int Flags;
    public IntPtr Handle;
    public int Level;
}
public struct HandleSpanRecord
{
    public int Id;
    public int Kind;
    public IntPtr Handle;
    public int Flags;
    public int Level;
    public int Order;
    public int Mode;
}
public struct TaggedHandle
{
    public IntPtr Handle;
    public int Size;
    public int Kind;
    public int Flags;
    public int Level;
    public IntPoint Link;
}
/// <summary>
/// The four ints take 16 bytes, so every pointer and string after them is already aligned: 64 bytes
/// on 64-bit and 40 on 32-bit.
/// </summary>
public struct ModuleRecord
{
    public int Left;
    public int Top;
    public int Right;
    public int Bottom;
    public IntPtr Module;
    public IntPtr Instance;
    public IntPtr Resource;
    public IntPtr Context;
    public string Name;
    public string Path;
}
/// <summary>
/// MixedShortRecord and FlagShortRecord match. Two ints plus five shorts make 18 bytes, padded to
/// 20.
/// </summary>
public struct MixedShortRecord
{
    public int Id;
    public int Kind;
    public short Flags;
    public short Level;
    public short Order;
    public short Mode;
    public short Style;
}
public struct FlagShortRecord
{
    public int Id;
    public int Kind;
    public short Flags;
    public short Level;
    public short Order;
    public short Mode;
    public short Style;
}
