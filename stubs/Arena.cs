// Replaces the CRT heap (malloc, realloc, free) and the global operator new / delete / delete[] (DeleteArray): one region below
// 2 GB, reserved once with mmap, so that every address the 32-bit code keeps in an int survives on 64-bit.
using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module
{
    /// <summary>
    /// The low-memory arena. Blocks carry an 8-byte header (size class, in-use mark) before the user
    /// bytes; freed blocks go to a free list per size class: multiples of 16 bytes up to 2 KB, powers of
    /// two above. Memory handed out is zero-filled.
    /// </summary>
    private static class Arena
    {
        private const int HeaderSize = 8;
        private const int InUse = 0x41524E41;
        private const int Freed = 0x45455246;
        private const int SmallLimit = 2048;
        private const int SmallClasses = SmallLimit / 16;

        private static readonly object Gate = new object();
        /// <summary>Head of each size class's free list (block address, 0 = empty).</summary>
        private static readonly int[] FreeLists = new int[SmallClasses + 32];
        private static readonly long Base, End;
        private static long Top;

        static Arena()
        {
            long[] sizes = { 1L << 30, 1L << 29, 1L << 28 };
            long[] starts = { 0x10000000, 0x20000000, 0x30000000, 0x40000000, 0x08000000 };
            const int MAP_FIXED_NOREPLACE = 0x100000, MAP_32BIT = 0x40;
            foreach (long size in sizes)
            {
                long address = 0;
                for (int i = 0; i < starts.Length && address == 0; i++)
                    address = Reserve(starts[i], size, MAP_FIXED_NOREPLACE);
                if (address == 0)
                    address = Reserve(0, size, MAP_32BIT);
                if (address != 0)
                {
                    Base = address;
                    Top = address;
                    End = address + size;
                    return;
                }
            }
            throw new OutOfMemoryException("cannot reserve the low-memory arena below 2 GB");
        }

        /// <summary>
        /// Maps size bytes at start with the extra flag (MAP_FIXED_NOREPLACE, or MAP_32BIT as the last resort,
        /// which x86-64 Linux places in the low 2 GB); 0 unless the whole range lies below 2^31.
        /// </summary>
        private static long Reserve(long start, long size, int flag)
        {
            const int PROT_READ = 1, PROT_WRITE = 2, MAP_PRIVATE = 2, MAP_ANONYMOUS = 0x20, MAP_NORESERVE = 0x4000;
            IntPtr result = mmap(new IntPtr(start), new UIntPtr((ulong)size), PROT_READ | PROT_WRITE,
                MAP_PRIVATE | MAP_ANONYMOUS | MAP_NORESERVE | flag, -1, IntPtr.Zero);
            long address = result.ToInt64();
            if (address == -1)
                return 0;
            if (address <= 0 || address + size > 0x80000000L)
            {
                munmap(result, new UIntPtr((ulong)size));
                return 0;
            }
            return address;
        }

        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr mmap(IntPtr addr, UIntPtr length, int prot, int flags, int fd, IntPtr offset);

        [DllImport("libc", SetLastError = true)]
        private static extern int munmap(IntPtr addr, UIntPtr length);

        /// <summary>The size class of a request: its index and the block size (header included).</summary>
        private static int ClassOf(long bytes, out long blockSize)
        {
            long total = bytes + HeaderSize;
            if (total <= SmallLimit)
            {
                int index = (int)((total + 15) / 16) - 1;
                blockSize = (index + 1) * 16L;
                return index;
            }
            int shift = 12;
            while ((1L << shift) < total)
                shift++;
            blockSize = 1L << shift;
            return SmallClasses + shift - 12;
        }

        /// <summary>The block size of a size class.</summary>
        private static long BlockSizeOf(int index)
        {
            return index < SmallClasses ? (index + 1) * 16L : 1L << (index - SmallClasses + 12);
        }

        /// <summary>Zero-filled memory for bytes bytes, or null when the arena is full.</summary>
        public static byte* Allocate(long bytes)
        {
            if (bytes < 0 || bytes > int.MaxValue)
                return null;
            long blockSize;
            int index = ClassOf(bytes, out blockSize);
            byte* block;
            lock (Gate)
            {
                if (FreeLists[index] != 0)
                {
                    block = (byte*)FreeLists[index];
                    FreeLists[index] = *(int*)(block + HeaderSize);
                    ZeroFill(block + HeaderSize, blockSize - HeaderSize);
                }
                else
                {
                    if (Top + blockSize > End)
                        return null;
                    block = (byte*)Top;
                    Top += blockSize;
                }
                *(int*)block = index;
                *(int*)(block + 4) = InUse;
            }
            return block + HeaderSize;
        }

        /// <summary>Puts a block back on its free list; null is ignored; a pointer not from the arena throws.</summary>
        public static void Release(void* p)
        {
            if (p == null)
                return;
            byte* block = Check(p);
            lock (Gate)
            {
                int index = *(int*)block;
                *(int*)(block + 4) = Freed;
                *(int*)(block + HeaderSize) = FreeLists[index];
                FreeLists[index] = (int)block;
            }
        }

        /// <summary>The bytes usable in the block of p.</summary>
        public static long Capacity(void* p)
        {
            return BlockSizeOf(*(int*)Check(p)) - HeaderSize;
        }

        /// <summary>The header of a live arena block, or an exception.</summary>
        private static byte* Check(void* p)
        {
            long address = (long)p;
            if (address < Base + HeaderSize || address >= Top)
                throw new InvalidOperationException("free: 0x" + address.ToString("x") + " is not an arena block");
            byte* block = (byte*)p - HeaderSize;
            if (*(int*)(block + 4) != InUse)
                throw new InvalidOperationException("free: 0x" + address.ToString("x") + " is not a live block (freed twice?)");
            return block;
        }
    }

    /// <summary>Sets count bytes at p to 0.</summary>
    private static void ZeroFill(byte* p, long count)
    {
        long i = 0;
        for (; i + 8 <= count; i += 8)
            *(long*)(p + i) = 0;
        for (; i < count; i++)
            p[i] = 0;
    }

    /// <summary>CRT malloc: zero-filled arena memory, null when the arena is full.</summary>
    public static void* malloc(uint size)
    {
        return Arena.Allocate(size);
    }

    /// <summary>CRT realloc: grows or shrinks a block, keeping its bytes; (null, n) = malloc, (p, 0) = free.</summary>
    public static void* realloc(void* p, uint size)
    {
        if (p == null)
            return malloc(size);
        if (size == 0)
        {
            free(p);
            return null;
        }
        long capacity = Arena.Capacity(p);
        if (size <= capacity)
            return p;
        void* moved = malloc(size);
        if (moved == null)
            return null;
        Buffer.MemoryCopy(p, moved, size, capacity);
        free(p);
        return moved;
    }

    /// <summary>CRT free: releases an arena block; null-safe.</summary>
    public static void free(void* p)
    {
        Arena.Release(p);
    }

    /// <summary>Global operator new: arena memory, AfxThrowMemoryException when the arena is full.</summary>
    public static void* @new(uint size)
    {
        void* p = malloc(size);
        if (p == null)
            AfxThrowMemoryException();
        return p;
    }

    /// <summary>Global operator delete (and delete[]): releases an arena block; null-safe.</summary>
    public static void delete(void* p)
    {
        free(p);
    }

    /// <summary>operator delete[] of an array buffer whose address the caller holds as a uint.</summary>
    public static void DeleteArray(uint p)
    {
        free((void*)p);
    }
}
