/*
 * Gives typed access to packed arrays of track records. Every array here keeps its data pointer as
 * a 32-bit int at offset 4 and its element count at offset 8. Indexed getters check the index
 * against that count and call AfxThrowInvalidArgException when it is out of range; the grow
 * setters and Add helpers resize first and then assign in place. Serializers move raw record bytes
 * through a CArchive in chunks, with the direction taken from the archive's mode bit. A second
 * group fills summary and per-section records from a CN5PtfDb in degrees, and the CNTrk helpers
 * convert metres and angles into the track's integer units.
 */
using System;
using System.Runtime.CompilerServices;
using ATL;

internal partial class Module
{
	/// <summary>
	/// Runs the destructor, then frees the memory only when bit 0 of flags is set. With flags 0 the
	/// storage stays allocated, which fits an element held inside other storage. The same pointer
	/// is returned either way, so after a freeing call it must not be dereferenced.
	/// </summary>
	public static unsafe void* DeleteTractionTex(VARS_TRACK_TRACTION_TEX* self, uint flags)
	{
		DestructTractionTex(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self);
		}
		return (void*)self;
	}

	/// <summary>
	/// Same destroy-then-optionally-free rule as DeleteTractionTex, applied to a wall texture
	/// record.
	/// </summary>
	public static unsafe void* DeleteWallTex(VARS_TRACK_WALL_TEX* self, uint flags)
	{
		DestructWallTex(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self);
		}
		return (void*)self;
	}

	/// <summary>
	/// Same destroy-then-optionally-free rule as DeleteTractionTex, applied to a track material
	/// record.
	/// </summary>
	public static unsafe void* DeleteTrackMaterial(_vars_track_material* self, uint flags)
	{
		DestructTrackMaterial(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self);
		}
		return (void*)self;
	}

	/// <summary>
	/// Same destroy-then-optionally-free rule, applied to a vertical object record.
	/// </summary>
	public static unsafe void* DeleteVerticalObj(VARS_TRACK_VERTICALOBJ* self, uint flags)
	{
		DestructVerticalObj(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self);
		}
		return (void*)self;
	}

	/// <summary>
	/// Same destroy-then-optionally-free rule, applied to an infield object record.
	/// </summary>
	public static unsafe void* DeleteInfieldObj(VARS_TRACK_INFIELDOBJ* self, uint flags)
	{
		DestructInfieldObj(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self);
		}
		return (void*)self;
	}

	/// <summary>
	/// Same destroy-then-optionally-free rule, applied to an outfield object record.
	/// </summary>
	public static unsafe void* DeleteOutfieldObj(VARS_TRACK_OUTFIELDOBJ* self, uint flags)
	{
		DestructOutfieldObj(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self);
		}
		return (void*)self;
	}

	/// <summary>
	/// Valid indexes run from 0 to count-1, with the count read from offset 8. The address is base
	/// + nIndex * 72; for example, base 0x1000 and index 2 give 0x1090. A negative index or one at
	/// or past the count goes to AfxThrowInvalidArgException instead.
	/// </summary>
	public static unsafe VARS_TRACK_TRACTION_TEX* GetTractionTexAt(TractionTexArray* a, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8))
		{
			return (VARS_TRACK_TRACTION_TEX*)(nIndex * 72 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// Transfers nCount records as raw 72-byte blocks with no per-field handling, so the archive
	/// holds exactly the in-memory layout. Bit 0 of the int at archive offset 24 picks the
	/// direction: when it is clear the records are written, and when it is set they are read.
	/// </summary>
	public static unsafe void SerializeTractionTexElements(CArchive* ar, VARS_TRACK_TRACTION_TEX* pElements, int nCount)
	{
		uint remainingToRead;
		uint remainingToWrite;
		uint readChunk;
		VARS_TRACK_TRACTION_TEX* target;
		uint writeChunk;
		VARS_TRACK_TRACTION_TEX* source;
		uint readBytes;
		if ((~*(int*)((nint)ar + 24) & 1) != 0)
		{
			remainingToWrite = (uint)nCount;
			source = pElements;
			if ((uint)nCount > 0u)
			{
				do
				{
					// A chunk holds at most 29826161 records, which is int.MaxValue / 72 rounded
					// down. That keeps 29826161 * 72 = 2147483592 bytes within a signed 32-bit
					// count, and larger counts are split over several calls.
					if (remainingToWrite < 29826161u)
					{
						writeChunk = remainingToWrite;
					}
					else
					{
						writeChunk = 29826161u;
					}
					uint writeBytes = writeChunk * 72u;
					WriteArchive(ar, (void*)source, writeBytes);
					remainingToWrite = remainingToWrite - writeChunk;
					// Steps past the bytes just written, so the next chunk starts right after
					// them.
					source = (VARS_TRACK_TRACTION_TEX*)((int)writeBytes + (nint)source);
				}
				while (remainingToWrite > 0u);
			}
			return;
		}
		// The read branch mirrors the write branch. The buffer must already hold room for nCount
		// records, because nothing here allocates. A count of zero transfers nothing.
		remainingToRead = (uint)nCount;
		target = pElements;
		if ((uint)nCount > 0u)
		{
			do
			{
				if (remainingToRead < 29826161u)
				{
					readChunk = remainingToRead;
				}
				else
				{
					readChunk = 29826161u;
				}
				readBytes = readChunk * 72u;
				ReadArchive(ar, (void*)target, readBytes);
				remainingToRead = remainingToRead - readChunk;
				target = (VARS_TRACK_TRACTION_TEX*)((int)readBytes + (nint)target);
			}
			while (remainingToRead > 0u);
		}
	}

	/// <summary>
	/// Same bound check as GetTractionTexAt, with a 104-byte stride.
	/// </summary>
	public static unsafe VARS_TRACK_WALL_TEX* GetWallTexAt(WallTexArray* a, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8))
		{
			return (VARS_TRACK_WALL_TEX*)(nIndex * 104 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// A negative index goes to AfxThrowInvalidArgException. An index at or past the count first
	/// resizes the array to nIndex + 1, and the slot is then filled through Assign. For example,
	/// count 3 and nIndex 5 resize to 6 and fill slot 5; slots 3 and 4 hold whatever
	/// SetWallTexArraySize left there.
	/// </summary>
	public static unsafe void SetWallTexAtGrow(WallTexArray* a, int nIndex, VARS_TRACK_WALL_TEX* newElement)
	{
		if (nIndex < 0)
		{
			AfxThrowInvalidArgException();
		}
		if (nIndex >= *(int*)((nint)a + 8))
		{
			SetWallTexArraySize(a, nIndex + 1, -1);
		}
		Assign((VARS_TRACK_WALL_TEX*)(nIndex * 104 + *(int*)((nint)a + 4)), newElement);
	}

	/// <summary>
	/// Same chunked raw transfer as SerializeTractionTexElements, with 104-byte records. The cap
	/// 20648881 is int.MaxValue / 104 rounded down: 20648881 * 104 = 2147483624.
	/// </summary>
	public static unsafe void SerializeWallTexElements(CArchive* ar, VARS_TRACK_WALL_TEX* pElements, int nCount)
	{
		uint remainingToRead;
		uint remainingToWrite;
		uint readChunk;
		VARS_TRACK_WALL_TEX* target;
		uint writeChunk;
		VARS_TRACK_WALL_TEX* source;
		uint readBytes;
		if ((~*(int*)((nint)ar + 24) & 1) != 0)
		{
			remainingToWrite = (uint)nCount;
			source = pElements;
			if ((uint)nCount > 0u)
			{
				do
				{
					if (remainingToWrite < 20648881u)
					{
						writeChunk = remainingToWrite;
					}
					else
					{
						writeChunk = 20648881u;
					}
					uint writeBytes = writeChunk * 104u;
					WriteArchive(ar, (void*)source, writeBytes);
					remainingToWrite = remainingToWrite - writeChunk;
					source = (VARS_TRACK_WALL_TEX*)((int)writeBytes + (nint)source);
				}
				while (remainingToWrite > 0u);
			}
			return;
		}
		remainingToRead = (uint)nCount;
		target = pElements;
		if ((uint)nCount > 0u)
		{
			do
			{
				if (remainingToRead < 20648881u)
				{
					readChunk = remainingToRead;
				}
				else
				{
					readChunk = 20648881u;
				}
				readBytes = readChunk * 104u;
				ReadArchive(ar, (void*)target, readBytes);
				remainingToRead = remainingToRead - readChunk;
				target = (VARS_TRACK_WALL_TEX*)((int)readBytes + (nint)target);
			}
			while (remainingToRead > 0u);
		}
	}

	/// <summary>
	/// Same grow-then-assign rule as SetWallTexAtGrow, with 28-byte elements.
	/// </summary>
	public static unsafe void SetTrackMaterialAtGrow(TrackMaterialArray* a, int nIndex, _vars_track_material* newElement)
	{
		if (nIndex < 0)
		{
			AfxThrowInvalidArgException();
		}
		if (nIndex >= *(int*)((nint)a + 8))
		{
			SetTrackMaterialArraySize(a, nIndex + 1, -1);
		}
		Assign((_vars_track_material*)(nIndex * 28 + *(int*)((nint)a + 4)), newElement);
	}

	/// <summary>
	/// Same chunked raw transfer, with 28-byte records. The cap 76695844 is int.MaxValue / 28
	/// rounded down: 76695844 * 28 = 2147483632.
	/// </summary>
	public static unsafe void SerializeTrackMaterialElements(CArchive* ar, _vars_track_material* pElements, int nCount)
	{
		uint remainingToRead;
		uint remainingToWrite;
		uint readChunk;
		_vars_track_material* target;
		uint writeChunk;
		_vars_track_material* source;
		uint readBytes;
		if ((~*(int*)((nint)ar + 24) & 1) != 0)
		{
			remainingToWrite = (uint)nCount;
			source = pElements;
			if ((uint)nCount > 0u)
			{
				do
				{
					if (remainingToWrite < 76695844u)
					{
						writeChunk = remainingToWrite;
					}
					else
					{
						writeChunk = 76695844u;
					}
					uint writeBytes = writeChunk * 28u;
					WriteArchive(ar, (void*)source, writeBytes);
					remainingToWrite = remainingToWrite - writeChunk;
					source = (_vars_track_material*)((int)writeBytes + (nint)source);
				}
				while (remainingToWrite > 0u);
			}
			return;
		}
		remainingToRead = (uint)nCount;
		target = pElements;
		if ((uint)nCount > 0u)
		{
			do
			{
				if (remainingToRead < 76695844u)
				{
					readChunk = remainingToRead;
				}
				else
				{
					readChunk = 76695844u;
				}
				readBytes = readChunk * 28u;
				ReadArchive(ar, (void*)target, readBytes);
				remainingToRead = remainingToRead - readChunk;
				target = (_vars_track_material*)((int)readBytes + (nint)target);
			}
			while (remainingToRead > 0u);
		}
	}

	/// <summary>
	/// Bound-checked element address with a 16-byte stride.
	/// </summary>
	public static unsafe _bump_floats* GetBumpFloatsAt(BumpFloatsArray* a, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8))
		{
			return (_bump_floats*)(nIndex * 16 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// Bound-checked element address with a 12-byte stride.
	/// </summary>
	public static unsafe _traction_tex_coord* GetTractionTexCoordAt(TractionTexCoordArray* a, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8))
		{
			return (_traction_tex_coord*)(nIndex * 12 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// Bound-checked element address with a 20-byte stride.
	/// </summary>
	public static unsafe _n1trk_wall* GetWallAt(WallArray* a, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8))
		{
			return (_n1trk_wall*)(nIndex * 20 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// Same chunked raw transfer, with 32-byte records. The cap 67108863 is int.MaxValue / 32
	/// rounded down: 67108863 * 32 = 2147483616.
	/// </summary>
	public static unsafe void SerializeVerticalObjElements(CArchive* ar, VARS_TRACK_VERTICALOBJ* pElements, int nCount)
	{
		uint remainingToRead;
		uint remainingToWrite;
		uint readChunk;
		VARS_TRACK_VERTICALOBJ* target;
		uint writeChunk;
		VARS_TRACK_VERTICALOBJ* source;
		uint readBytes;
		if ((~*(int*)((nint)ar + 24) & 1) != 0)
		{
			remainingToWrite = (uint)nCount;
			source = pElements;
			if ((uint)nCount > 0u)
			{
				do
				{
					if (remainingToWrite < 67108863u)
					{
						writeChunk = remainingToWrite;
					}
					else
					{
						writeChunk = 67108863u;
					}
					uint writeBytes = writeChunk * 32u;
					WriteArchive(ar, (void*)source, writeBytes);
					remainingToWrite = remainingToWrite - writeChunk;
					source = (VARS_TRACK_VERTICALOBJ*)((int)writeBytes + (nint)source);
				}
				while (remainingToWrite > 0u);
			}
			return;
		}
		remainingToRead = (uint)nCount;
		target = pElements;
		if ((uint)nCount > 0u)
		{
			do
			{
				if (remainingToRead < 67108863u)
				{
					readChunk = remainingToRead;
				}
				else
				{
					readChunk = 67108863u;
				}
				readBytes = readChunk * 32u;
				ReadArchive(ar, (void*)target, readBytes);
				remainingToRead = remainingToRead - readChunk;
				target = (VARS_TRACK_VERTICALOBJ*)((int)readBytes + (nint)target);
			}
			while (remainingToRead > 0u);
		}
	}

	/// <summary>
	/// Same chunked raw transfer, with 40-byte records. The cap 53687091 is int.MaxValue / 40
	/// rounded down: 53687091 * 40 = 2147483640.
	/// </summary>
	public static unsafe void SerializeInfieldObjElements(CArchive* ar, VARS_TRACK_INFIELDOBJ* pElements, int nCount)
	{
		uint remainingToRead;
		uint remainingToWrite;
		uint readChunk;
		VARS_TRACK_INFIELDOBJ* target;
		uint writeChunk;
		VARS_TRACK_INFIELDOBJ* source;
		uint readBytes;
		if ((~*(int*)((nint)ar + 24) & 1) != 0)
		{
			remainingToWrite = (uint)nCount;
			source = pElements;
			if ((uint)nCount > 0u)
			{
				do
				{
					if (remainingToWrite < 53687091u)
					{
						writeChunk = remainingToWrite;
					}
					else
					{
						writeChunk = 53687091u;
					}
					uint writeBytes = writeChunk * 40u;
					WriteArchive(ar, (void*)source, writeBytes);
					remainingToWrite = remainingToWrite - writeChunk;
					source = (VARS_TRACK_INFIELDOBJ*)((int)writeBytes + (nint)source);
				}
				while (remainingToWrite > 0u);
			}
			return;
		}
		remainingToRead = (uint)nCount;
		target = pElements;
		if ((uint)nCount > 0u)
		{
			do
			{
				if (remainingToRead < 53687091u)
				{
					readChunk = remainingToRead;
				}
				else
				{
					readChunk = 53687091u;
				}
				readBytes = readChunk * 40u;
				ReadArchive(ar, (void*)target, readBytes);
				remainingToRead = remainingToRead - readChunk;
				target = (VARS_TRACK_INFIELDOBJ*)((int)readBytes + (nint)target);
			}
			while (remainingToRead > 0u);
		}
	}

	/// <summary>
	/// Same chunked raw transfer, with 44-byte records. The cap 48806446 is int.MaxValue / 44
	/// rounded down: 48806446 * 44 = 2147483624.
	/// </summary>
	public static unsafe void SerializeOutfieldObjElements(CArchive* ar, VARS_TRACK_OUTFIELDOBJ* pElements, int nCount)
	{
		uint remainingToRead;
		uint remainingToWrite;
		uint readChunk;
		VARS_TRACK_OUTFIELDOBJ* target;
		uint writeChunk;
		VARS_TRACK_OUTFIELDOBJ* source;
		uint readBytes;
		if ((~*(int*)((nint)ar + 24) & 1) != 0)
		{
			remainingToWrite = (uint)nCount;
			source = pElements;
			if ((uint)nCount > 0u)
			{
				do
				{
					if (remainingToWrite < 48806446u)
					{
						writeChunk = remainingToWrite;
					}
					else
					{
						writeChunk = 48806446u;
					}
					uint writeBytes = writeChunk * 44u;
					WriteArchive(ar, (void*)source, writeBytes);
					remainingToWrite = remainingToWrite - writeChunk;
					source = (VARS_TRACK_OUTFIELDOBJ*)((int)writeBytes + (nint)source);
				}
				while (remainingToWrite > 0u);
			}
			return;
		}
		remainingToRead = (uint)nCount;
		target = pElements;
		if ((uint)nCount > 0u)
		{
			do
			{
				if (remainingToRead < 48806446u)
				{
					readChunk = remainingToRead;
				}
				else
				{
					readChunk = 48806446u;
				}
				readBytes = readChunk * 44u;
				ReadArchive(ar, (void*)target, readBytes);
				remainingToRead = remainingToRead - readChunk;
				target = (VARS_TRACK_OUTFIELDOBJ*)((int)readBytes + (nint)target);
			}
			while (remainingToRead > 0u);
		}
	}

	/// <summary>
	/// Same chunked raw transfer, with 40-byte records and the same cap as
	/// SerializeInfieldObjElements.
	/// </summary>
	public static unsafe void SerializeGripEntryElements(CArchive* ar, _map_grip_entry* pElements, int nCount)
	{
		uint remainingToRead;
		uint remainingToWrite;
		uint readChunk;
		_map_grip_entry* target;
		uint writeChunk;
		_map_grip_entry* source;
		uint readBytes;
		if ((~*(int*)((nint)ar + 24) & 1) != 0)
		{
			remainingToWrite = (uint)nCount;
			source = pElements;
			if ((uint)nCount > 0u)
			{
				do
				{
					if (remainingToWrite < 53687091u)
					{
						writeChunk = remainingToWrite;
					}
					else
					{
						writeChunk = 53687091u;
					}
					uint writeBytes = writeChunk * 40u;
					WriteArchive(ar, (void*)source, writeBytes);
					remainingToWrite = remainingToWrite - writeChunk;
					source = (_map_grip_entry*)((int)writeBytes + (nint)source);
				}
				while (remainingToWrite > 0u);
			}
			return;
		}
		remainingToRead = (uint)nCount;
		target = pElements;
		if ((uint)nCount > 0u)
		{
			do
			{
				if (remainingToRead < 53687091u)
				{
					readChunk = remainingToRead;
				}
				else
				{
					readChunk = 53687091u;
				}
				readBytes = readChunk * 40u;
				ReadArchive(ar, (void*)target, readBytes);
				remainingToRead = remainingToRead - readChunk;
				target = (_map_grip_entry*)((int)readBytes + (nint)target);
			}
			while (remainingToRead > 0u);
		}
	}

	/// <summary>
	/// Bound-checked element address with a 16-byte stride.
	/// </summary>
	public static unsafe _ptf_wall_tex* GetPtfWallTexAt(PtfWallTexArray* a, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8))
		{
			return (_ptf_wall_tex*)(nIndex * 16 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// Same chunked raw transfer, with 16-byte records. The cap 134217727 is int.MaxValue / 16
	/// rounded down: 134217727 * 16 = 2147483632.
	/// </summary>
	public static unsafe void SerializePtfWallTexElements(CArchive* ar, _ptf_wall_tex* pElements, int nCount)
	{
		uint remainingToRead;
		uint remainingToWrite;
		uint readChunk;
		_ptf_wall_tex* target;
		uint writeChunk;
		_ptf_wall_tex* source;
		uint readBytes;
		if ((~*(int*)((nint)ar + 24) & 1) != 0)
		{
			remainingToWrite = (uint)nCount;
			source = pElements;
			if ((uint)nCount > 0u)
			{
				do
				{
					if (remainingToWrite < 134217727u)
					{
						writeChunk = remainingToWrite;
					}
					else
					{
						writeChunk = 134217727u;
					}
					uint writeBytes = writeChunk * 16u;
					WriteArchive(ar, (void*)source, writeBytes);
					remainingToWrite = remainingToWrite - writeChunk;
					source = (_ptf_wall_tex*)((int)writeBytes + (nint)source);
				}
				while (remainingToWrite > 0u);
			}
			return;
		}
		remainingToRead = (uint)nCount;
		target = pElements;
		if ((uint)nCount > 0u)
		{
			do
			{
				if (remainingToRead < 134217727u)
				{
					readChunk = remainingToRead;
				}
				else
				{
					readChunk = 134217727u;
				}
				readBytes = readChunk * 16u;
				ReadArchive(ar, (void*)target, readBytes);
				remainingToRead = remainingToRead - readChunk;
				target = (_ptf_wall_tex*)((int)readBytes + (nint)target);
			}
			while (remainingToRead > 0u);
		}
	}

	/// <summary>
	/// Bound-checked element address for an array of 8-byte doubles.
	/// </summary>
	public static unsafe double* GetDoubleAt(BankSlopeArray* a, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8))
		{
			return (double*)(nIndex * 8 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// Bound-checked element address with a 32-byte stride.
	/// </summary>
	public static unsafe _n4trk_traction* GetTraction4At(Traction4Array* a, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8))
		{
			return (_n4trk_traction*)(nIndex * 32 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// Bound-checked element address with a 100-byte stride.
	/// </summary>
	public static unsafe F_SectionInfo* GetSectionInfoAt(SectionInfoArray* a, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8))
		{
			return (F_SectionInfo*)(nIndex * 100 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// Same chunked raw transfer, with 100-byte records. The cap 21474836 is int.MaxValue / 100
	/// rounded down: 21474836 * 100 = 2147483600.
	/// </summary>
	public static unsafe void SerializeSectionInfoElements(CArchive* ar, F_SectionInfo* pElements, int nCount)
	{
		uint remainingToRead;
		uint remainingToWrite;
		uint readChunk;
		F_SectionInfo* target;
		uint writeChunk;
		F_SectionInfo* source;
		uint readBytes;
		if ((~*(int*)((nint)ar + 24) & 1) != 0)
		{
			remainingToWrite = (uint)nCount;
			source = pElements;
			if ((uint)nCount > 0u)
			{
				do
				{
					if (remainingToWrite < 21474836u)
					{
						writeChunk = remainingToWrite;
					}
					else
					{
						writeChunk = 21474836u;
					}
					uint writeBytes = writeChunk * 100u;
					WriteArchive(ar, (void*)source, writeBytes);
					remainingToWrite = remainingToWrite - writeChunk;
					source = (F_SectionInfo*)((int)writeBytes + (nint)source);
				}
				while (remainingToWrite > 0u);
			}
			return;
		}
		remainingToRead = (uint)nCount;
		target = pElements;
		if ((uint)nCount > 0u)
		{
			do
			{
				if (remainingToRead < 21474836u)
				{
					readChunk = remainingToRead;
				}
				else
				{
					readChunk = 21474836u;
				}
				readBytes = readChunk * 100u;
				ReadArchive(ar, (void*)target, readBytes);
				remainingToRead = remainingToRead - readChunk;
				target = (F_SectionInfo*)((int)readBytes + (nint)target);
			}
			while (remainingToRead > 0u);
		}
	}

	/// <summary>
	/// Empties the array by resizing it to zero elements.
	/// </summary>
	public static unsafe void RemoveAllPointers(CPtrArray* a)
	{
		SetPtrArraySize(a, 0, -1);
	}

	/// <summary>
	/// Computes in double through Math.Atan and then narrows to float, so results fall between
	/// about -π/2 and π/2.
	/// </summary>
	public static float atan(float _X)
	{
		return (float)(Math.Atan((double)_X));
	}

	/// <summary>
	/// Gives the same result as atan.
	/// </summary>
	public static float atanf(float _X)
	{
		return (float)(Math.Atan((double)_X));
	}

	/// <summary>
	/// Empties the word array by resizing it to zero elements.
	/// </summary>
	public static unsafe void RemoveAllWords(CWordArray* a)
	{
		SetWordArraySize(a, 0, -1);
	}

	//Convert radians to degrees in [0, 360)
	public static unsafe void RadToAng(double* Ang)
	{
		// For example, -0.5 rad gives about -28.65; one pass of +360 gives 331.35, and % 360
		// leaves it unchanged. 7 rad gives about 401.07, which needs no adding, and % 360 turns it
		// into 41.07.
		double ang = *Ang * RadiansToDegrees;
		*Ang = ang;
		if (ang < 0)
		{
			do
			{
				*Ang = *Ang + 360;
			}
			while (*Ang < 0);
		}
		*Ang = *Ang % 360;
	}

	/// <summary>
	/// LaySectionsEndToEnd runs before anything is read, so every db field copied below reflects
	/// that layout pass. Summary offset 8 gets db offset 400 as it is, and offset 16 gets the same
	/// value times a fixed factor. The string at summary offset 0 comes from db offset 456.
	/// </summary>
	public static unsafe void SetupPtfSummary(CN5PtfDb* db, _track_summary* summary)
	{
		LaySectionsEndToEnd((CN5Ptf*)db);
		*(double*)((nint)summary + 8) = *(double*)((nint)db + 400);
		*(double*)((nint)summary + 16) = *(double*)((nint)db + 400) * 0.0006213711922373339;
		//AssignSimpleString copies CStrings
		AssignSimpleString((CSimpleStringT*)summary, (CSimpleStringT*)((nint)db + 456));
		CN5ObjTk* track = GetPtfTrack((CN5Ptf*)db);
		if (track != null)
		{
			// The three track fields are copied only when the ints at track offsets 72 and 80 are
			// equal; otherwise those summary fields keep their earlier values. Summary offsets 80,
			// 88 and 96 are set to 5.0 whenever a track exists.
			if (*(int*)((nint)track + 72) == *(int*)((nint)track + 80))
			{
				*(double*)((nint)summary + 64) = *(double*)((nint)track + 362);
				*(int*)((nint)summary + 72) = *(sbyte*)((nint)track + 361);
				*(double*)((nint)summary + 56) = *(float*)((nint)track + 386) * RadiansToDegrees;
			}
			*(double*)((nint)summary + 88) = 5.0;
			*(double*)((nint)summary + 80) = 5.0;
			*(double*)((nint)summary + 96) = 5.0;
		}
		// This block runs only when section 0 exists. The angle at db offset 512 is converted to
		// degrees; the same value is the reference that SetupPtfSection subtracts from each
		// section's start angle. The block also zeroes db offset 504, so the call changes the
		// database as well as the summary.
		if (PtfSectionAt((CN5Ptf*)db, 0) != null)
		{
			*(double*)((nint)summary + 48) = *(double*)((nint)db + 512) * RadiansToDegrees;
			*(double*)((nint)summary + 24) = *(double*)((nint)db + 488);
			*(double*)((nint)summary + 32) = *(double*)((nint)db + 496);
			*(double*)((nint)db + 504) = 0.0;
			*(double*)((nint)summary + 40) = 0.0;
		}
	}

	/// <summary>
	/// When section Num does not exist, Section is left untouched.
	/// </summary>
	public static unsafe void SetupPtfSection(CN5PtfDb* db, int Num, _track_section* Section)
	{
		double change;
		CN5ObjSg* sectionObj = PtfSectionAt((CN5Ptf*)db, Num);
		if (sectionObj != null)
		{
			// Takes the angle at section offset 312 minus the angle at offset 288, both in
			// radians, then folds the difference by AngleChangeTwoPi when it lies outside
			// ±3.14159265.
			change = *(double*)((nint)sectionObj + 312) - *(double*)((nint)sectionObj + 288);
			// For example, if offset 312 holds -3.0 and offset 288 holds 3.0, the difference is
			// -6.0, which is below the limit, so change becomes AngleChangeTwoPi - 6.0.
			if (change < -3.14159265)
			{
				change = AngleChangeTwoPi + change;
			}
			// A difference above the limit ends up as change - AngleChangeTwoPi, because of the
			// subtraction followed by the negation. A difference of +6.0 therefore becomes 6.0 -
			// AngleChangeTwoPi.
			if (change > 3.14159265)
			{
				change = AngleChangeTwoPi - change;
				change = -change;
			}
			*(double*)((nint)Section + 32) = RadiansToDegrees * change;
			*(double*)((nint)Section + 24) = (*(double*)((nint)sectionObj + 288) - *(double*)((nint)db + 512)) * RadiansToDegrees;
			*(double*)((nint)Section + 8) = *(double*)((nint)sectionObj + 346);
			*(double*)((nint)Section + 16) = *(double*)((nint)sectionObj + 354);
			*(int*)Section = *(int*)((nint)sectionObj + 268);
			*(double*)((nint)Section + 40) = *(double*)((nint)sectionObj + 184);
		}
	}

	/// <summary>
	/// Replaces the caller's array with a copy of the database's traction texture array at offset
	/// 548, through CopyTractionTexArray.
	/// </summary>
	public static unsafe void GetPtfTractionTexs(CN5PtfDb* db, CTrackTractionTexArray* TractionTexs)
	{
		CopyTractionTexArray((TractionTexArray*)TractionTexs, (TractionTexArray*)((nint)db + 548));
	}

	/// <summary>
	/// Replaces the caller's array with a copy of the database's wall texture array at offset 528.
	/// </summary>
	public static unsafe void GetPtfWallTexs(CN5PtfDb* db, CTrackWallTexArray* WallTexs)
	{
		CopyWallTexArray((WallTexArray*)WallTexs, (WallTexArray*)((nint)db + 528));
	}

	//Copy the bump refs of a section
	public static unsafe void GetPtfBumpRefs(CN5PtfDb* db, int Num, BumpRefArray* BumpRefs)
	{
		CN5ObjSg* sectionObj = PtfSectionAt((CN5Ptf*)db, Num);
		// When the section does not exist, BumpRefs keeps its current contents.
		if (sectionObj != null)
		{
			CopyBumpRefArray(BumpRefs, (BumpRefArray*)((nint)sectionObj + 120));
		}
	}

	//Copy the bump scales of a section
	public static unsafe void GetPtfBumpScales(CN5PtfDb* db, int Num, BumpScaleArray* BumpScales)
	{
		CN5ObjSg* sectionObj = PtfSectionAt((CN5Ptf*)db, Num);
		// When the section does not exist, BumpScales keeps its current contents.
		if (sectionObj != null)
		{
			CopyBumpScaleArray(BumpScales, (BumpScaleArray*)((nint)sectionObj + 140));
		}
	}

	public static unsafe void CopyPtfObjectArray(CN5ObjPtrArray* a, CN5ObjPtrArray* src)
	{
		// Copies the stored pointers, not the objects they point to, so both arrays then refer to
		// the same objects.
		CopyPtrArray((CPtrArray*)a, (CPtrArray*)src);
	}

	public static unsafe int GetContourCount(TrackContourArray* a)
	{
		// Returns the element count at offset 8, the same value GetContourSize returns.
		return *(int*)((nint)a + 8);
	}

	public static unsafe int GetContourSize(TrackContourArray* a)
	{
		// Returns the element count at offset 8, the same value GetContourCount returns.
		return *(int*)((nint)a + 8);
	}

	public static unsafe int IsContourArrayEmpty(TrackContourArray* a)
	{
		// Returns an int flag instead of a bool: 1 when the count is zero and 0 otherwise.
		return *(int*)((nint)a + 8) == 0 ? 1 : 0;
	}

	public static unsafe int GetContourUpperBound(TrackContourArray* a)
	{
		// Returns the last valid index, which is -1 for an empty array.
		return *(int*)((nint)a + 8) - 1;
	}

	/// <summary>
	/// Bound-checked element address with a 48-byte stride.
	/// </summary>
	public static unsafe _trck_contour* GetContourAt(TrackContourArray* a, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8))
		{
			return (_trck_contour*)(nIndex * 48 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// Performs the same check and returns the same address as GetContourAt.
	/// </summary>
	public static unsafe _trck_contour* ContourElementAt(TrackContourArray* a, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8))
		{
			return (_trck_contour*)(nIndex * 48 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	public static unsafe int GetTrackTractionCount(CTrackTractionArray* a)
	{
		return *(int*)((nint)a + 8);
	}

	/// <summary>
	/// Bound-checked element address with a 112-byte stride.
	/// </summary>
	public static unsafe _track_traction* GetTrackTractionAt(CTrackTractionArray* a, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8))
		{
			return (_track_traction*)(nIndex * 112 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// The current count becomes the target index, so the element is stored right after the last
	/// one. The record is passed by value and handed to SetTrackTractionAtGrow, and the index is
	/// returned. For example, a count of 4 stores at index 4 and returns 4.
	/// </summary>
	public static unsafe int AddTrackTraction(CTrackTractionArray* a, _track_traction newElement)
	{
		int index = *(int*)((nint)a + 8);
		SetTrackTractionAtGrow(a, index, newElement);
		return index;
	}

	/// <summary>
	/// Returns the last valid index, which is -1 for an empty array.
	/// </summary>
	public static unsafe int GetTractionTexUpperBound(TractionTexArray* a)
	{
		return *(int*)((nint)a + 8) - 1;
	}

	public static unsafe void CopyTractionTexArray(TractionTexArray* a, TractionTexArray* src)
	{
		// Copying an array onto itself does nothing.
		if ((nint)a != (nint)src)
		{
			int dest;
			int source;
			SetTractionTexArraySize(a, *(int*)((nint)src + 8), -1);
			uint remaining;
			int count = *(int*)((nint)src + 8);
			source = *(int*)((nint)src + 4);
			// The destination base is read only after the resize, so the loop writes into the
			// storage the resize left in place. Elements are assigned one at a time in 72-byte
			// steps, and a source count of 0 skips the loop.
			dest = *(int*)((nint)a + 4);
			if (count != 0)
			{
				remaining = (uint)count;
				do
				{
					int element = dest;
					dest = dest + 72;
					Assign((VARS_TRACK_TRACTION_TEX*)element, (VARS_TRACK_TRACTION_TEX*)source);
					source = source + 72;
					remaining = remaining - 1u;
				}
				while (remaining > 0u);
			}
		}
	}

	public static unsafe int GetWallTexUpperBound(WallTexArray* a)
	{
		return *(int*)((nint)a + 8) - 1;
	}

	/// <summary>
	/// Same self-check, resize and per-element Assign as CopyTractionTexArray, with 104-byte
	/// elements.
	/// </summary>
	public static unsafe void CopyWallTexArray(WallTexArray* a, WallTexArray* src)
	{
		if ((nint)a != (nint)src)
		{
			int dest;
			int source;
			SetWallTexArraySize(a, *(int*)((nint)src + 8), -1);
			uint remaining;
			int count = *(int*)((nint)src + 8);
			source = *(int*)((nint)src + 4);
			dest = *(int*)((nint)a + 4);
			if (count != 0)
			{
				remaining = (uint)count;
				do
				{
					int element = dest;
					dest = dest + 104;
					Assign((VARS_TRACK_WALL_TEX*)element, (VARS_TRACK_WALL_TEX*)source);
					source = source + 104;
					remaining = remaining - 1u;
				}
				while (remaining > 0u);
			}
		}
	}

	public static unsafe void CopyTrackMaterialArray(TrackMaterialArray* a, TrackMaterialArray* src)
	{
		// Resizes to the source count, then copies every field through CopyTrackMaterialElements.
		// Copying an array onto itself does nothing.
		if ((nint)a != (nint)src)
		{
			SetTrackMaterialArraySize(a, *(int*)((nint)src + 8), -1);
			CopyTrackMaterialElements((_vars_track_material*)*(int*)((nint)a + 4), (_vars_track_material*)*(int*)((nint)src + 4), *(int*)((nint)src + 8));
		}
	}

	public static unsafe int AddTrackDetail(TrackDetailArray* a, _vars_track_detail* newElement)
	{
		// Appends by growing the array to count + 1 and assigning into the new last slot of 64
		// bytes. For example, a count of 4 grows to 5, fills slot 4 and returns 4.
		int index = *(int*)((nint)a + 8);
		if (index < 0)
		{
			AfxThrowInvalidArgException();
		}
		SetTrackDetailArraySize(a, index + 1, -1);
		AssignTrackDetail((_vars_track_detail*)(index * 64 + *(int*)((nint)a + 4)), newElement);
		return index;
	}

	public static unsafe int AddTso(TsoArray* a, _vars_track_tso* newElement)
	{
		// Appends the same way as AddTrackDetail, with 72-byte elements.
		int index = *(int*)((nint)a + 8);
		if (index < 0)
		{
			AfxThrowInvalidArgException();
		}
		SetTsoArraySize(a, index + 1, -1);
		AssignTso((_vars_track_tso*)(index * 72 + *(int*)((nint)a + 4)), newElement);
		return index;
	}

	public static unsafe void* DeleteTrackDetail(_vars_track_detail* self, uint flags)
	{
		// Same destroy-then-optionally-free rule as the other Delete helpers.
		DestructTrackDetail(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self);
		}
		return (void*)self;
	}

	public static unsafe void* DeleteTso(_vars_track_tso* self, uint flags)
	{
		// Same destroy-then-optionally-free rule as the other Delete helpers.
		DestructTso(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self);
		}
		return (void*)self;
	}

	public static unsafe void CopyTractionTexElements(VARS_TRACK_TRACTION_TEX* pDest, VARS_TRACK_TRACTION_TEX* pSrc, int nCount)
	{
		VARS_TRACK_TRACTION_TEX* element;
		uint remaining;
		if (nCount != 0)
		{
			// Assigns elements in order from first to last. If the ranges overlap with pDest after
			// pSrc, later source elements are overwritten before they are read.
			remaining = (uint)nCount;
			do
			{
				element = pDest;
				pDest = (VARS_TRACK_TRACTION_TEX*)((nint)pDest + 72);
				Assign(element, pSrc);
				pSrc = (VARS_TRACK_TRACTION_TEX*)((nint)pSrc + 72);
				remaining = remaining - 1u;
			}
			while (remaining > 0u);
		}
	}

	public static unsafe void CopyWallTexElements(VARS_TRACK_WALL_TEX* pDest, VARS_TRACK_WALL_TEX* pSrc, int nCount)
	{
		VARS_TRACK_WALL_TEX* element;
		uint remaining;
		if (nCount != 0)
		{
			// Same forward per-element Assign as CopyTractionTexElements, with 104-byte elements.
			remaining = (uint)nCount;
			do
			{
				element = pDest;
				pDest = (VARS_TRACK_WALL_TEX*)((nint)pDest + 104);
				Assign(element, pSrc);
				pSrc = (VARS_TRACK_WALL_TEX*)((nint)pSrc + 104);
				remaining = remaining - 1u;
			}
			while (remaining > 0u);
		}
	}

	public static unsafe void CopyTrackMaterialElements(_vars_track_material* pDest, _vars_track_material* pSrc, int nCount)
	{
		uint remaining;
		if (nCount != 0)
		{
			remaining = (uint)nCount;
			do
			{
				_vars_track_material* element = pDest;
				pDest = (_vars_track_material*)((nint)pDest + 28);
				// Copies field by field instead of as a block. The strings at offsets 0, 4, 8, 20
				// and 24 go through AssignSimpleString, while the short at 12 and the int at 16
				// are copied directly. Bytes 14 and 15 are not copied.
				AssignSimpleString((CSimpleStringT*)element, (CSimpleStringT*)pSrc);
				AssignSimpleString((CSimpleStringT*)((nint)element + 4), (CSimpleStringT*)((nint)pSrc + 4));
				AssignSimpleString((CSimpleStringT*)((nint)element + 8), (CSimpleStringT*)((nint)pSrc + 8));
				*(short*)((nint)element + 12) = *(short*)((nint)pSrc + 12);
				*(int*)((nint)element + 16) = *(int*)((nint)pSrc + 16);
				AssignSimpleString((CSimpleStringT*)((nint)element + 20), (CSimpleStringT*)((nint)pSrc + 20));
				AssignSimpleString((CSimpleStringT*)((nint)element + 24), (CSimpleStringT*)((nint)pSrc + 24));
				pSrc = (_vars_track_material*)((nint)pSrc + 28);
				remaining = remaining - 1u;
			}
			while (remaining > 0u);
		}
	}

	public static unsafe void SetTrackDetailAtGrow(TrackDetailArray* a, int nIndex, _vars_track_detail* newElement)
	{
		// Same grow-then-assign rule as SetWallTexAtGrow, with 64-byte elements and
		// AssignTrackDetail.
		if (nIndex < 0)
		{
			AfxThrowInvalidArgException();
		}
		if (nIndex >= *(int*)((nint)a + 8))
		{
			SetTrackDetailArraySize(a, nIndex + 1, -1);
		}
		AssignTrackDetail((_vars_track_detail*)(nIndex * 64 + *(int*)((nint)a + 4)), newElement);
	}

	public static unsafe void SetTsoAtGrow(TsoArray* a, int nIndex, _vars_track_tso* newElement)
	{
		// Same grow-then-assign rule, with 72-byte elements and AssignTso.
		if (nIndex < 0)
		{
			AfxThrowInvalidArgException();
		}
		if (nIndex >= *(int*)((nint)a + 8))
		{
			SetTsoArraySize(a, nIndex + 1, -1);
		}
		AssignTso((_vars_track_tso*)(nIndex * 72 + *(int*)((nint)a + 4)), newElement);
	}

	//operator= for _vars_track_detail
	[SpecialName]
	public static unsafe _vars_track_detail* AssignTrackDetail(_vars_track_detail* dest, _vars_track_detail* src)
	{
		*(double*)dest = *(double*)src;
		*(double*)((nint)dest + 8) = *(double*)((nint)src + 8);
		*(double*)((nint)dest + 16) = *(double*)((nint)src + 16);
		*(double*)((nint)dest + 24) = *(double*)((nint)src + 24);
		*(double*)((nint)dest + 32) = *(double*)((nint)src + 32);
		*(double*)((nint)dest + 40) = *(double*)((nint)src + 40);
		*(double*)((nint)dest + 48) = *(double*)((nint)src + 48);
		// The seven doubles at offsets 0 through 48 above are copied bitwise, while the string at
		// offset 56 goes through AssignSimpleString. The destination is returned so assignments
		// can be chained.
		AssignSimpleString((CSimpleStringT*)((nint)dest + 56), (CSimpleStringT*)((nint)src + 56));
		return dest;
	}

	//operator= for _vars_track_tso
	[SpecialName]
	public static unsafe _vars_track_tso* AssignTso(_vars_track_tso* dest, _vars_track_tso* src)
	{
		// Copies the string at offset 0 through AssignSimpleString and then the plain fields. The
		// ints at 4 and 32 and the doubles at 8 to 24 and 40 to 56 are copied directly, and the
		// string at 64 uses AssignSimpleString again. Bytes 36 to 39 are not copied.
		AssignSimpleString((CSimpleStringT*)dest, (CSimpleStringT*)src);
		*(int*)((nint)dest + 4) = *(int*)((nint)src + 4);
		*(double*)((nint)dest + 8) = *(double*)((nint)src + 8);
		*(double*)((nint)dest + 16) = *(double*)((nint)src + 16);
		*(double*)((nint)dest + 24) = *(double*)((nint)src + 24);
		*(int*)((nint)dest + 32) = *(int*)((nint)src + 32);
		*(double*)((nint)dest + 40) = *(double*)((nint)src + 40);
		*(double*)((nint)dest + 48) = *(double*)((nint)src + 48);
		*(double*)((nint)dest + 56) = *(double*)((nint)src + 56);
		AssignSimpleString((CSimpleStringT*)((nint)dest + 64), (CSimpleStringT*)((nint)src + 64));
		return dest;
	}

	public static unsafe int GetDWordArrayCount(DWordArrayArray* a)
	{
		// Returns the element count at offset 8.
		return *(int*)((nint)a + 8);
	}

	public static unsafe void CopyMipArray(MipArray* a, MipArray* src)
	{
		// Same self-check, resize and per-element copy as CopyTractionTexArray, with 56-byte
		// elements copied through AssignMip.
		if ((nint)a != (nint)src)
		{
			int dest;
			int source;
			SetMipArraySize(a, *(int*)((nint)src + 8), -1);
			uint remaining;
			int count = *(int*)((nint)src + 8);
			source = *(int*)((nint)src + 4);
			dest = *(int*)((nint)a + 4);
			if (count != 0)
			{
				remaining = (uint)count;
				do
				{
					int element = dest;
					dest = dest + 56;
					AssignMip((CGlMip*)element, (CGlMip*)source);
					source = source + 56;
					remaining = remaining - 1u;
				}
				while (remaining > 0u);
			}
		}
	}

	public static unsafe void RemoveFaceAt(ModelFaceArray* a, int nIndex, int nCount)
	{
		int moveCount;
		int size;
		int end;
		// Both nIndex and nCount must be non-negative, and nIndex + nCount must not exceed the
		// size; otherwise AfxThrowInvalidArgException is called. For example, size 5, nIndex 1 and
		// nCount 2 give end 3 and a moveCount of 2. Elements 3 and 4 move to slots 1 and 2, and
		// the size becomes 3.
		if (nIndex >= 0 && nCount >= 0)
		{
			end = nCount + nIndex;
			size = *(int*)((nint)a + 8);
			if (end <= size)
			{
				moveCount = size - nIndex - nCount;
				if (moveCount != 0)
				{
					int data = *(int*)((nint)a + 4);
					// memmove is used because the source and destination ranges of 172-byte
					// elements can overlap. Only the count is reduced; the storage is not shrunk.
					memmove((void*)(nIndex * 172 + (nint)data), (void*)(end * 172 + (nint)data), (uint)(moveCount * 172));
				}
				*(int*)((nint)a + 8) = *(int*)((nint)a + 8) - nCount;
				return;
			}
		}
		AfxThrowInvalidArgException();
	}

	public static unsafe void CopyMipElements(CGlMip* pDest, CGlMip* pSrc, int nCount)
	{
		CGlMip* element;
		uint remaining;
		if (nCount != 0)
		{
			// Same forward per-element copy as CopyTractionTexElements, with 56-byte elements
			// copied through AssignMip.
			remaining = (uint)nCount;
			do
			{
				element = pDest;
				pDest = (CGlMip*)((nint)pDest + 56);
				AssignMip(element, pSrc);
				pSrc = (CGlMip*)((nint)pSrc + 56);
				remaining = remaining - 1u;
			}
			while (remaining > 0u);
		}
	}

	public static unsafe void CountWallsAndTractions(CNTrk* trk, _n4trk_sheader* sh, int* WallCount, int* TractionCount)
	{
		_n4trk_traction* grip;
		// The first entry is entry number sh+44 in the 32-byte table whose base sits at trk+68.
		// grip starts 8 bytes into that entry, so each read of *(int*)grip gets the int at offset
		// 8 of an entry. The loop covers sh+40 entries.
		_n4trk_traction* firstTraction = (_n4trk_traction*)(*(int*)((nint)sh + 44) * 32 + *(int*)((nint)trk + 68));
		*WallCount = 0;
		grip = (_n4trk_traction*)((nint)firstTraction + 8);
		for (int i = 0; i < *(int*)((nint)sh + 40); i++)
		{
			// A value of 2 or less counts as one wall only while the count is still zero. Every
			// value above 2000 adds one. For example, values 1, 2500 and 3000 give 1, then 2, then
			// 3.
			if (*WallCount == 0 && *(int*)grip <= 2)
			{
				*WallCount = 1;
			}
			if (*(int*)grip > 2000)
			{
				*WallCount = *WallCount + 1;
			}
			grip = (_n4trk_traction*)((nint)grip + 32);
		}
		*TractionCount = *(int*)((nint)sh + 40);
		// Clamps the result. A count below 2, or above 4, becomes 2, so only 2, 3 or 4 can come
		// out. For example, a single value of 2500 gives 1, which becomes 2.
		if (*WallCount < 2)
		{
			*WallCount = 2;
		}
		else if (*WallCount > 4)
		{
			*WallCount = 2;
		}
	}

	//Scale an unsigned value to radians
	public static unsafe double TrkAngleToRadians(CNTrk* trk, uint val)
	{
		// Multiplying by 2.3283064370807974e-10, which is 1/2^32, maps the full uint range onto 0
		// to 6.28318. For example, val 2^31 gives about 3.14159.
		return (double)val * 6.28318 * 2.3283064370807974e-10;
	}

	//Scale a signed value to radians
	public static unsafe double TrkAngleToRadians(CNTrk* trk, int val)
	{
		// Multiplying by 4.656612875245797e-10, which is 1/2^31, maps the int range onto about
		// ±6.28318. For example, val 2^30 gives about 3.14159, and negative values give negative
		// angles.
		return (double)val * 6.28318 * 4.656612875245797e-10;
	}

	public static unsafe int GetTrkAFlags(CNTrk* trk)
	{
		// Returns the int at track offset 84.
		return *(int*)((nint)trk + 84);
	}

	public static unsafe void TrackPointAtMetres(CNTrk* trk, double pos, double LeftRight, double* x, double* y, double* z, int bExtendSlopes)
	{
		// Scales metres by 19685.0 and truncates toward zero before calling TrackPointAt; for
		// example, 1.5 gives 29527. The three outputs are then multiplied by TrkMetre.
		TrackPointAt(trk, (int)(pos * 19685.0), (int)(LeftRight * 19685.0), x, y, z, bExtendSlopes);
		*x = *x * TrkMetre;
		*y = *y * TrkMetre;
		*z = *z * TrkMetre;
	}

	public static unsafe int GetTrkTAbort(CNTrk* trk)
	{
		// Returns the int at track offset 92.
		return *(int*)((nint)trk + 92);
	}

	//Get the track coordinates of a position
	public static unsafe void LocateOnTrack(CNTrk* trk, double XPos, double YPos, double ZPos, double* DLong, double* DLat, double* Dz)
	{
		// Scales each coordinate by 19685.0 and truncates toward zero, then calls the int
		// overload. The three outputs are passed straight through to it, with no scaling
		// afterwards.
		LocateOnTrack(trk, (int)(XPos * 19685.0), (int)(YPos * 19685.0), (int)(ZPos * 19685.0), DLong, DLat, Dz);
	}

	public static unsafe int GetWallCount(WallArray* a)
	{
		// Returns the element count at offset 8.
		return *(int*)((nint)a + 8);
	}
}
