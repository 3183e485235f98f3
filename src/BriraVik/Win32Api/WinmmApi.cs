/*
 * Declares platform-invoke entry points into winmm for MCI commands, MIDI input, output and
 * streams, mixers, wave audio, multimedia file I/O, joysticks, auxiliary devices, installable
 * drivers and timers. The abstract class holds only static externs, so callers use it as a
 * namespace, not an object. Many calls return a status integer where zero means success. Open
 * calls hand back a handle through an out argument, and that handle later goes to the matching
 * close call. No CharSet is set, so strings marshal as ANSI and the runtime may bind an entry
 * point to its A-suffixed export.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

namespace BriraVik.Win32Api;

public abstract class WinmmApi
{
    /// <summary>
    /// The yield data comes back through the ref argument, while the return value carries the yield
    /// procedure.
    /// </summary>
    [DllImport("winmm", EntryPoint = "mciGetYieldProc")]
    public static extern int mciGetYieldProc(int deviceId, ref int yieldData);
    [DllImport("winmm", EntryPoint = "mciSetYieldProc")]
    public static extern int mciSetYieldProc(int deviceId, int yieldProc, int yieldData);
    /// <summary>
    /// Names the ANSI export directly, so no suffix probing happens. The flags choose whether to
    /// install, remove or look up an I/O procedure, and a null pointer comes back on failure.
    /// </summary>
    [DllImport("winmm", EntryPoint = "mmioInstallIOProcA")]
    public static extern IntPtr mmioInstallIOProcA(int ioProcId, IntPtr ioProc, int flags);
    /// <summary>
    /// Device ids for midiOutOpen and midiOutGetDevCaps run from zero to one less than this count;
    /// with three devices, ids 0, 1 and 2 are valid.
    /// </summary>
    [DllImport("winmm", EntryPoint = "midiOutGetNumDevs")]
    public static extern short midiOutGetNumDevs();
    /// <summary>
    /// Closes a handle obtained from OpenDriver; the two params travel to the driver with the close
    /// message.
    /// </summary>
    [DllImport("winmm", EntryPoint = "CloseDriver")]
    public static extern int CloseDriver(IntPtr hDriver, int param1, int param2);
    /// <summary>
    /// Gives default handling to driver messages that an installable driver's own procedure leaves
    /// unprocessed.
    /// </summary>
    [DllImport("winmm", EntryPoint = "DefDriverProc")]
    public static extern int DefDriverProc(int driverId, IntPtr hDriver, int message, int param1, int param2);
    [DllImport("winmm", EntryPoint = "DrvGetModuleHandle")]
    public static extern int DrvGetModuleHandle(IntPtr hDriver);
    [DllImport("winmm", EntryPoint = "GetDriverModuleHandle")]
    public static extern int GetDriverModuleHandle(IntPtr hDriver);
    /// <summary>
    /// The driver and section names marshal as ANSI strings. The handle comes back as the int
    /// result and must be wrapped in an IntPtr for CloseDriver and SendDriverMessage.
    /// </summary>
    [DllImport("winmm", EntryPoint = "OpenDriver")]
    public static extern int OpenDriver(string driverName, string sectionName, int param);
    /// <summary>
    /// The flags decide whether sound is a file name, an alias or a resource name, and hModule
    /// matters only for resources, so it can be IntPtr.Zero otherwise. Unlike the status-returning
    /// calls here, a nonzero result means success.
    /// </summary>
    [DllImport("winmm", EntryPoint = "PlaySound")]
    public static extern int PlaySound(string sound, IntPtr hModule, int flags);
    [DllImport("winmm", EntryPoint = "SendDriverMessage")]
    public static extern int SendDriverMessage(IntPtr hDriver, int message, int param1, int param2);
    /// <summary>
    /// Passing Marshal.SizeOf of the struct as capsSize tells the driver how much of it to fill.
    /// The same size rule holds for every GetDevCaps call below.
    /// </summary>
    [DllImport("winmm", EntryPoint = "auxGetDevCaps")]
    public static extern int auxGetDevCaps(int deviceId, ref AuxDeviceCaps caps, int capsSize);
    [DllImport("winmm", EntryPoint = "auxGetNumDevs")]
    public static extern int auxGetNumDevs();
    /// <summary>
    /// The level comes back packed like the value given to auxSetVolume.
    /// </summary>
    [DllImport("winmm", EntryPoint = "auxGetVolume")]
    public static extern int auxGetVolume(int deviceId, ref int volume);
    [DllImport("winmm", EntryPoint = "auxOutMessage")]
    public static extern int auxOutMessage(int deviceId, int message, int param1, int param2);
    /// <summary>
    /// The low word is the left channel and the high word the right; 0xFFFF is full scale, so
    /// 0x40004000 sets both channels to about a quarter.
    /// </summary>
    [DllImport("winmm", EntryPoint = "auxSetVolume")]
    public static extern int auxSetVolume(int deviceId, int volume);
    /// <summary>
    /// joyId counts from zero up to one less than joyGetNumDevs.
    /// </summary>
    [DllImport("winmm", EntryPoint = "joyGetDevCaps")]
    public static extern int joyGetDevCaps(int joyId, ref JoyDeviceCaps caps, int capsSize);
    [DllImport("winmm", EntryPoint = "joyGetNumDevs")]
    public static extern int joyGetNumDevs();
    [DllImport("winmm", EntryPoint = "joyGetPos")]
    public static extern int joyGetPos(int joyId, ref JoyPosition position);
    /// <summary>
    /// The struct's size and requested-flags members must be filled in before the call, so the
    /// driver knows which values to report.
    /// </summary>
    [DllImport("winmm", EntryPoint = "joyGetPosEx")]
    public static extern int joyGetPosEx(int joyId, ref JoyPositionEx position);
    [DllImport("winmm", EntryPoint = "joyGetThreshold")]
    public static extern int joyGetThreshold(int joyId, ref int threshold);
    [DllImport("winmm", EntryPoint = "joyReleaseCapture")]
    public static extern int joyReleaseCapture(int joyId);
    /// <summary>
    /// Joystick messages go to the window every period milliseconds. A nonzero changed value limits
    /// them to moments when the position moves. joyReleaseCapture ends the capture.
    /// </summary>
    [DllImport("winmm", EntryPoint = "joySetCapture")]
    public static extern int joySetCapture(IntPtr hWnd, int joyId, int period, int changed);
    /// <summary>
    /// The threshold is the distance the joystick must move before a change is reported to the
    /// capturing window.
    /// </summary>
    [DllImport("winmm", EntryPoint = "joySetThreshold")]
    public static extern int joySetThreshold(int joyId, int threshold);
    /// <summary>
    /// Returns nonzero on success and, unlike mciSendString, shows any error in a message box
    /// itself.
    /// </summary>
    [DllImport("winmm", EntryPoint = "mciExecute")]
    public static extern int mciExecute(string command);
    [DllImport("winmm", EntryPoint = "mciGetCreatorTask")]
    public static extern int mciGetCreatorTask(int deviceId);
    /// <summary>
    /// Returns zero when no device is open under the given name or alias.
    /// </summary>
    [DllImport("winmm", EntryPoint = "mciGetDeviceID")]
    public static extern int mciGetDeviceID(string device);
    [DllImport("winmm", EntryPoint = "mciGetDeviceIDFromElementID")]
    public static extern int mciGetDeviceIDFromElementID(int elementId, string type);
    /// <summary>
    /// Fills the buffer with text for a code returned by mciSendString or mciSendCommand. length
    /// must not exceed the builder's capacity, for example new StringBuilder(128) with length 128.
    /// </summary>
    [DllImport("winmm", EntryPoint = "mciGetErrorString")]
    public static extern int mciGetErrorString(int error, StringBuilder buffer, int length);
    /// <summary>
    /// param points to the command's parameter structure, which has to sit at a fixed address, such
    /// as unmanaged memory, for as long as the driver reads it.
    /// </summary>
    [DllImport("winmm", EntryPoint = "mciSendCommand")]
    public static extern int mciSendCommand(int deviceId, int message, int flags, IntPtr param);
    /// <summary>
    /// Replies such as status values land in lpszBuffer; pass a null builder and zero length when
    /// none is expected. hwndCallback gets notifications only when the command string asks for
    /// notify.
    /// </summary>
    [DllImport("winmm", EntryPoint = "mciSendString")]
    public static extern int mciSendString(string command, StringBuilder lpszBuffer, int bufferLength, IntPtr hwndCallback);
    /// <summary>
    /// Links an input or thru handle to an output so incoming data is passed on; midiDisconnect
    /// undoes the same pair.
    /// </summary>
    [DllImport("winmm", EntryPoint = "midiConnect")]
    public static extern int midiConnect(IntPtr hMidi, IntPtr hMidiOut, IntPtr reserved);
    [DllImport("winmm", EntryPoint = "midiDisconnect")]
    public static extern int midiDisconnect(IntPtr hMidi, IntPtr hMidiOut, IntPtr reserved);
    /// <summary>
    /// The header must already be prepared with midiInPrepareHeader. Its data buffer must stay at a
    /// fixed address until the device marks it done.
    /// </summary>
    [DllImport("winmm", EntryPoint = "midiInAddBuffer")]
    public static extern int midiInAddBuffer(IntPtr hMidiIn, ref MidiHeader header, int headerSize);
    /// <summary>
    /// Fails while buffers are still queued, so midiInReset is called first to return them.
    /// </summary>
    [DllImport("winmm", EntryPoint = "midiInClose")]
    public static extern int midiInClose(IntPtr hMidiIn);
    [DllImport("winmm", EntryPoint = "midiInGetDevCaps")]
    public static extern int midiInGetDevCaps(int deviceId, ref MidiInDeviceCaps caps, int capsSize);
    [DllImport("winmm", EntryPoint = "midiInGetErrorText")]
    public static extern int midiInGetErrorText(int error, StringBuilder text, int textLength);
    [DllImport("winmm", EntryPoint = "midiInGetID")]
    public static extern int midiInGetID(IntPtr hMidiIn, ref int deviceId);
    [DllImport("winmm", EntryPoint = "midiInGetNumDevs")]
    public static extern int midiInGetNumDevs();
    [DllImport("winmm", EntryPoint = "midiInMessage")]
    public static extern int midiInMessage(IntPtr hMidiIn, int message, int param1, int param2);
    /// <summary>
    /// The flags decide whether callback is a function pointer, a window, an event handle or
    /// IntPtr.Zero. A delegate behind a function pointer must stay referenced while the device is
    /// open, or it may be collected.
    /// </summary>
    [DllImport("winmm", EntryPoint = "midiInOpen")]
    public static extern int midiInOpen(out IntPtr hMidiIn, int deviceId, IntPtr callback, IntPtr callbackInstance, int flags);
    /// <summary>
    /// Input buffers follow this order: prepare, add, start, and once a buffer is returned,
    /// unprepare it before freeing its data.
    /// </summary>
    [DllImport("winmm", EntryPoint = "midiInPrepareHeader")]
    public static extern int midiInPrepareHeader(IntPtr hMidiIn, ref MidiHeader header, int headerSize);
    /// <summary>
    /// Stops input and marks every pending buffer done so it can be unprepared.
    /// </summary>
    [DllImport("winmm", EntryPoint = "midiInReset")]
    public static extern int midiInReset(IntPtr hMidiIn);
    [DllImport("winmm", EntryPoint = "midiInStart")]
    public static extern int midiInStart(IntPtr hMidiIn);
    [DllImport("winmm", EntryPoint = "midiInStop")]
    public static extern int midiInStop(IntPtr hMidiIn);
    [DllImport("winmm", EntryPoint = "midiInUnprepareHeader")]
    public static extern int midiInUnprepareHeader(IntPtr hMidiIn, ref MidiHeader header, int headerSize);
    /// <summary>
    /// keyArray is marshaled both ways because the driver writes back which keys it cached.
    /// </summary>
    [DllImport("winmm", EntryPoint = "midiOutCacheDrumPatches")]
    public static extern int midiOutCacheDrumPatches(IntPtr hMidiOut, int patch, [In, Out] short[] keyArray, int flags);
    /// <summary>
    /// As with drum patches, patchArray comes back with the driver's caching result for each patch.
    /// </summary>
    [DllImport("winmm", EntryPoint = "midiOutCachePatches")]
    public static extern int midiOutCachePatches(IntPtr hMidiOut, int bank, [In, Out] short[] patchArray, int flags);
    [DllImport("winmm", EntryPoint = "midiOutClose")]
    public static extern int midiOutClose(IntPtr hMidiOut);
    [DllImport("winmm", EntryPoint = "midiOutGetDevCaps")]
    public static extern int midiOutGetDevCaps(int deviceId, ref MidiOutDeviceCaps caps, int capsSize);
    [DllImport("winmm", EntryPoint = "midiOutGetErrorText")]
    public static extern int midiOutGetErrorText(int error, StringBuilder lpszBuffer, int textLength);
    [DllImport("winmm", EntryPoint = "midiOutGetID")]
    public static extern int midiOutGetID(IntPtr hMidiOut, ref int deviceId);
    [DllImport("winmm", EntryPoint = "midiOutGetVolume")]
    public static extern int midiOutGetVolume(int deviceId, ref int volume);
    /// <summary>
    /// Sends system-exclusive data held in a prepared header; the header must not be unprepared
    /// before the device marks it done.
    /// </summary>
    [DllImport("winmm", EntryPoint = "midiOutLongMsg")]
    public static extern int midiOutLongMsg(IntPtr hMidiOut, ref MidiHeader header, int headerSize);
    [DllImport("winmm", EntryPoint = "midiOutMessage")]
    public static extern int midiOutMessage(IntPtr hMidiOut, int message, int param1, int param2);
    [DllImport("winmm", EntryPoint = "midiOutOpen")]
    public static extern int midiOutOpen(out IntPtr hMidiOut, int deviceId, IntPtr callback, IntPtr callbackInstance, int flags);
    [DllImport("winmm", EntryPoint = "midiOutPrepareHeader")]
    public static extern int midiOutPrepareHeader(IntPtr hMidiOut, ref MidiHeader header, int headerSize);
    /// <summary>
    /// Turns off notes on every channel and returns pending long-message buffers.
    /// </summary>
    [DllImport("winmm", EntryPoint = "midiOutReset")]
    public static extern int midiOutReset(IntPtr hMidiOut);
    [DllImport("winmm", EntryPoint = "midiOutSetVolume")]
    public static extern int midiOutSetVolume(int deviceId, int volume);
    /// <summary>
    /// The status byte sits in the low byte with up to two data bytes above it; note-on, middle C,
    /// velocity 100, channel 1 is 0x90 | (60 &lt;&lt; 8) | (100 &lt;&lt; 16) = 0x643C90.
    /// </summary>
    [DllImport("winmm", EntryPoint = "midiOutShortMsg")]
    public static extern int midiOutShortMsg(IntPtr hMidiOut, int message);
    [DllImport("winmm", EntryPoint = "midiOutUnprepareHeader")]
    public static extern int midiOutUnprepareHeader(IntPtr hMidiOut, ref MidiHeader header, int headerSize);
    [DllImport("winmm", EntryPoint = "midiStreamClose")]
    public static extern int midiStreamClose(IntPtr hStream);
    /// <summary>
    /// The device id goes in by reference and the stream handle comes back through the first
    /// argument, to be released with midiStreamClose.
    /// </summary>
    [DllImport("winmm", EntryPoint = "midiStreamOpen")]
    public static extern int midiStreamOpen(out IntPtr hStream, ref int deviceId, int midiCount, IntPtr callback, IntPtr callbackInstance, int flags);
    /// <summary>
    /// The header holds timed events. A freshly opened stream starts paused, so midiStreamRestart
    /// is needed before anything plays.
    /// </summary>
    [DllImport("winmm", EntryPoint = "midiStreamOut")]
    public static extern int midiStreamOut(IntPtr hStream, ref MidiHeader header, int headerSize);
    [DllImport("winmm", EntryPoint = "midiStreamPause")]
    public static extern int midiStreamPause(IntPtr hStream);
    /// <summary>
    /// The caller sets the time struct's format member to the wanted unit first; the device may
    /// change it to a format it supports.
    /// </summary>
    [DllImport("winmm", EntryPoint = "midiStreamPosition")]
    public static extern int midiStreamPosition(IntPtr hStream, ref MmTime time, int timeSize);
    /// <summary>
    /// propertyData points to a tempo or time-division structure, and the property flags pick the
    /// structure and whether it is read or written.
    /// </summary>
    [DllImport("winmm", EntryPoint = "midiStreamProperty")]
    public static extern int midiStreamProperty(IntPtr hStream, IntPtr propertyData, int property);
    [DllImport("winmm", EntryPoint = "midiStreamRestart")]
    public static extern int midiStreamRestart(IntPtr hStream);
    [DllImport("winmm", EntryPoint = "midiStreamStop")]
    public static extern int midiStreamStop(IntPtr hStream);
    [DllImport("winmm", EntryPoint = "mixerClose")]
    public static extern int mixerClose(IntPtr hMixer);
    /// <summary>
    /// The details struct names the control and its channel and item counts; its data pointer must
    /// reference a buffer big enough for channels times items.
    /// </summary>
    [DllImport("winmm", EntryPoint = "mixerGetControlDetails")]
    public static extern int mixerGetControlDetails(IntPtr hMixer, ref MixerControlDetails details, int flags);
    [DllImport("winmm", EntryPoint = "mixerGetDevCaps")]
    public static extern int mixerGetDevCaps(int deviceId, ref MixerDeviceCaps caps, int capsSize);
    [DllImport("winmm", EntryPoint = "mixerGetID")]
    public static extern int mixerGetID(IntPtr hMixer, ref int mixerId, int flags);
    /// <summary>
    /// The controls struct selects controls by line, by id or by type and points to an array that
    /// receives them.
    /// </summary>
    [DllImport("winmm", EntryPoint = "mixerGetLineControls")]
    public static extern int mixerGetLineControls(IntPtr hMixer, ref MixerLineControls controls, int flags);
    /// <summary>
    /// The flags choose how the line is found, such as by destination, source, line id or component
    /// type, and which struct members are read as input.
    /// </summary>
    [DllImport("winmm", EntryPoint = "mixerGetLineInfo")]
    public static extern int mixerGetLineInfo(IntPtr hMixer, ref MixerLine line, int flags);
    [DllImport("winmm", EntryPoint = "mixerGetNumDevs")]
    public static extern int mixerGetNumDevs();
    [DllImport("winmm", EntryPoint = "mixerMessage")]
    public static extern int mixerMessage(IntPtr hMixer, int message, int param1, int param2);
    /// <summary>
    /// The mixer handle comes back through the first argument. Close it with mixerClose.
    /// </summary>
    [DllImport("winmm", EntryPoint = "mixerOpen")]
    public static extern int mixerOpen(out IntPtr hMixer, int mixerId, IntPtr callback, IntPtr callbackInstance, int flags);
    /// <summary>
    /// Uses the same struct layout as mixerGetControlDetails, with the data buffer holding the new
    /// values.
    /// </summary>
    [DllImport("winmm", EntryPoint = "mixerSetControlDetails")]
    public static extern int mixerSetControlDetails(IntPtr hMixer, ref MixerControlDetails details, int flags);
    /// <summary>
    /// The info struct must come from mmioGetInfo and go back through mmioSetInfo when direct
    /// buffer access ends.
    /// </summary>
    [DllImport("winmm", EntryPoint = "mmioAdvance")]
    public static extern int mmioAdvance(IntPtr hMmio, ref MmioInfo info, int flags);
    /// <summary>
    /// Leaves a chunk entered with mmioDescend or made with mmioCreateChunk. After writing, it also
    /// fixes the chunk size and pads odd lengths with a byte.
    /// </summary>
    [DllImport("winmm", EntryPoint = "mmioAscend")]
    public static extern int mmioAscend(IntPtr hMmio, ref MmioChunkInfo chunk, int flags);
    [DllImport("winmm", EntryPoint = "mmioClose")]
    public static extern int mmioClose(IntPtr hMmio, int flags);
    /// <summary>
    /// Writes a chunk header at the current position; mmioAscend later completes it.
    /// </summary>
    [DllImport("winmm", EntryPoint = "mmioCreateChunk")]
    public static extern int mmioCreateChunk(IntPtr hMmio, ref MmioChunkInfo chunk, int flags);
    /// <summary>
    /// The found chunk's id, size and data offset are written into chunk, and the file position
    /// moves to its data.
    /// </summary>
    [DllImport("winmm", EntryPoint = "mmioDescend")]
    public static extern int mmioDescend(IntPtr hMmio, ref MmioChunkInfo chunk, ref MmioChunkInfo parent, int flags);
    [DllImport("winmm", EntryPoint = "mmioFlush")]
    public static extern int mmioFlush(IntPtr hMmio, int flags);
    [DllImport("winmm", EntryPoint = "mmioGetInfo")]
    public static extern int mmioGetInfo(IntPtr hMmio, ref MmioInfo info, int flags);
    /// <summary>
    /// The handle comes back as the int result. info can carry a custom I/O procedure or memory
    /// buffer, and openFlags pick read, write or create.
    /// </summary>
    [DllImport("winmm", EntryPoint = "mmioOpen")]
    public static extern int mmioOpen(string fileName, ref MmioInfo info, int openFlags);
    /// <summary>
    /// Returns the bytes read, zero at end of file or -1 on error; count must not exceed the array
    /// length.
    /// </summary>
    [DllImport("winmm", EntryPoint = "mmioRead")]
    public static extern int mmioRead(IntPtr hMmio, [Out] byte[] buffer, int count);
    [DllImport("winmm", EntryPoint = "mmioRename")]
    public static extern int mmioRename(string fileName, string newFileName, ref MmioInfo info, int flags);
    /// <summary>
    /// origin selects start, current position or end, and the result is the new offset or -1 on
    /// error.
    /// </summary>
    [DllImport("winmm", EntryPoint = "mmioSeek")]
    public static extern int mmioSeek(IntPtr hMmio, int offset, int origin);
    [DllImport("winmm", EntryPoint = "mmioSendMessage")]
    public static extern int mmioSendMessage(IntPtr hMmio, int message, int param1, int param2);
    [DllImport("winmm", EntryPoint = "mmioSetBuffer")]
    public static extern int mmioSetBuffer(IntPtr hMmio, IntPtr buffer, int bufferSize, int flags);
    [DllImport("winmm", EntryPoint = "mmioSetInfo")]
    public static extern int mmioSetInfo(IntPtr hMmio, ref MmioInfo info, int flags);
    /// <summary>
    /// Packs up to four characters into an int, first in the low byte and short strings padded with
    /// spaces; "WAVE" gives 0x45564157.
    /// </summary>
    [DllImport("winmm", EntryPoint = "mmioStringToFOURCC")]
    public static extern int mmioStringToFOURCC(string text, int flags);
    /// <summary>
    /// Returns the bytes written or -1 on error.
    /// </summary>
    [DllImport("winmm", EntryPoint = "mmioWrite")]
    public static extern int mmioWrite(IntPtr hMmio, string buffer, int count);
    [DllImport("winmm", EntryPoint = "mmsystemGetVersion")]
    public static extern int mmsystemGetVersion();
    /// <summary>
    /// Returns nonzero on success, like PlaySound.
    /// </summary>
    [DllImport("winmm", EntryPoint = "sndPlaySound")]
    public static extern int sndPlaySound(string sound, int flags);
    /// <summary>
    /// Each call needs a matching timeEndPeriod with the same value, for example timeBeginPeriod(1)
    /// followed later by timeEndPeriod(1).
    /// </summary>
    [DllImport("winmm", EntryPoint = "timeBeginPeriod")]
    public static extern int timeBeginPeriod(int period);
    [DllImport("winmm", EntryPoint = "timeEndPeriod")]
    public static extern int timeEndPeriod(int period);
    /// <summary>
    /// Reports the smallest and largest supported periods, which bound the values timeBeginPeriod
    /// and timeSetEvent accept.
    /// </summary>
    [DllImport("winmm", EntryPoint = "timeGetDevCaps")]
    public static extern int timeGetDevCaps(ref TimeCaps caps, int capsSize);
    [DllImport("winmm", EntryPoint = "timeGetSystemTime")]
    public static extern int timeGetSystemTime(ref MmTime time, int timeSize);
    /// <summary>
    /// Counts milliseconds since Windows started. Declared as int, the value turns negative after
    /// about 24.8 days and wraps after about 49.7, but an unchecked subtraction of two readings
    /// still gives the right interval.
    /// </summary>
    [DllImport("winmm", EntryPoint = "timeGetTime")]
    public static extern int timeGetTime();
    [DllImport("winmm", EntryPoint = "timeKillEvent")]
    public static extern int timeKillEvent(int timerId);
    /// <summary>
    /// Returns the timer id, or zero on failure, and that id goes to timeKillEvent. The callback
    /// runs on a system thread, and a delegate behind it must stay referenced until the timer is
    /// killed.
    /// </summary>
    [DllImport("winmm", EntryPoint = "timeSetEvent")]
    public static extern int timeSetEvent(int delay, int resolution, IntPtr callback, IntPtr user, int eventType);
    [DllImport("winmm", EntryPoint = "waveInAddBuffer")]
    public static extern int waveInAddBuffer(IntPtr hWaveIn, ref WaveHeader header, int headerSize);
    /// <summary>
    /// Fails while buffers are still queued; waveInReset returns them first.
    /// </summary>
    [DllImport("winmm", EntryPoint = "waveInClose")]
    public static extern int waveInClose(IntPtr hWaveIn);
    [DllImport("winmm", EntryPoint = "waveInGetDevCaps")]
    public static extern int waveInGetDevCaps(int deviceId, ref WaveInDeviceCaps caps, int capsSize);
    [DllImport("winmm", EntryPoint = "waveInGetErrorText")]
    public static extern int waveInGetErrorText(int error, StringBuilder text, int textLength);
    [DllImport("winmm", EntryPoint = "waveInGetID")]
    public static extern int waveInGetID(IntPtr hWaveIn, ref int deviceId);
    [DllImport("winmm", EntryPoint = "waveInGetNumDevs")]
    public static extern int waveInGetNumDevs();
    [DllImport("winmm", EntryPoint = "waveInGetPosition")]
    public static extern int waveInGetPosition(IntPtr hWaveIn, ref MmTime time, int timeSize);
    [DllImport("winmm", EntryPoint = "waveInMessage")]
    public static extern int waveInMessage(IntPtr hWaveIn, int message, int param1, int param2);
    /// <summary>
    /// The format struct describes the sample layout. The device handle comes back through the
    /// first argument.
    /// </summary>
    [DllImport("winmm", EntryPoint = "waveInOpen")]
    public static extern int waveInOpen(out IntPtr hWaveIn, int deviceId, ref WaveFormat format, IntPtr callback, IntPtr callbackInstance, int flags);
    /// <summary>
    /// Recording runs prepare, add, start; each filled buffer is unprepared before its memory is
    /// freed, or re-added to keep recording.
    /// </summary>
    [DllImport("winmm", EntryPoint = "waveInPrepareHeader")]
    public static extern int waveInPrepareHeader(IntPtr hWaveIn, ref WaveHeader header, int headerSize);
    /// <summary>
    /// Stops recording, resets the position to zero and marks pending buffers done.
    /// </summary>
    [DllImport("winmm", EntryPoint = "waveInReset")]
    public static extern int waveInReset(IntPtr hWaveIn);
    [DllImport("winmm", EntryPoint = "waveInStart")]
    public static extern int waveInStart(IntPtr hWaveIn);
    [DllImport("winmm", EntryPoint = "waveInStop")]
    public static extern int waveInStop(IntPtr hWaveIn);
    [DllImport("winmm", EntryPoint = "waveInUnprepareHeader")]
    public static extern int waveInUnprepareHeader(IntPtr hWaveIn, ref WaveHeader header, int headerSize);
    [DllImport("winmm", EntryPoint = "waveOutBreakLoop")]
    public static extern int waveOutBreakLoop(IntPtr hWaveOut);
    /// <summary>
    /// Fails while buffers are still playing; waveOutReset returns them first.
    /// </summary>
    [DllImport("winmm", EntryPoint = "waveOutClose")]
    public static extern int waveOutClose(IntPtr hWaveOut);
    [DllImport("winmm", EntryPoint = "waveOutGetDevCaps")]
    public static extern int waveOutGetDevCaps(int deviceId, ref WaveOutDeviceCaps caps, int capsSize);
    [DllImport("winmm", EntryPoint = "waveOutGetErrorText")]
    public static extern int waveOutGetErrorText(int error, StringBuilder text, int textLength);
    [DllImport("winmm", EntryPoint = "waveOutGetID")]
    public static extern int waveOutGetID(IntPtr hWaveOut, ref int deviceId);
    [DllImport("winmm", EntryPoint = "waveOutGetNumDevs")]
    public static extern int waveOutGetNumDevs();
    /// <summary>
    /// Pitch and rate are fixed-point multipliers, integer part in the high word and fraction in
    /// the low; 0x00010000 is normal and 0x00008000 half.
    /// </summary>
    [DllImport("winmm", EntryPoint = "waveOutGetPitch")]
    public static extern int waveOutGetPitch(IntPtr hWaveOut, ref int pitch);
    [DllImport("winmm", EntryPoint = "waveOutGetPlaybackRate")]
    public static extern int waveOutGetPlaybackRate(IntPtr hWaveOut, ref int rate);
    [DllImport("winmm", EntryPoint = "waveOutGetPosition")]
    public static extern int waveOutGetPosition(IntPtr hWaveOut, ref MmTime time, int timeSize);
    [DllImport("winmm", EntryPoint = "waveOutGetVolume")]
    public static extern int waveOutGetVolume(int deviceId, ref int volume);
    [DllImport("winmm", EntryPoint = "waveOutMessage")]
    public static extern int waveOutMessage(IntPtr hWaveOut, int message, int param1, int param2);
    /// <summary>
    /// The format must match the data later written; for 16-bit stereo at 44100 Hz, block alignment
    /// is 4 bytes and the byte rate 176400.
    /// </summary>
    [DllImport("winmm", EntryPoint = "waveOutOpen")]
    public static extern int waveOutOpen(out IntPtr hWaveOut, int deviceId, ref WaveFormat format, IntPtr callback, IntPtr callbackInstance, int flags);
    /// <summary>
    /// Pausing keeps queued buffers; waveOutRestart resumes from the same place.
    /// </summary>
    [DllImport("winmm", EntryPoint = "waveOutPause")]
    public static extern int waveOutPause(IntPtr hWaveOut);
    [DllImport("winmm", EntryPoint = "waveOutPrepareHeader")]
    public static extern int waveOutPrepareHeader(IntPtr hWaveOut, ref WaveHeader header, int headerSize);
    /// <summary>
    /// Stops playback, resets the position and marks every queued buffer done.
    /// </summary>
    [DllImport("winmm", EntryPoint = "waveOutReset")]
    public static extern int waveOutReset(IntPtr hWaveOut);
    [DllImport("winmm", EntryPoint = "waveOutRestart")]
    public static extern int waveOutRestart(IntPtr hWaveOut);
    [DllImport("winmm", EntryPoint = "waveOutSetPitch")]
    public static extern int waveOutSetPitch(IntPtr hWaveOut, int pitch);
    [DllImport("winmm", EntryPoint = "waveOutSetPlaybackRate")]
    public static extern int waveOutSetPlaybackRate(IntPtr hWaveOut, int rate);
    /// <summary>
    /// Packs left and right levels the same way as auxSetVolume.
    /// </summary>
    [DllImport("winmm", EntryPoint = "waveOutSetVolume")]
    public static extern int waveOutSetVolume(int deviceId, int volume);
    [DllImport("winmm", EntryPoint = "waveOutUnprepareHeader")]
    public static extern int waveOutUnprepareHeader(IntPtr hWaveOut, ref WaveHeader header, int headerSize);
    /// <summary>
    /// Queues a prepared header. Buffers play in order, and each is marked done when finished,
    /// after which it can be refilled and written again without preparing it anew.
    /// </summary>
    [DllImport("winmm", EntryPoint = "waveOutWrite")]
    public static extern int waveOutWrite(IntPtr hWaveOut, ref WaveHeader header, int headerSize);
}






/// -------------------------------------------------------------------
///  Fin du module winmm.dll
/// -------------------------------------------------------------------
