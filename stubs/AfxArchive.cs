// Replaces MFC's CFile and CArchive over a System.IO stream: a CFile (arena) holds the stream through a
// GCHandle kept in its int slot, a CArchive (arena) points to its CFile and keeps the mode at +24
// (bit 0 set = loading). ReadCount / WriteCount use MFC's form: a WORD, or 0xFFFF then a DWORD.
using System;
using System.IO;
using System.Runtime.InteropServices;

internal unsafe partial class Module
{
    /// <summary>A CFile in the arena over stream (the stream stays the caller's: CloseFile does not dispose it).</summary>
    public static CFile* OpenFile(Stream stream)
    {
        if (stream == null)
            throw new ArgumentNullException(nameof(stream));
        CFile* file = (CFile*)@new((uint)sizeof(CFile));
        long handle = GCHandle.ToIntPtr(GCHandle.Alloc(stream)).ToInt64();
        if (handle > int.MaxValue || handle < int.MinValue)
            throw new InvalidOperationException("a GCHandle does not fit the CFile's 4-byte slot");
        file->m_h_stream = (int)handle;
        return file;
    }

    /// <summary>The stream a CFile holds.</summary>
    public static Stream StreamOf(CFile* file)
    {
        return (Stream)GCHandle.FromIntPtr(new IntPtr(file->m_h_stream)).Target;
    }

    /// <summary>Frees a CFile made by OpenFile (the stream is not closed).</summary>
    public static void CloseFile(CFile* file)
    {
        if (file == null)
            return;
        GCHandle.FromIntPtr(new IntPtr(file->m_h_stream)).Free();
        delete(file);
    }

    /// <summary>A CArchive in the arena that loads from (loading) or stores to stream, through a CFile of its own.</summary>
    public static CArchive* OpenArchive(Stream stream, bool loading)
    {
        CArchive* ar = (CArchive*)@new((uint)sizeof(CArchive));
        ar->m_p_file = OpenFile(stream);
        ar->m_n_mode = loading ? 1 : 0;
        return ar;
    }

    /// <summary>Flushes a storing archive, then frees it and its CFile (the stream stays open).</summary>
    public static void CloseArchive(CArchive* ar)
    {
        if (ar == null)
            return;
        if ((ar->m_n_mode & 1) == 0)
            StreamOf(ar->m_p_file).Flush();
        CloseFile(ar->m_p_file);
        delete(ar);
    }

    /// <summary>The stream of an archive, checked against the direction of the transfer.</summary>
    private static Stream ArchiveStream(CArchive* ar, bool reading)
    {
        if (((ar->m_n_mode & 1) != 0) != reading)
            throw new InvalidOperationException(reading ? "CArchive: reading from a storing archive" : "CArchive: writing to a loading archive");
        return StreamOf(ar->m_p_file);
    }

    /// <summary>CArchive::Read: up to nMax raw bytes into lpBuf; returns how many were read (fewer at the end of the stream).</summary>
    public static uint ReadArchive(CArchive* ar, void* lpBuf, uint nMax)
    {
        Stream stream = ArchiveStream(ar, true);
        byte[] chunk = new byte[nMax < 65536 ? nMax : 65536];
        uint done = 0;
        while (done < nMax)
        {
            int wanted = (int)Math.Min(nMax - done, (uint)chunk.Length);
            int got = stream.Read(chunk, 0, wanted);
            if (got <= 0)
                break;
            Marshal.Copy(chunk, 0, new IntPtr((byte*)lpBuf + done), got);
            done += (uint)got;
        }
        return done;
    }

    /// <summary>CArchive::Write: nMax raw bytes from lpBuf.</summary>
    public static void WriteArchive(CArchive* ar, void* lpBuf, uint nMax)
    {
        Stream stream = ArchiveStream(ar, false);
        byte[] chunk = new byte[nMax < 65536 ? nMax : 65536];
        uint done = 0;
        while (done < nMax)
        {
            int count = (int)Math.Min(nMax - done, (uint)chunk.Length);
            Marshal.Copy(new IntPtr((byte*)lpBuf + done), chunk, 0, count);
            stream.Write(chunk, 0, count);
            done += (uint)count;
        }
    }

    /// <summary>Reads exactly count bytes into buffer, or throws at the end of the stream (CArchiveException endOfFile).</summary>
    private static void ReadExactly(CArchive* ar, void* buffer, uint count)
    {
        if (ReadArchive(ar, buffer, count) != count)
            throw new EndOfStreamException("CArchive: unexpected end of file");
    }

    /// <summary>CArchive::ReadCount: a WORD, or when it is 0xFFFF the DWORD after it.</summary>
    public static uint ReadArchiveCount(CArchive* ar)
    {
        ushort word;
        ReadExactly(ar, &word, 2);
        if (word != 0xFFFF)
            return word;
        uint dword;
        ReadExactly(ar, &dword, 4);
        return dword;
    }

    /// <summary>CArchive::WriteCount: below 0xFFFF a WORD, else the WORD 0xFFFF then the DWORD.</summary>
    public static void WriteArchiveCount(CArchive* ar, uint dwCount)
    {
        if (dwCount < 0xFFFF)
        {
            ushort word = (ushort)dwCount;
            WriteArchive(ar, &word, 2);
            return;
        }
        ushort escape = 0xFFFF;
        WriteArchive(ar, &escape, 2);
        WriteArchive(ar, &dwCount, 4);
    }
}
