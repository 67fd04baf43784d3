/*
 * Provides helpers over array objects that keep a data pointer at +4 and an element count at +8,
 * plus chunk writers for atoms and mesh parts, an axis-angle to Euler conversion and a transform
 * setter. The element accessors check 0 <= index < count and return base + index × stride,
 * throwing through AfxThrowInvalidArgException otherwise. The Serialize…Array methods handle the
 * count and the Serialize…Elements methods then move the raw element bytes. On read the array is
 * resized before its buffer pointer is taken, so elements land in storage sized for the stored
 * count. Direction comes from bit 0 of the archive's int at +24: clear writes, set reads.
 */
using System;

internal partial class Module {
	/// <summary>
	/// Moves nCount 12-byte records between archive and buffer in the direction set by the
	/// archive's +24 bit. Both branches hand the bytes over in chunks, one WriteArchive or
	/// ReadArchive call each, then advance the pointer by the bytes just moved. A count of zero
	/// touches nothing.
	/// </summary>
	public static unsafe void SerializeMtsTexturePtrElements(CArchive* ar, mts_texture_ptrs* pElements, int nCount) {
		uint nReadLeft, nWriteLeft, nReadBytes;
		mts_texture_ptrs* pReadTo;
		uint nChunkSize;
		mts_texture_ptrs* pWriteFrom;
		uint nWriteBytes;
		if ((~*(int*)((nint)ar + 24) & 1) != 0) {
			nWriteLeft = (uint)(nCount);
			pWriteFrom = pElements;
			if ((uint)(nCount) > 0) {
				do {
					// The cap of 178956970 records keeps a chunk at 2147483640 bytes, inside int
					// range, so the (int) cast used to advance the pointer stays positive.
					// 178956971 records would be 2147483652 bytes. Example: 200000000 records go
					// as 178956970, then 21043030.
					if (nWriteLeft < 178956971) {
						nChunkSize = nWriteLeft;
					} else {
						nChunkSize = 178956970;
					}
					nWriteBytes = nChunkSize * 12;
					WriteArchive(ar, unchecked((void*)(pWriteFrom)), nWriteBytes);
					nWriteLeft -= nChunkSize;
					pWriteFrom = (mts_texture_ptrs*)((int)(nWriteBytes) + unchecked((nint)(pWriteFrom)));
				} while (nWriteLeft > 0);
			}
		} else {
			nReadLeft = (uint)(nCount);
			pReadTo = pElements;
			if ((uint)(nCount) > 0) {
				do {
					if (nReadLeft < 178956971) {
						nChunkSize = nReadLeft;
					} else {
						nChunkSize = 178956970;
					}
					nReadBytes = nChunkSize * 12;
					ReadArchive(ar, unchecked((void*)(pReadTo)), nReadBytes);
					nReadLeft -= nChunkSize;
					pReadTo = (mts_texture_ptrs*)((int)(nReadBytes) + unchecked((nint)(pReadTo)));
				} while (nReadLeft > 0);
			}
		}
	}

	/// <summary>
	/// Uses a 408-byte stride. Example: index 2 with base B returns B + 816. An index below 0 or at
	/// or past the count at +8 throws instead of returning.
	/// </summary>
	public static unsafe CMtsObj* GetMtsObjAt(MtsObjArray* a, int nIndex) {
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8)) {
			return (CMtsObj*)(nIndex * 408 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// A negative index throws. An index at or past the count first grows the array to nIndex + 1,
	/// passing -1 through as the last SetMtsObjArraySize argument. AssignMtsObj then copies
	/// newElement into the slot, overwriting it rather than shifting later ones. Example: count 3,
	/// index 5 gives size 6, with the copy in slot 5.
	/// </summary>
	public static unsafe void SetMtsObjAtGrow(MtsObjArray* a, int nIndex, CMtsObj* newElement) {
		int nSize = *(int*)((nint)a + 8);
		if (nIndex < 0) {
			AfxThrowInvalidArgException();
		}
		if (nIndex >= nSize) {
			SetMtsObjArraySize(a, nIndex + 1, -1);
		}
		AssignMtsObj((CMtsObj*)(nIndex * 408 + *(int*)((nint)a + 4)), (newElement));
	}

	/// <summary>
	/// Uses a 132-byte stride, so index 3 sits at base + 396.
	/// </summary>
	public static unsafe _gmt_asm* GetAnimationBlockAt(GmtAsmArray* a, int nIndex) {
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8)) {
			return (_gmt_asm*)(nIndex * 132 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// Same chunked transfer as the texture-pointer version, for 132-byte records. The cap of
	/// 16268815 records is 2147483580 bytes, the largest multiple of 132 that stays in int range.
	/// </summary>
	public static unsafe void SerializeAnimationBlockElements(CArchive* ar, _gmt_asm* pElements, int nCount) {
		uint nReadLeft, nWriteLeft, nReadBytes;
		_gmt_asm* pReadTo;
		uint nChunkSize;
		_gmt_asm* pWriteFrom;
		uint nWriteBytes;
		if ((~*(int*)((nint)ar + 24) & 1) != 0) {
			nWriteLeft = (uint)(nCount);
			pWriteFrom = pElements;
			if ((uint)(nCount) > 0) {
				do {
					if (nWriteLeft < 16268816) {
						nChunkSize = nWriteLeft;
					} else {
						nChunkSize = 16268815;
					}
					nWriteBytes = nChunkSize * 132;
					WriteArchive(ar, unchecked((void*)(pWriteFrom)), nWriteBytes);
					nWriteLeft -= nChunkSize;
					pWriteFrom = (_gmt_asm*)((int)(nWriteBytes) + unchecked((nint)(pWriteFrom)));
				} while (nWriteLeft > 0);
			}
		} else {
			nReadLeft = (uint)(nCount);
			pReadTo = pElements;
			if ((uint)(nCount) > 0) {
				do {
					if (nReadLeft < 16268816) {
						nChunkSize = nReadLeft;
					} else {
						nChunkSize = 16268815;
					}
					nReadBytes = nChunkSize * 132;
					ReadArchive(ar, unchecked((void*)(pReadTo)), nReadBytes);
					nReadLeft -= nChunkSize;
					pReadTo = (_gmt_asm*)((int)(nReadBytes) + unchecked((nint)(pReadTo)));
				} while (nReadLeft > 0);
			}
		}
	}

	/// <summary>
	/// Copies one object field by field. The ints at +0, +4 and +16 to +28 are copied directly. The
	/// strings at +8 and +12 go through AssignSimpleString, and the material at +32 goes through
	/// AssignMaterial. Returns the destination pointer.
	/// </summary>
	public static unsafe CMtsObj* AssignMtsObj(CMtsObj* a, CMtsObj* src) {
		*(int*)a = *(int*)src;
		*(int*)((nint)a + 4) = *(int*)((nint)src + 4);
		AssignSimpleString((ATL.CSimpleStringT*)((nint)a + 8), (ATL.CSimpleStringT*)((nint)src + 8));
		AssignSimpleString((ATL.CSimpleStringT*)((nint)a + 12), (ATL.CSimpleStringT*)((nint)src + 12));
		*(int*)((nint)a + 16) = *(int*)((nint)src + 16);
		*(int*)((nint)a + 20) = *(int*)((nint)src + 20);
		*(int*)((nint)a + 24) = *(int*)((nint)src + 24);
		*(int*)((nint)a + 28) = *(int*)((nint)src + 28);
		AssignMaterial((CGlMaterial*)((nint)a + 32), (CGlMaterial*)((nint)src + 32));
		return a;
	}

	/// <summary>
	/// Sets the 64-bit time value to zero and returns the same pointer.
	/// </summary>
	public static unsafe ATL.CTime* ConstructTime(ATL.CTime* a) {
		*(long*)a = 0;
		return a;
	}

	public static unsafe int GetSize(CStringArray* a) {
		return *(int*)((nint)a + 8);
	}

	/// <summary>
	/// Uses a 2-byte stride, so index 4 is base + 8. The returned pointer is writable.
	/// </summary>
	public static unsafe ushort* ElementAt(CWordArray* a, int nIndex) {
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8)) {
			return (ushort*)(nIndex * 2 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// Same bounds check and the same address as ElementAt. The pointer it returns is also
	/// writable.
	/// </summary>
	public static unsafe ushort* ConstElementAt(CWordArray* a, int nIndex) {
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8)) {
			return (ushort*)(nIndex * 2 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	public static unsafe void* OperatorNew(uint nSize) {
		return @new(nSize);
	}

	public static unsafe void OperatorDelete(void* p) {
		delete(p);
	}

	/// <summary>
	/// Builds one write material per object-array entry. It resizes the write-material array at
	/// +1120 to the count at +948, which is also the count of the object array whose header starts
	/// at +940. Each pass copies the object's material at +32 into the write material, lowercases
	/// its string at +16 when bRfactor is nonzero, then calls SetWriteMaterialDefaults.
	/// </summary>
	public static unsafe void MakeGmtWriteMaterials(CZGmtFile* a, int bRfactor) {
		int nIndex = 0, nWriteOffs;
		gmtr_write_material* writeMaterial;
		int nObjOffs;
		CZGmtFile* writeMaterials;
		// Resizing comes first so every slot the loop indexes already exists. A count of zero or
		// less leaves the loop unrun.
		SetGmtWriteMaterialArraySize((GmtrWriteMaterialArray*)((nint)a + 1120), *(int*)((nint)a + 948), -1);
		if (0 < *(int*)((nint)a + 948)) {
			nObjOffs = 0;
			nWriteOffs = 0;
			do {
				// Both arrays are bounds-checked on each pass before their buffers are read, and
				// either check can throw mid-loop.
				if (nWriteOffs < 0 || nIndex >= *(int*)((nint)a + 940 + 8)) {
					AfxThrowInvalidArgException();
				}
				writeMaterials = (CZGmtFile*)((nint)a + 1120);
				if (nIndex >= *(int*)((nint)writeMaterials + 8)) {
					AfxThrowInvalidArgException();
				}
				// The two offsets advance in step, by 1372 and by 408. Example: index 2 uses write
				// offset 2744 and reads the material at object offset 816 + 32.
				writeMaterial = (gmtr_write_material*)(*(int*)((nint)writeMaterials + 4) + nWriteOffs);
				AssignMaterial((CGlMaterial*)(writeMaterial), (CGlMaterial*)(nObjOffs + *(int*)((nint)a + 940 + 4) + 32));
				// Lowercasing runs after AssignMaterial, so the copied text is what gets changed
				// and the source object keeps its case.
				if (bRfactor != 0) {
					MakeLower((ATL.CStringT*)((nint)writeMaterial + 16));
				}
				// Defaults are applied after the copy, so AssignMaterial cannot overwrite them.
				SetWriteMaterialDefaults(a, writeMaterial);
				nIndex += 1;
				nWriteOffs += 1372;
				nObjOffs += 408;
			} while (nIndex < *(int*)((nint)a + 948));
		}
	}

	/// <summary>
	/// Returns the element count at +8.
	/// </summary>
	public static unsafe int GetCombinedTextureArraySize(GmtCombinedTextureArray* a) {
		return *(int*)((nint)a + 8);
	}

	/// <summary>
	/// Reads the same field as GetCombinedTextureArraySize.
	/// </summary>
	public static unsafe int GetCombinedTextureCount(GmtCombinedTextureArray* a) {
		return *(int*)((nint)a + 8);
	}

	/// <summary>
	/// Frees the buffer only when its pointer is nonzero, and clears the pointer so a second call
	/// frees nothing. Then it zeroes the fields at +12 and +8 either way.
	/// </summary>
	public static unsafe void RemoveAllCombinedTextures(GmtCombinedTextureArray* a) {
		uint pData = (uint)(*(int*)((nint)a + 4));
		if (pData != 0) {
			DeleteArray(pData);
			*(int*)((nint)a + 4) = 0;
		}
		*(int*)((nint)a + 12) = 0;
		*(int*)((nint)a + 8) = 0;
	}

	/// <summary>
	/// Uses a 240-byte stride, so index 1 is base + 240.
	/// </summary>
	public static unsafe gmt_combined_texture* GetCombinedTextureAt(GmtCombinedTextureArray* a, int nIndex) {
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8)) {
			return (gmt_combined_texture*)(nIndex * 240 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// On read, the stored count is read and the array resized before the elements are read. On
	/// write, the current count goes out first. Reversing this order would break the layout the
	/// reader expects.
	/// </summary>
	public static unsafe void SerializeCombinedTextureArray(GmtCombinedTextureArray* a, CArchive* ar) {
		if ((~*(int*)((nint)ar + 24) & 1) == 0) {
			uint nNewSize = ReadArchiveCount(ar);
			SetCombinedTextureArraySize(a, (int)(nNewSize), -1);
		} else {
			WriteArchiveCount((ar), (uint)(*(int*)((nint)a + 8)));
		}
		// The data pointer and count are read after any resize, so on read they describe the newly
		// sized buffer.
		SerializeCombinedTextureElements((ar), (gmt_combined_texture*)(*(int*)((nint)a + 4)), *(int*)((nint)a + 8));
	}

	public static unsafe int GetGmtWriteMaterialCount(GmtrWriteMaterialArray* a) {
		return *(int*)((nint)a + 8);
	}

	/// <summary>
	/// Uses a 1372-byte stride, so index 2 is base + 2744.
	/// </summary>
	public static unsafe gmtr_write_material* GetGmtWriteMaterialAt(GmtrWriteMaterialArray* a, int nIndex) {
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8)) {
			return (gmtr_write_material*)(nIndex * 1372 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	public static unsafe int GetLightingVectorCount(GmtLightingVectorsArray* a) {
		return *(int*)((nint)a + 8);
	}

	/// <summary>
	/// Uses a 24-byte stride.
	/// </summary>
	public static unsafe gmt_lighting_vectors* GetLightingVectorAt(GmtLightingVectorsArray* a, int nIndex) {
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8)) {
			return (gmt_lighting_vectors*)(nIndex * 24 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// Same count-then-elements order as the combined texture array, with 24-byte elements.
	/// </summary>
	public static unsafe void SerializeLightingVectorArray(GmtLightingVectorsArray* a, CArchive* ar) {
		if ((~*(int*)((nint)ar + 24) & 1) == 0) {
			uint nNewSize = ReadArchiveCount(ar);
			SetLightingVectorsArraySize(a, (int)(nNewSize), -1);
		} else {
			WriteArchiveCount((ar), (uint)(*(int*)((nint)a + 8)));
		}
		SerializeLightingVectorElements((ar), (gmt_lighting_vectors*)(*(int*)((nint)a + 4)), *(int*)((nint)a + 8));
	}

	public static unsafe int GetShaderTexCount(CGlShaderTexArray* a) {
		return *(int*)((nint)a + 8);
	}

	/// <summary>
	/// Appends at index = current count, grows the array by one, then copies newElement into the
	/// new last slot with AssignShaderTex. Returns that index, so an empty array returns 0.
	/// </summary>
	public static unsafe int AddShaderTex(CGlShaderTexArray* a, CGlShaderTex* newElement) {
		int newIndex = *(int*)((nint)a + 8);
		if (newIndex < 0) {
			AfxThrowInvalidArgException();
		}
		SetShaderTexArraySize(a, newIndex + 1, -1);
		AssignShaderTex((CGlShaderTex*)(newIndex * 32 + *(int*)((nint)a + 4)), (newElement));
		return newIndex;
	}

	/// <summary>
	/// Uses a 32-byte stride.
	/// </summary>
	public static unsafe CGlShaderTex* GetShaderTexAt(CGlShaderTexArray* a, int nIndex) {
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8)) {
			return (CGlShaderTex*)(nIndex * 32 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// Count first, then elements, with SetShaderTexArraySize sizing the buffer on read.
	/// </summary>
	public static unsafe void SerializeShaderTexArray(CGlShaderTexArray* a, CArchive* ar) {
		if ((~*(int*)((nint)ar + 24) & 1) == 0) {
			uint nNewSize = ReadArchiveCount(ar);
			SetShaderTexArraySize(a, (int)(nNewSize), -1);
		} else {
			WriteArchiveCount((ar), (uint)(*(int*)((nint)a + 8)));
		}
		SerializeShaderTexElements((ar), (CGlShaderTex*)(*(int*)((nint)a + 4)), *(int*)((nint)a + 8));
	}

	/// <summary>
	/// The destructor always runs. Memory is freed only when bit 0 of flags is set, and the same
	/// pointer is returned either way.
	/// </summary>
	public static unsafe void* DeleteGmtWriteMaterial(gmtr_write_material* a, uint flags) {
		DestructGmtWriteMaterial((a));
		if ((flags & 1) != 0) {
			delete(unchecked((void*)(a)));
		}
		return (a);
	}

	/// <summary>
	/// Same rule as DeleteGmtWriteMaterial: destruct always, free only when bit 0 of flags is set.
	/// </summary>
	public static unsafe void* DeleteShaderTex(CGlShaderTex* a, uint flags) {
		DestructShaderTex((a));
		if ((flags & 1) != 0) {
			delete(unchecked((void*)(a)));
		}
		return (a);
	}

	/// <summary>
	/// Sets sixteen floats to 1.0, in four groups of four starting at +68, +84, +100 and +116.
	/// Every other field keeps whatever value it already had.
	/// </summary>
	public static unsafe gmtr_material* ConstructGmtMaterial(gmtr_material* a) {
		*(float*)((nint)a + 68 + 12) = 1;
		*(float*)((nint)a + 68 + 8) = 1;
		*(float*)((nint)a + 68 + 4) = 1;
		*(float*)((nint)a + 68) = 1;
		*(float*)((nint)a + 84 + 12) = 1;
		*(float*)((nint)a + 84 + 8) = 1;
		*(float*)((nint)a + 84 + 4) = 1;
		*(float*)((nint)a + 84) = 1;
		*(float*)((nint)a + 100 + 12) = 1;
		*(float*)((nint)a + 100 + 8) = 1;
		*(float*)((nint)a + 100 + 4) = 1;
		*(float*)((nint)a + 100) = 1;
		*(float*)((nint)a + 116 + 12) = 1;
		*(float*)((nint)a + 116 + 8) = 1;
		*(float*)((nint)a + 116 + 4) = 1;
		*(float*)((nint)a + 116) = 1;
		return a;
	}

	/// <summary>
	/// Same check and 240-byte stride as GetCombinedTextureAt.
	/// </summary>
	public static unsafe gmt_combined_texture* CombinedTextureElementAt(GmtCombinedTextureArray* a, int nIndex) {
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8)) {
			return (gmt_combined_texture*)(nIndex * 240 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// 240-byte records. The cap of 8947848 records is 2147483520 bytes, so the (int) pointer
	/// advance stays positive.
	/// </summary>
	public static unsafe void SerializeCombinedTextureElements(CArchive* ar, gmt_combined_texture* pElements, int nCount) {
		uint nReadLeft, nWriteLeft, nReadBytes;
		gmt_combined_texture* pReadTo;
		uint nChunkSize;
		gmt_combined_texture* pWriteFrom;
		uint nWriteBytes;
		if ((~*(int*)((nint)ar + 24) & 1) != 0) {
			nWriteLeft = (uint)(nCount);
			pWriteFrom = pElements;
			if ((uint)(nCount) > 0) {
				do {
					if (nWriteLeft < 8947849) {
						nChunkSize = nWriteLeft;
					} else {
						nChunkSize = 8947848;
					}
					nWriteBytes = nChunkSize * 240;
					WriteArchive(ar, unchecked((void*)(pWriteFrom)), nWriteBytes);
					nWriteLeft -= nChunkSize;
					pWriteFrom = (gmt_combined_texture*)((int)(nWriteBytes) + unchecked((nint)(pWriteFrom)));
				} while (nWriteLeft > 0);
			}
		} else {
			nReadLeft = (uint)(nCount);
			pReadTo = pElements;
			if ((uint)(nCount) > 0) {
				do {
					if (nReadLeft < 8947849) {
						nChunkSize = nReadLeft;
					} else {
						nChunkSize = 8947848;
					}
					nReadBytes = nChunkSize * 240;
					ReadArchive(ar, unchecked((void*)(pReadTo)), nReadBytes);
					nReadLeft -= nChunkSize;
					pReadTo = (gmt_combined_texture*)((int)(nReadBytes) + unchecked((nint)(pReadTo)));
				} while (nReadLeft > 0);
			}
		}
	}

	/// <summary>
	/// Same check and 1372-byte stride as GetGmtWriteMaterialAt.
	/// </summary>
	public static unsafe gmtr_write_material* GmtWriteMaterialElementAt(GmtrWriteMaterialArray* a, int nIndex) {
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8)) {
			return (gmtr_write_material*)(nIndex * 1372 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// Same check and 24-byte stride as GetLightingVectorAt.
	/// </summary>
	public static unsafe gmt_lighting_vectors* LightingVectorElementAt(GmtLightingVectorsArray* a, int nIndex) {
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8)) {
			return (gmt_lighting_vectors*)(nIndex * 24 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// 24-byte records. The cap of 89478485 records is 2147483640 bytes, and one more record would
	/// pass int range.
	/// </summary>
	public static unsafe void SerializeLightingVectorElements(CArchive* ar, gmt_lighting_vectors* pElements, int nCount) {
		uint nReadLeft, nWriteLeft, nReadBytes;
		gmt_lighting_vectors* pReadTo;
		uint nChunkSize;
		gmt_lighting_vectors* pWriteFrom;
		uint nWriteBytes;
		if ((~*(int*)((nint)ar + 24) & 1) != 0) {
			nWriteLeft = (uint)(nCount);
			pWriteFrom = pElements;
			if ((uint)(nCount) > 0) {
				do {
					if (nWriteLeft < 89478486) {
						nChunkSize = nWriteLeft;
					} else {
						nChunkSize = 89478485;
					}
					nWriteBytes = nChunkSize * 24;
					WriteArchive(ar, unchecked((void*)(pWriteFrom)), nWriteBytes);
					nWriteLeft -= nChunkSize;
					pWriteFrom = (gmt_lighting_vectors*)((int)(nWriteBytes) + unchecked((nint)(pWriteFrom)));
				} while (nWriteLeft > 0);
			}
		} else {
			nReadLeft = (uint)(nCount);
			pReadTo = pElements;
			if ((uint)(nCount) > 0) {
				do {
					if (nReadLeft < 89478486) {
						nChunkSize = nReadLeft;
					} else {
						nChunkSize = 89478485;
					}
					nReadBytes = nChunkSize * 24;
					ReadArchive(ar, unchecked((void*)(pReadTo)), nReadBytes);
					nReadLeft -= nChunkSize;
					pReadTo = (gmt_lighting_vectors*)((int)(nReadBytes) + unchecked((nint)(pReadTo)));
				} while (nReadLeft > 0);
			}
		}
	}

	public static unsafe CGlShaderTex* ShaderTexElementAt(CGlShaderTexArray* a, int nIndex) {
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8)) {
			return (CGlShaderTex*)(nIndex * 32 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// A negative index throws. An index at or past the count grows the array to nIndex + 1, then
	/// AssignShaderTex copies into the slot. Example: count 0, index 0 gives size 1.
	/// </summary>
	public static unsafe void SetShaderTexAtGrow(CGlShaderTexArray* a, int nIndex, CGlShaderTex* newElement) {
		int nSize = *(int*)((nint)a + 8);
		if (nIndex < 0) {
			AfxThrowInvalidArgException();
		}
		if (nIndex >= nSize) {
			SetShaderTexArraySize((a), nIndex + 1, -1);
		}
		AssignShaderTex((CGlShaderTex*)(nIndex * 32 + *(int*)((nint)a + 4)), (newElement));
	}

	/// <summary>
	/// The shift by 5 multiplies the record count by 32. The cap of 67108863 records is 2147483616
	/// bytes, while 67108864 records would be exactly 2^31.
	/// </summary>
	public static unsafe void SerializeShaderTexElements(CArchive* ar, CGlShaderTex* pElements, int nCount) {
		uint nReadLeft, nWriteLeft, nReadBytes;
		CGlShaderTex* pReadTo;
		uint nChunkSize;
		CGlShaderTex* pWriteFrom;
		uint nWriteBytes;
		if ((~*(int*)((nint)ar + 24) & 1) != 0) {
			nWriteLeft = (uint)(nCount);
			pWriteFrom = pElements;
			if ((uint)(nCount) > 0) {
				do {
					if (nWriteLeft < 67108864) {
						nChunkSize = nWriteLeft;
					} else {
						nChunkSize = 67108863;
					}
					nWriteBytes = nChunkSize << 5;
					WriteArchive(ar, unchecked((void*)(pWriteFrom)), nWriteBytes);
					nWriteLeft -= nChunkSize;
					pWriteFrom = (CGlShaderTex*)((int)(nWriteBytes) + unchecked((nint)(pWriteFrom)));
				} while (nWriteLeft > 0);
			}
		} else {
			nReadLeft = (uint)(nCount);
			pReadTo = pElements;
			if ((uint)(nCount) > 0) {
				do {
					if (nReadLeft < 67108864) {
						nChunkSize = nReadLeft;
					} else {
						nChunkSize = 67108863;
					}
					nReadBytes = nChunkSize << 5;
					ReadArchive(ar, unchecked((void*)(pReadTo)), nReadBytes);
					nReadLeft -= nChunkSize;
					pReadTo = (CGlShaderTex*)((int)(nReadBytes) + unchecked((nint)(pReadTo)));
				} while (nReadLeft > 0);
			}
		}
	}

	public static unsafe int GetEgCount(eg* a) {
		return *(int*)((nint)a + 8);
	}

	public static unsafe int GetMtsTransformCount(MtsAsmArray* a) {
		return *(int*)((nint)a + 8);
	}

	/// <summary>
	/// Uses a 64-byte stride, so index 3 is base + 192.
	/// </summary>
	public static unsafe _mts_asm* GetMtsTransformAt(MtsAsmArray* a, int nIndex) {
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8)) {
			return (_mts_asm*)(nIndex * 64 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// Same check and address as GetMtsTransformAt.
	/// </summary>
	public static unsafe _mts_asm* MtsTransformElementAt(MtsAsmArray* a, int nIndex) {
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8)) {
			return (_mts_asm*)(nIndex * 64 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// Returns count minus one, so an empty array gives -1 and a loop from 0 to the bound runs no
	/// passes.
	/// </summary>
	public static unsafe int GetLpLineUpperBound(LpLineArray* a) {
		return *(int*)((nint)a + 8) - 1;
	}

	/// <summary>
	/// Uses a 24-byte stride.
	/// </summary>
	public static unsafe _lpline* GetLpLineAt(LpLineArray* a, int nIndex) {
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8)) {
			return (_lpline*)(nIndex * 24 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	public static unsafe _lpline* LpLineElementAt(LpLineArray* a, int nIndex) {
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8)) {
			return (_lpline*)(nIndex * 24 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	public static unsafe int GetGplLpCount(GplLpArray* a) {
		return *(int*)((nint)a + 8);
	}

	/// <summary>
	/// Same release pattern as RemoveAllCombinedTextures: free only a nonzero buffer, clear the
	/// pointer, then zero +12 and +8.
	/// </summary>
	public static unsafe void RemoveAllGplLps(GplLpArray* a) {
		uint pData = (uint)(*(int*)((nint)a + 4));
		if (pData != 0) {
			DeleteArray(pData);
			*(int*)((nint)a + 4) = 0;
		}
		*(int*)((nint)a + 12) = 0;
		*(int*)((nint)a + 8) = 0;
	}

	/// <summary>
	/// Takes the element by value and hands it to SetGplLpAtGrow at index = current count, so the
	/// array grows by one. Returns the new element's index.
	/// </summary>
	public static unsafe int AddGplLp(GplLpArray* a, _gpl_lp newElement) {
		int newIndex = *(int*)((nint)a + 8);
		SetGplLpAtGrow((a), (newIndex), (newElement));
		return newIndex;
	}

	/// <summary>
	/// Uses a 20-byte stride.
	/// </summary>
	public static unsafe _gpl_lp* GetGplLpAt(GplLpArray* a, int nIndex) {
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8)) {
			return (_gpl_lp*)(nIndex * 20 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	public static unsafe void SerializeGplLpArray(GplLpArray* a, CArchive* ar) {
		if ((~*(int*)((nint)ar + 24) & 1) == 0) {
			uint nNewSize = ReadArchiveCount(ar);
			SetGplLpArraySize(a, (int)(nNewSize), -1);
		} else {
			WriteArchiveCount((ar), (uint)(*(int*)((nint)a + 8)));
		}
		SerializeGplLpElements((ar), (_gpl_lp*)(*(int*)((nint)a + 4)), *(int*)((nint)a + 8));
	}

	/// <summary>
	/// 20-byte records. The cap of 107374182 records is 2147483640 bytes.
	/// </summary>
	public static unsafe void SerializeGplLpElements(CArchive* ar, _gpl_lp* pElements, int nCount) {
		uint nReadLeft, nWriteLeft, nReadBytes;
		_gpl_lp* pReadTo;
		uint nChunkSize;
		_gpl_lp* pWriteFrom;
		uint nWriteBytes;
		if ((~*(int*)((nint)ar + 24) & 1) != 0) {
			nWriteLeft = (uint)(nCount);
			pWriteFrom = pElements;
			if ((uint)(nCount) > 0) {
				do {
					if (nWriteLeft < 107374183) {
						nChunkSize = nWriteLeft;
					} else {
						nChunkSize = 107374182;
					}
					nWriteBytes = nChunkSize * 20;
					WriteArchive(ar, unchecked((void*)(pWriteFrom)), nWriteBytes);
					nWriteLeft -= nChunkSize;
					pWriteFrom = (_gpl_lp*)((int)(nWriteBytes) + unchecked((nint)(pWriteFrom)));
				} while (nWriteLeft > 0);
			}
		} else {
			nReadLeft = (uint)(nCount);
			pReadTo = pElements;
			if ((uint)(nCount) > 0) {
				do {
					if (nReadLeft < 107374183) {
						nChunkSize = nReadLeft;
					} else {
						nChunkSize = 107374182;
					}
					nReadBytes = nChunkSize * 20;
					ReadArchive(ar, unchecked((void*)(pReadTo)), nReadBytes);
					nReadLeft -= nChunkSize;
					pReadTo = (_gpl_lp*)((int)(nReadBytes) + unchecked((nint)(pReadTo)));
				} while (nReadLeft > 0);
			}
		}
	}

	public static unsafe _gpl_lp* GplLpElementAt(GplLpArray* a, int nIndex) {
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8)) {
			return (_gpl_lp*)(nIndex * 20 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// Returns the atom's data base at +8 plus Offs, with no bounds check against the length at +4.
	/// </summary>
	public static unsafe sbyte* GetAtomData(CZMaxAtom* a, uint Offs) {
		return (sbyte*)(*(int*)((nint)a + 8) + unchecked((int)(Offs)));
	}

	/// <summary>Writes the atom's chunk header: its id (u16 +0) and length, 6 + its data length (+4).</summary>
	public static unsafe void WriteAtomHeader(CZMaxAtom* a, CFile* f) {
		FileWriteChunkHeader(f, *(ushort*)a, (uint)(*(int*)((nint)a + 4) + 6));
	}

	/// <summary>Writes the atom's data: its length (+4) in bytes from its address (+8).</summary>
	public static unsafe void WriteAtomData(CZMaxAtom* a, CFile* f) {
		FileWrite(f, GetAtomData(a, 0), (uint)*(int*)((nint)a + 4));
	}

	public static unsafe void DestructAtomArray(CZMaxAtomPtrArray* a) {
		DestructPtrArray((CPtrArray*)(a));
	}

	/// <summary>
	/// Converts a rotation of angle radians about axis (x, y, z) into heading, attitude and bank.
	/// The axis is used as given, with no normalising, and the CZMax argument is not read. Example:
	/// axis (0, 1, 0) at pi/2 gives heading pi/2, attitude 0 and bank 0.
	/// </summary>
	public static unsafe void AxisAngleToEuler(CZMax* a, double x, double y, double z, double angle, float* heading, float* attitude, float* bank) {
		double halfAngle, sinAngle, sinAttitude, xOneMinusCos, zSquared, oneMinusCos;
		sinAngle = Math.Sin(angle);
		oneMinusCos = 1.0 - Math.Cos(angle);
		xOneMinusCos = oneMinusCos * x;
		// This is the sine of the attitude. Its value picks between the two gimbal-lock branches
		// and the general case.
		sinAttitude = xOneMinusCos * y + sinAngle * z;
		// Near straight up, with the sine above 0.998, bank is fixed at 0 and heading is taken
		// from the half angle. Example: axis (0, 0, 1) at pi/2 gives sine 1, so attitude is pi/2
		// and heading is 2·atan2(0, cos(pi/4)) = 0.
		if (sinAttitude > 0.998) {
			halfAngle = angle * 0.5;
			*heading = (float)(Math.Atan2(Math.Sin(halfAngle) * x, Math.Cos(halfAngle)) * 2.0);
			*attitude = 1.5707964f;
			*bank = 0f;
		} else if (sinAttitude < -0.998) {
			// Mirror of the case above, for a sine below -0.998. Here heading takes the opposite
			// sign and attitude is -pi/2.
			halfAngle = angle * 0.5;
			*heading = (float)(Math.Atan2(Math.Sin(halfAngle) * x, Math.Cos(halfAngle)) * -2.0);
			*attitude = -1.5707964f;
			*bank = 0f;
		} else {
			// General case. Heading and bank each come from atan2 over the rotation-matrix terms,
			// and attitude comes from asin of the sine computed above.
			zSquared = z * z;
			*heading = (float)Math.Atan2(sinAngle * y - xOneMinusCos * z, 1.0 - (y * y + zSquared) * oneMinusCos);
			*attitude = (float)Math.Asin(sinAttitude);
			*bank = (float)Math.Atan2(sinAngle * x - oneMinusCos * y * z, 1.0 - (x * x + zSquared) * oneMinusCos);
		}
	}

	/// <summary>
	/// Appends the atom pointer at index = current count and returns that index. The atom itself is
	/// not copied.
	/// </summary>
	public static unsafe int AddAtom(CZMaxAtomPtrArray* a, CZMaxAtom* newElement) {
		int newIndex = *(int*)((nint)a + 8);
		SetPtrAtGrow((CPtrArray*)(a), newIndex, ((void*)(newElement)));
		return newIndex;
	}

	/// <summary>
	/// Slots are 4 bytes, one pointer each. The return value is the slot's address, not the atom.
	/// </summary>
	public static unsafe CZMaxAtom** AtomElementAt(CZMaxAtomPtrArray* a, int nIndex) {
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8)) {
			return (CZMaxAtom**)(nIndex * 4 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// Appends copies of every element of src to a, and returns a's old count, which is the index
	/// of the first copy. Example: a holds 3 and src holds 2, so a grows to 5, the copies fill
	/// slots 3 and 4, and the result is 3.
	/// </summary>
	public static unsafe int AppendInsertArray(ModelInsertArray* a, ModelInsertArray* src) {
		// Appending an array to itself throws before anything changes.
		if ((nint)(a) == (nint)(src)) {
			AfxThrowInvalidArgException();
		}
		uint nLeft;
		int nSrc, nOldSize, nSrcCount, nDest;
		nOldSize = *(int*)((nint)a + 8);
		nDest = nOldSize;
		// Both data pointers are read after SetInsertArraySize, so the copy writes into a's buffer
		// as it is after resizing.
		SetInsertArraySize((a), nOldSize + *(int*)((nint)src + 8), -1);
		nSrcCount = *(int*)((nint)src + 8);
		nSrc = *(int*)((nint)src + 4);
		nDest = nDest * 88 + *(int*)((nint)a + 4);
		if (nSrcCount != 0) {
			nLeft = (uint)(nSrcCount);
			do {
				int dest = nDest;
				nDest += 88;
				// CopyInsert moves one 88-byte element. Both offsets advance by 88 until every
				// source element is done.
				CopyInsert((CGlInsert*)(dest), (CGlInsert*)(nSrc));
				nSrc += 88;
				nLeft -= 1;
			} while (nLeft > 0);
		}
		return nOldSize;
	}

	public static unsafe int GetBhCount(bh* a) {
		return *(int*)((nint)a + 8);
	}

	/// <summary>
	/// Writes newValue through the slot pointer that ShortToIntValueSlot returns for key.
	/// </summary>
	public static unsafe void SetAt(ShortToIntMap* a, short key, int newValue) {
		*(int*)(ShortToIntValueSlot((a), (key))) = newValue;
	}

	/// <summary>
	/// Chunked transfer for 2-byte values. The cap of 1073741823 values is 2147483646 bytes, and
	/// the shift by 1 doubles the count into bytes.
	/// </summary>
	public static unsafe void SerializeShorts(CArchive* ar, short* pElements, int nCount) {
		uint nReadLeft, nWriteLeft, nWriteChunk, nReadChunk;
		if ((~*(int*)((nint)ar + 24) & 1) != 0) {
			nWriteLeft = unchecked((uint)(nCount));
			short* pWriteFrom = pElements;
			if ((uint)(nCount) > 0) {
				do {
					if (nWriteLeft < 1073741824) {
						nWriteChunk = nWriteLeft;
					} else {
						nWriteChunk = 1073741823;
					}
					WriteArchive(ar, unchecked((void*)(pWriteFrom)), nWriteChunk << 1);
					nWriteLeft -= nWriteChunk;
					pWriteFrom = (short*)((int)(nWriteChunk << 1) + unchecked((nint)(pWriteFrom)));
				} while (nWriteLeft > 0);
			}
		} else {
			nReadLeft = unchecked((uint)(nCount));
			short* pReadTo = pElements;
			if ((uint)(nCount) > 0) {
				do {
					if (nReadLeft < 1073741824) {
						nReadChunk = nReadLeft;
					} else {
						nReadChunk = 1073741823;
					}
					uint nReadBytes = nReadChunk << 1;
					ReadArchive(ar, unchecked((void*)(pReadTo)), nReadBytes);
					nReadLeft -= nReadChunk;
					pReadTo = (short*)((int)(nReadBytes) + unchecked((nint)(pReadTo)));
				} while (nReadLeft > 0);
			}
		}
	}

	/// <summary>
	/// Sign-extends the key to 32 bits, then drops its low 4 bits. So keys 0 to 15 all hash to 0,
	/// and -1 hashes to 0x0FFFFFFF.
	/// </summary>
	public static uint HashKey(short key) {
		return unchecked((uint)key) >> 4;
	}

	/// <summary>
	/// This is an equality test, not an ordering: it returns 1 when the two values match and 0
	/// otherwise.
	/// </summary>
	public static unsafe int CompareElements(short* pElement1, short* pElement2) {
		return *pElement1 == *pElement2 ? 1 : 0;
	}

	/// <summary>
	/// Stores only the key at offset 0 and leaves the rest of the association as it was.
	/// </summary>
	public static unsafe ShortToIntMap.CAssoc* InitAssoc(ShortToIntMap.CAssoc* a, short key) {
		*(short*)a = (key);
		return a;
	}

	/// <summary>
	/// Stores only the key at offset 0.
	/// </summary>
	public static unsafe ShortToIntMap.CPair* InitPair(ShortToIntMap.CPair* a, short keyval) {
		*(short*)a = (keyval);
		return a;
	}

	public static unsafe void Serialize(CObject* a, CArchive* ar) {
	}

	/// <summary>
	/// Slots are 4 bytes, one pointer each.
	/// </summary>
	public static unsafe void** ElementAt(CPtrArray* a, int nIndex) {
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8)) {
			return (void**)(nIndex * 4 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// Same check and address as ElementAt for pointer arrays.
	/// </summary>
	public static unsafe void** ConstElementAt(CPtrArray* a, int nIndex) {
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8)) {
			return (void**)(nIndex * 4 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// Appends at index = current count through SetPtrAtGrow and returns that index.
	/// </summary>
	public static unsafe int Add(CPtrArray* a, void* newElement) {
		int newIndex = *(int*)((nint)a + 8);
		SetPtrAtGrow((a), newIndex, ((newElement)));
		return newIndex;
	}

	/// <summary>
	/// A null newValue is passed as length 0. Otherwise strlen supplies the length given to
	/// SetString.
	/// </summary>
	public static unsafe void SetAt(CMapStringToString* a, sbyte* key, sbyte* newValue) {
		ATL.CStringT* pValue = StringToStringValueSlot((a), (key));
		int nBytes;
		if (newValue == null) {
			nBytes = 0;
		} else {
			nBytes = (int)(strlen(newValue));
		}
		SetString((ATL.CSimpleStringT*)(pValue), newValue, nBytes);
	}

	public static unsafe int GetSize(CPtrArray* a) {
		return *(int*)((nint)a + 8);
	}

	/// <summary>
	/// Reads the 16-bit chunk id at +32.
	/// </summary>
	public static unsafe ushort GetMaxPartChunkId(CZMaxObj* a) {
		return *(ushort*)((nint)a + 32);
	}

	/// <summary>
	/// Writes a mesh part as its chunk (id u16 +32): header with the length its size function gives plus the
	/// sub-chunks that follow it (+28), the u16 count, then the records from +4 (12, 8 or 8 bytes each).
	/// </summary>
	public static unsafe void WriteMaxPart(CZMaxObj* a, CFile* f) {
		ushort id = GetMaxPartChunkId(a);
		// Id 0x4110 uses the 12-byte vertex size, 0x4140 the 8-byte mapping size, and any other id
		// the 8-byte face size.
		uint size = id == 0x4110 ? VertexChunkSize((CZMaxObjTriVertexl*)a) : id == 0x4140 ? MappingChunkSize((CZMaxObjMappingCoords*)a) : FaceChunkSize((CZMaxObjTriFacel*)a);
		FileWriteChunkHeader(f, id, size + (uint)*(int*)((nint)a + 28));
		// The size includes 8 bytes beyond the records, and those are subtracted before dividing.
		// Example: 5 vertices give size 68, so (68 - 8) / 12 = 5. The cast keeps only the low 16
		// bits of the count.
		ushort count = (ushort)((size - 8) / (id == 0x4110 ? 12u : 8u));
		FileWrite(f, &count, 2);
		// Writes size - 8 bytes from the record buffer whose pointer is at +4. The +28 amount
		// counted in the header is not written here.
		FileWrite(f, (void*)*(int*)((nint)a + 4), size - 8);
	}

	/// <summary>
	/// Multiplies the count at +52 by 12 and adds 8. Example: 5 vertices give 68.
	/// </summary>
	public static unsafe uint VertexChunkSize(CZMaxObjTriVertexl* a) {
		return (uint)(*(int*)((nint)a + 52) * 12 + 8);
	}

	/// <summary>
	/// Multiplies the count at +52 by 8 and adds 8.
	/// </summary>
	public static unsafe uint MappingChunkSize(CZMaxObjMappingCoords* a) {
		return (uint)(*(int*)((nint)a + 52) * 8 + 8);
	}

	/// <summary>
	/// Multiplies the count at +44 by 8 and adds 8.
	/// </summary>
	public static unsafe uint FaceChunkSize(CZMaxObjTriFacel* a) {
		return (uint)(*(int*)((nint)a + 44) * 8 + 8);
	}

	/// <summary>
	/// Appends the part pointer to the pointer array at +820, at index = current count, and returns
	/// the same part.
	/// </summary>
	public static unsafe CZMaxObj* AddMaxPart(CZMaxFile* a, CZMaxObj* part) {
		CZMaxFile* parts;
		parts = (CZMaxFile*)((nint)a + 820);
		SetPtrAtGrow((CPtrArray*)(parts), *(int*)((nint)parts + 8), ((part)));
		return part;
	}

	/// <summary>
	/// Compares the string's character buffer at offset 0 with psz2 using _mbscmp. The result is
	/// true when they differ.
	/// </summary>
	public static unsafe bool StringNotEquals(ATL.CStringT* str1, sbyte* psz2) {
		int nResult;
		if (_mbscmp(*(int*)str1, unchecked((byte*)(psz2))) == 0) {
			nResult = 0;
		} else {
			nResult = 1;
		}
		return nResult != 0;
	}

	/// <summary>
	/// Forwards to AppendPtrArray, which adds src's pointers onto the end of a.
	/// </summary>
	public static unsafe int AppendAtomArray(CZMaxAtomPtrArray* a, CZMaxAtomPtrArray* src) {
		return AppendPtrArray((CPtrArray*)(a), (CPtrArray*)(src));
	}

	/// <summary>
	/// Copying an array onto itself does nothing. Otherwise a is resized to src's count, then each
	/// 376-byte material is copied with AssignMaterial.
	/// </summary>
	public static unsafe void CopyMaterialArray(CGlMaterialArray* a, CGlMaterialArray* src) {
		if ((nint)(a) != (nint)(src)) {
			SetMaterialArraySize((a), *(int*)((nint)src + 8), -1);
			uint nLeft;
			int nCount;
			int nSrc;
			int nDest;
			nCount = *(int*)((nint)src + 8);
			// Both buffer pointers are read after the resize, so the copy targets a's storage as
			// it is after resizing.
			nSrc = *(int*)((nint)src + 4);
			nDest = *(int*)((nint)a + 4);
			if (nCount != 0) {
				nLeft = (uint)(nCount);
				do {
					int dest = nDest;
					nDest += 376;
					AssignMaterial((CGlMaterial*)(dest), (CGlMaterial*)(nSrc));
					nSrc += 376;
					nLeft -= 1;
				} while (nLeft > 0);
			}
		}
	}

	/// <summary>
	/// Copies nCount 376-byte materials forward, one at a time. A count of zero copies nothing.
	/// </summary>
	public static unsafe void CopyMaterialElements(CGlMaterial* pDest, CGlMaterial* pSrc, int nCount) {
		if (nCount != 0) {
			uint nLeft = (uint)(nCount);
			do {
				CGlMaterial* dest = pDest;
				pDest = (CGlMaterial*)((nint)pDest + 376);
				AssignMaterial((dest), (pSrc));
				pSrc = (CGlMaterial*)((nint)pSrc + 376);
				nLeft -= 1;
			} while (nLeft > 0);
		}
	}

	public static unsafe int GetSize(CWordArray* a) {
		return *(int*)((nint)a + 8);
	}

	/// <summary>
	/// Appends at index = current count through SetWordAtGrow and returns that index.
	/// </summary>
	public static unsafe int Add(CWordArray* a, ushort newElement) {
		int newIndex = *(int*)((nint)a + 8);
		SetWordAtGrow((a), newIndex, (newElement));
		return newIndex;
	}

	public static unsafe int GetVerticalObjCount(VerticalObjArray* a) {
		return *(int*)((nint)a + 8);
	}

	/// <summary>
	/// Uses a 32-byte stride.
	/// </summary>
	public static unsafe VARS_TRACK_VERTICALOBJ* GetVerticalObjAt(VerticalObjArray* a, int nIndex) {
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8)) {
			return (VARS_TRACK_VERTICALOBJ*)(nIndex * 32 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// Same check and address as GetVerticalObjAt.
	/// </summary>
	public static unsafe VARS_TRACK_VERTICALOBJ* VerticalObjElementAt(VerticalObjArray* a, int nIndex) {
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8)) {
			return (VARS_TRACK_VERTICALOBJ*)(nIndex * 32 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// Reads the 16-bit value at +34 and widens it to uint.
	/// </summary>
	public static unsafe uint GetMaxPartBlockNumber(CZMaxObj* a) {
		return *(ushort*)((nint)a + 34);
	}

	public static unsafe int GetCount(CWordArray* a) {
		return *(int*)((nint)a + 8);
	}

	/// <summary>
	/// Does nothing when the transform pointer at +804 is null. Otherwise it writes the position
	/// and angles, then calls UpdateTransformMatrix with 0.
	/// </summary>
	public static unsafe void SetMtsTransform(CZMts* a, double x, double y, double z, double angx, double angy, double angz) {
		FloatXZY* pTransform = (FloatXZY*)(*(int*)((nint)a + 804));
		if (pTransform != null) {
			*(float*)pTransform = (float)x;
			*(float*)((nint)pTransform + 8) = (float)y;
			*(float*)((nint)pTransform + 4) = (float)z;
			// The angles start 12 bytes further on, in the order angy, angx, angz at +0, +4 and +8
			// from there.
			pTransform = (FloatXZY*)((nint)pTransform + 12);
			*(float*)((nint)pTransform + 4) = (float)angx;
			*(float*)pTransform = (float)angy;
			*(float*)((nint)pTransform + 8) = (float)angz;
			UpdateTransformMatrix((a), 0);
		}
	}

	/// <summary>
	/// Compares both strings' character buffers with _mbscmp and returns true when they differ.
	/// </summary>
	public static unsafe bool StringNotEquals(ATL.CStringT* str1, ATL.CStringT* str2) {
		int psz2 = *(int*)str2;
		int nResult;
		if (_mbscmp(*(int*)str1, (psz2)) == 0) {
			nResult = 0;
		} else {
			nResult = 1;
		}
		return nResult != 0;
	}

	/// <summary>
	/// Same count-then-elements order, here for an array of point-array pointers.
	/// </summary>
	public static unsafe void SerializePointArrayList(CGlPointArrayPtrArray* a, CArchive* ar) {
		if ((~*(int*)((nint)ar + 24) & 1) == 0) {
			uint nNewSize = ReadArchiveCount(ar);
			SetPointArrayListSize(a, (int)(nNewSize), -1);
		} else {
			WriteArchiveCount((ar), (uint)(*(int*)((nint)a + 8)));
		}
		SerializePointArrayListElements((ar), (CGlPointArray**)*(int*)((nint)a + 4), *(int*)((nint)a + 8));
	}

	/// <summary>
	/// Count first, then elements. On read, SetMtsObjArraySize sizes the buffer before the elements
	/// are read.
	/// </summary>
	public static unsafe void SerializeMtsObjArray(MtsObjArray* a, CArchive* ar) {
		if ((~*(int*)((nint)ar + 24) & 1) == 0) {
			uint nNewSize = ReadArchiveCount(ar);
			SetMtsObjArraySize(a, (int)(nNewSize), -1);
		} else {
			WriteArchiveCount((ar), (uint)(*(int*)((nint)a + 8)));
		}
		SerializeMtsObjElements((ar), (CMtsObj*)(*(int*)((nint)a + 4)), *(int*)((nint)a + 8));
	}

	/// <summary>
	/// Count first, then elements, with SetMtsTransformArraySize sizing the buffer on read.
	/// </summary>
	public static unsafe void SerializeMtsTransformArray(MtsAsmArray* a, CArchive* ar) {
		if ((~*(int*)((nint)ar + 24) & 1) == 0) {
			uint nNewSize = ReadArchiveCount(ar);
			SetMtsTransformArraySize(a, (int)(nNewSize), (-1));
		} else {
			WriteArchiveCount((ar), (uint)(*(int*)((nint)a + 8)));
		}
		SerializeMtsTransformElements((ar), (_mts_asm*)(*(int*)((nint)a + 4)), *(int*)((nint)a + 8));
	}

	public static unsafe int GetInt32ArraySize(Int32Array* a) {
		return *(int*)((nint)a + 8);
	}
}
