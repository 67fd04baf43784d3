using System;

internal partial class Module {
	public static unsafe void cws(CArchive* ar, mts_texture_ptrs* pElements, int nCount) {
		uint nMaxObjects, nMaxObjects2, nMaxBytes2;
		mts_texture_ptrs* pObjNew;
		uint nNewCount;
		mts_texture_ptrs* pObjOld;
		uint nMaxBytes3;
		if ((~*(int*)((nint)ar + 24) & 1) != 0) {
			nMaxObjects2 = (uint)(nCount);
			pObjOld = (mts_texture_ptrs*)(pElements);
			if ((uint)(nCount) > 0) {
				do {
					if (nMaxObjects2 < 178956971) {
						nNewCount = nMaxObjects2;
					} else {
						nNewCount = 178956970;
					}
					nMaxBytes3 = nNewCount * 12;
					fah(ar, unchecked((void*)(pObjOld)), nMaxBytes3);
					nMaxObjects2 -= nNewCount;
					pObjOld = (mts_texture_ptrs*)((int)(nMaxBytes3) + unchecked((nint)(pObjOld)));
				} while (nMaxObjects2 > 0);
			}
		} else {
			nMaxObjects = (uint)(nCount);
			pObjNew = (mts_texture_ptrs*)(pElements);
			if ((uint)(nCount) > 0) {
				do {
					if (nMaxObjects < 178956971) {
						nNewCount = nMaxObjects;
					} else {
						nNewCount = 178956970;
					}
					nMaxBytes2 = nNewCount * 12;
					fag(ar, unchecked((void*)(pObjNew)), nMaxBytes2);
					nMaxObjects -= nNewCount;
					pObjNew = (mts_texture_ptrs*)((int)(nMaxBytes2) + unchecked((nint)(pObjNew)));
				} while (nMaxObjects > 0);
			}
		}
	}

	public static unsafe CMtsObj* cwu(ev* a, int nIndex) {
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8)) {
			return (CMtsObj*)(nIndex * 408 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	public static unsafe void cwv(ev* a, int nIndex, CMtsObj* newElement) {
		int lVal = *(int*)((nint)a + 8);
		if (nIndex < 0) {
			AfxThrowInvalidArgException();
		}
		if (nIndex >= lVal) {
			cwt(a, nIndex + 1, -1);
		}
		cxa((CMtsObj*)(nIndex * 408 + *(int*)((nint)a + 4)), (newElement));
	}

	public static unsafe _gmt_asm* cwx(ey* a, int nIndex) {
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8)) {
			return (_gmt_asm*)(nIndex * 132 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	public static unsafe void cwz(CArchive* ar, _gmt_asm* pElements, int nCount) {
		uint nMaxObjects, nMaxObjects2, nMaxBytes2;
		_gmt_asm* pObjNew;
		uint nNewCount;
		_gmt_asm* pObjOld;
		uint nMaxBytes3;
		if ((~*(int*)((nint)ar + 24) & 1) != 0) {
			nMaxObjects2 = (uint)(nCount);
			pObjOld = (_gmt_asm*)(pElements);
			if ((uint)(nCount) > 0) {
				do {
					if (nMaxObjects2 < 16268816) {
						nNewCount = nMaxObjects2;
					} else {
						nNewCount = 16268815;
					}
					nMaxBytes3 = nNewCount * 132;
					fah(ar, unchecked((void*)(pObjOld)), nMaxBytes3);
					nMaxObjects2 -= nNewCount;
					pObjOld = (_gmt_asm*)((int)(nMaxBytes3) + unchecked((nint)(pObjOld)));
				} while (nMaxObjects2 > 0);
			}
		} else {
			nMaxObjects = (uint)(nCount);
			pObjNew = (_gmt_asm*)(pElements);
			if ((uint)(nCount) > 0) {
				do {
					if (nMaxObjects < 16268816) {
						nNewCount = nMaxObjects;
					} else {
						nNewCount = 16268815;
					}
					nMaxBytes2 = nNewCount * 132;
					fag(ar, unchecked((void*)(pObjNew)), nMaxBytes2);
					nMaxObjects -= nNewCount;
					pObjNew = (_gmt_asm*)((int)(nMaxBytes2) + unchecked((nint)(pObjNew)));
				} while (nMaxObjects > 0);
			}
		}
	}

	public static unsafe CMtsObj* cxa(CMtsObj* a, CMtsObj* b) {
		*(int*)a = *(int*)b;
		*(int*)((nint)a + 4) = *(int*)((nint)b + 4);
		cjl((ATL.af*)((nint)a + 8), (ATL.af*)((nint)b + 8));
		cjl((ATL.af*)((nint)a + 12), (ATL.af*)((nint)b + 12));
		*(int*)((nint)a + 16) = *(int*)((nint)b + 16);
		*(int*)((nint)a + 20) = *(int*)((nint)b + 20);
		*(int*)((nint)a + 24) = *(int*)((nint)b + 24);
		*(int*)((nint)a + 28) = *(int*)((nint)b + 28);
		cuq((CGlMaterial*)((nint)a + 32), (CGlMaterial*)((nint)b + 32));
		return a;
	}

	public static unsafe ATL.CTime* cxb(ATL.CTime* a) {
		*(long*)a = 0;
		return a;
	}

	public static unsafe int cxc(CStringArray* a) {
		return *(int*)((nint)a + 8);
	}

	public static unsafe ushort* cxd(CWordArray* a, int nIndex) {
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8)) {
			return (ushort*)(nIndex * 2 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	public static unsafe ushort* cxe(CWordArray* a, int nIndex) {
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8)) {
			return (ushort*)(nIndex * 2 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	public static unsafe void* cxg(uint nSize) {
		return @new(nSize);
	}

	public static unsafe void cxh(void* p) {
		delete(p);
	}

	public static unsafe void cxm(CZGmtFile* a, int bRfactor) {
		int nIndex = 0, nOffs2;
		gmtr_write_material* p;
		int nOffs;
		CZGmtFile* czGmtFile;
		int lVal = *(int*)((nint)a + 948);
		cxz((ez*)((CZGmtFile*)((nint)a + 1120)), lVal, -1);
		if (0 < *(int*)((nint)a + 948)) {
			nOffs = 0;
			nOffs2 = 0;
			do {
				if (nOffs2 < 0 || nIndex >= *(int*)((nint)a + 940 + 8)) {
					AfxThrowInvalidArgException();
				}
				czGmtFile = (CZGmtFile*)((nint)a + 1120);
				if (nIndex >= *(int*)((nint)czGmtFile + 8)) {
					AfxThrowInvalidArgException();
				}
				p = (gmtr_write_material*)(*(int*)((nint)czGmtFile + 4) + nOffs2);
				cuq((CGlMaterial*)(p), (CGlMaterial*)(nOffs + *(int*)((nint)a + 940 + 4) + 32));
				if (bRfactor != 0) {
					clf((ATL.n*)((nint)p + 16));
				}
				cxk(a, p);
				nIndex += 1;
				nOffs2 += 1372;
				nOffs += 408;
			} while (nIndex < *(int*)((nint)a + 948));
		}
	}

	public static unsafe int cxp(ex* a) {
		return *(int*)((nint)a + 8);
	}

	public static unsafe int cxq(ex* a) {
		return *(int*)((nint)a + 8);
	}

	public static unsafe void cxr(ex* a) {
		uint nMaxObjects = (uint)(*(int*)((nint)a + 4));
		if (nMaxObjects != 0) {
			fac(nMaxObjects);
			*(int*)((nint)a + 4) = 0;
		}
		*(int*)((nint)a + 12) = 0;
		*(int*)((nint)a + 8) = 0;
	}

	public static unsafe gmt_combined_texture* cxu(ex* a, int nIndex) {
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8)) {
			return (gmt_combined_texture*)(nIndex * 240 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	public static unsafe void cxx(ex* a, CArchive* __unnamed000) {
		if ((~*(int*)((nint)__unnamed000 + 24) & 1) == 0) {
			uint nNewSize = fad(__unnamed000);
			cyv((ex*)(a), (int)(nNewSize), -1);
		} else {
			fae((__unnamed000), (uint)(*(int*)((nint)a + 8)));
		}
		cyz((__unnamed000), (gmt_combined_texture*)(*(int*)((nint)a + 4)), *(int*)((nint)a + 8));
	}

	public static unsafe int cxy(ez* a) {
		return *(int*)((nint)a + 8);
	}

	public static unsafe gmtr_write_material* cya(ez* a, int nIndex) {
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8)) {
			return (gmtr_write_material*)(nIndex * 1372 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	public static unsafe int cyc(fh* a) {
		return *(int*)((nint)a + 8);
	}

	public static unsafe gmt_lighting_vectors* cye(fh* a, int nIndex) {
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8)) {
			return (gmt_lighting_vectors*)(nIndex * 24 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	public static unsafe void cyg(fh* a, CArchive* __unnamed000) {
		if ((~*(int*)((nint)__unnamed000 + 24) & 1) == 0) {
			uint nNewSize = fad(__unnamed000);
			cyd((fh*)(a), (int)(nNewSize), -1);
		} else {
			fae((__unnamed000), (uint)(*(int*)((nint)a + 8)));
		}
		czc((__unnamed000), (gmt_lighting_vectors*)(*(int*)((nint)a + 4)), *(int*)((nint)a + 8));
	}

	public static unsafe int cyi(fj* a) {
		return *(int*)((nint)a + 8);
	}

	public static unsafe int cyj(fj* a, CGlShaderTex* newElement) {
		int newIndex = *(int*)((nint)a + 8);
		if (newIndex < 0) {
			AfxThrowInvalidArgException();
		}
		czd((fj*)(a), (int)(newIndex + 1), -1);
		cut((CGlShaderTex*)(newIndex * 32 + *(int*)((nint)a + 4)), (newElement));
		return newIndex;
	}

	public static unsafe CGlShaderTex* cyk(fj* a, int nIndex) {
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8)) {
			return (CGlShaderTex*)(nIndex * 32 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	public static unsafe void cym(fj* a, CArchive* __unnamed000) {
		if ((~*(int*)((nint)__unnamed000 + 24) & 1) == 0) {
			uint nNewSize = fad(__unnamed000);
			czd((fj*)(a), (int)(nNewSize), -1);
		} else {
			fae((__unnamed000), (uint)(*(int*)((nint)a + 8)));
		}
		czg((__unnamed000), (CGlShaderTex*)(*(int*)((nint)a + 4)), *(int*)((nint)a + 8));
	}

	public static unsafe void* cyo(gmtr_write_material* a, uint b) {
		cyt((a));
		if ((b & 1) != 0) {
			delete(unchecked((void*)(a)));
		}
		return (a);
	}

	public static unsafe void* cys(CGlShaderTex* a, uint b) {
		ccl((a));
		if ((b & 1) != 0) {
			delete(unchecked((void*)(a)));
		}
		return (a);
	}

	public static unsafe gmtr_material* cyu(gmtr_material* a) {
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

	public static unsafe gmt_combined_texture* cyw(ex* a, int nIndex) {
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8)) {
			return (gmt_combined_texture*)(nIndex * 240 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	public static unsafe void cyz(CArchive* ar, gmt_combined_texture* pElements, int nCount) {
		uint nMaxObjects, nMaxObjects2, nMaxBytes2;
		gmt_combined_texture* pObjNew;
		uint nNewCount;
		gmt_combined_texture* pObjOld;
		uint nMaxBytes3;
		if ((~*(int*)((nint)ar + 24) & 1) != 0) {
			nMaxObjects2 = (uint)(nCount);
			pObjOld = (gmt_combined_texture*)(pElements);
			if ((uint)(nCount) > 0) {
				do {
					if (nMaxObjects2 < 8947849) {
						nNewCount = nMaxObjects2;
					} else {
						nNewCount = 8947848;
					}
					nMaxBytes3 = nNewCount * 240;
					fah(ar, unchecked((void*)(pObjOld)), nMaxBytes3);
					nMaxObjects2 -= nNewCount;
					pObjOld = (gmt_combined_texture*)((int)(nMaxBytes3) + unchecked((nint)(pObjOld)));
				} while (nMaxObjects2 > 0);
			}
		} else {
			nMaxObjects = (uint)(nCount);
			pObjNew = (gmt_combined_texture*)(pElements);
			if ((uint)(nCount) > 0) {
				do {
					if (nMaxObjects < 8947849) {
						nNewCount = nMaxObjects;
					} else {
						nNewCount = 8947848;
					}
					nMaxBytes2 = nNewCount * 240;
					fag(ar, unchecked((void*)(pObjNew)), nMaxBytes2);
					nMaxObjects -= nNewCount;
					pObjNew = (gmt_combined_texture*)((int)(nMaxBytes2) + unchecked((nint)(pObjNew)));
				} while (nMaxObjects > 0);
			}
		}
	}

	public static unsafe gmtr_write_material* cza(ez* a, int nIndex) {
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8)) {
			return (gmtr_write_material*)(nIndex * 1372 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	public static unsafe gmt_lighting_vectors* czb(fh* a, int nIndex) {
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8)) {
			return (gmt_lighting_vectors*)(nIndex * 24 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	public static unsafe void czc(CArchive* ar, gmt_lighting_vectors* pElements, int nCount) {
		uint nMaxObjects, nMaxObjects2, nMaxBytes2;
		gmt_lighting_vectors* pObjNew;
		uint nNewCount;
		gmt_lighting_vectors* pObjOld;
		uint nMaxBytes3;
		if ((~*(int*)((nint)ar + 24) & 1) != 0) {
			nMaxObjects2 = (uint)(nCount);
			pObjOld = (gmt_lighting_vectors*)(pElements);
			if ((uint)(nCount) > 0) {
				do {
					if (nMaxObjects2 < 89478486) {
						nNewCount = nMaxObjects2;
					} else {
						nNewCount = 89478485;
					}
					nMaxBytes3 = nNewCount * 24;
					fah(ar, unchecked((void*)(pObjOld)), nMaxBytes3);
					nMaxObjects2 -= nNewCount;
					pObjOld = (gmt_lighting_vectors*)((int)(nMaxBytes3) + unchecked((nint)(pObjOld)));
				} while (nMaxObjects2 > 0);
			}
		} else {
			nMaxObjects = (uint)(nCount);
			pObjNew = (gmt_lighting_vectors*)(pElements);
			if ((uint)(nCount) > 0) {
				do {
					if (nMaxObjects < 89478486) {
						nNewCount = nMaxObjects;
					} else {
						nNewCount = 89478485;
					}
					nMaxBytes2 = nNewCount * 24;
					fag(ar, unchecked((void*)(pObjNew)), nMaxBytes2);
					nMaxObjects -= nNewCount;
					pObjNew = (gmt_lighting_vectors*)((int)(nMaxBytes2) + unchecked((nint)(pObjNew)));
				} while (nMaxObjects > 0);
			}
		}
	}

	public static unsafe CGlShaderTex* cze(fj* a, int nIndex) {
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8)) {
			return (CGlShaderTex*)(nIndex * 32 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	public static unsafe void czf(fj* a, int nIndex, CGlShaderTex* newElement) {
		int lVal = *(int*)((nint)a + 8);
		if (nIndex < 0) {
			AfxThrowInvalidArgException();
		}
		if (nIndex >= lVal) {
			czd((a), (int)(nIndex + 1), -1);
		}
		cut((CGlShaderTex*)(nIndex * 32 + *(int*)((nint)a + 4)), (newElement));
	}

	public static unsafe void czg(CArchive* ar, CGlShaderTex* pElements, int nCount) {
		uint nMaxObjects, nMaxObjects2, nMaxBytes2;
		CGlShaderTex* pObjNew;
		uint nNewCount;
		CGlShaderTex* pObjOld;
		uint nMaxBytes3;
		if ((~*(int*)((nint)ar + 24) & 1) != 0) {
			nMaxObjects2 = (uint)(nCount);
			pObjOld = (CGlShaderTex*)(pElements);
			if ((uint)(nCount) > 0) {
				do {
					if (nMaxObjects2 < 67108864) {
						nNewCount = nMaxObjects2;
					} else {
						nNewCount = 67108863;
					}
					nMaxBytes3 = nNewCount << 5;
					fah(ar, unchecked((void*)(pObjOld)), nMaxBytes3);
					nMaxObjects2 -= nNewCount;
					pObjOld = (CGlShaderTex*)((int)(nMaxBytes3) + unchecked((nint)(pObjOld)));
				} while (nMaxObjects2 > 0);
			}
		} else {
			nMaxObjects = (uint)(nCount);
			pObjNew = (CGlShaderTex*)(pElements);
			if ((uint)(nCount) > 0) {
				do {
					if (nMaxObjects < 67108864) {
						nNewCount = nMaxObjects;
					} else {
						nNewCount = 67108863;
					}
					nMaxBytes2 = nNewCount << 5;
					fag(ar, unchecked((void*)(pObjNew)), nMaxBytes2);
					nMaxObjects -= nNewCount;
					pObjNew = (CGlShaderTex*)((int)(nMaxBytes2) + unchecked((nint)(pObjNew)));
				} while (nMaxObjects > 0);
			}
		}
	}

	public static unsafe int czm(eg* a) {
		return *(int*)((nint)a + 8);
	}

	public static unsafe int czn(ew* a) {
		return *(int*)((nint)a + 8);
	}

	public static unsafe _mts_asm* czp(ew* a, int nIndex) {
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8)) {
			return (_mts_asm*)(nIndex * 64 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	public static unsafe _mts_asm* czr(ew* a, int nIndex) {
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8)) {
			return (_mts_asm*)(nIndex * 64 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	public static unsafe int czx(fr* a) {
		return *(int*)((nint)a + 8) - 1;
	}

	public static unsafe _lpline* czy(fr* a, int nIndex) {
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8)) {
			return (_lpline*)(nIndex * 24 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	public static unsafe _lpline* daa(fr* a, int nIndex) {
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8)) {
			return (_lpline*)(nIndex * 24 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	public static unsafe int dac(fq* a) {
		return *(int*)((nint)a + 8);
	}

	public static unsafe void dad(fq* a) {
		uint nMaxObjects = (uint)(*(int*)((nint)a + 4));
		if (nMaxObjects != 0) {
			fac(nMaxObjects);
			*(int*)((nint)a + 4) = 0;
		}
		*(int*)((nint)a + 12) = 0;
		*(int*)((nint)a + 8) = 0;
	}

	public static unsafe int dae(fq* a, _gpl_lp newElement) {
		int newIndex = *(int*)((nint)a + 8);
		dao((a), (newIndex), (newElement));
		return newIndex;
	}

	public static unsafe _gpl_lp* daf(fq* a, int nIndex) {
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8)) {
			return (_gpl_lp*)(nIndex * 20 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	public static unsafe void dah(fq* a, CArchive* __unnamed000) {
		if ((~*(int*)((nint)__unnamed000 + 24) & 1) == 0) {
			uint nNewSize = fad(__unnamed000);
			dam((fq*)(a), (int)(nNewSize), -1);
		} else {
			fae((__unnamed000), (uint)(*(int*)((nint)a + 8)));
		}
		dal((__unnamed000), (_gpl_lp*)(*(int*)((nint)a + 4)), *(int*)((nint)a + 8));
	}

	public static unsafe void dal(CArchive* ar, _gpl_lp* pElements, int nCount) {
		uint nMaxObjects, nMaxObjects2, nMaxBytes2;
		_gpl_lp* pObjNew;
		uint nNewCount;
		_gpl_lp* pObjOld;
		uint nMaxBytes3;
		if ((~*(int*)((nint)ar + 24) & 1) != 0) {
			nMaxObjects2 = (uint)(nCount);
			pObjOld = (_gpl_lp*)(pElements);
			if ((uint)(nCount) > 0) {
				do {
					if (nMaxObjects2 < 107374183) {
						nNewCount = nMaxObjects2;
					} else {
						nNewCount = 107374182;
					}
					nMaxBytes3 = nNewCount * 20;
					fah(ar, unchecked((void*)(pObjOld)), nMaxBytes3);
					nMaxObjects2 -= nNewCount;
					pObjOld = (_gpl_lp*)((int)(nMaxBytes3) + unchecked((nint)(pObjOld)));
				} while (nMaxObjects2 > 0);
			}
		} else {
			nMaxObjects = (uint)(nCount);
			pObjNew = (_gpl_lp*)(pElements);
			if ((uint)(nCount) > 0) {
				do {
					if (nMaxObjects < 107374183) {
						nNewCount = nMaxObjects;
					} else {
						nNewCount = 107374182;
					}
					nMaxBytes2 = nNewCount * 20;
					fag(ar, unchecked((void*)(pObjNew)), nMaxBytes2);
					nMaxObjects -= nNewCount;
					pObjNew = (_gpl_lp*)((int)(nMaxBytes2) + unchecked((nint)(pObjNew)));
				} while (nMaxObjects > 0);
			}
		}
	}

	public static unsafe _gpl_lp* dan(fq* a, int nIndex) {
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8)) {
			return (_gpl_lp*)(nIndex * 20 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	public static unsafe sbyte* dat(CZMaxAtom* a, uint Offs) {
		return (sbyte*)(*(int*)((nint)a + 8) + unchecked((int)(Offs)));
	}

	/// <summary>Writes the atom's chunk header: its id (u16 +0) and length, 6 + its data length (+4).</summary>
	public static unsafe void dau(CZMaxAtom* a, CFile* f) {
		FileWriteChunkHeader(f, *(ushort*)a, (uint)(*(int*)((nint)a + 4) + 6));
	}

	/// <summary>Writes the atom's data: its length (+4) in bytes from its address (+8).</summary>
	public static unsafe void dav(CZMaxAtom* a, CFile* f) {
		FileWrite(f, dat(a, 0), (uint)*(int*)((nint)a + 4));
	}

	public static unsafe void day(ft* a) {
		fbv((CPtrArray*)(a));
	}

	public static unsafe void dbm(CZMax* a, double x, double y, double z, double angle, float* heading, float* attitude, float* bank) {
		double axs1, angs, cosang, summ, cosang1, scale, cosang2;
		angs = Math.Sin(angle);
		cosang = Math.Cos(angle);
		cosang2 = 1.0 - cosang;
		cosang1 = cosang2 * x;
		summ = cosang1 * y + angs * z;
		if (summ > 0.998) {
			axs1 = angle * 0.5;
			*heading = (float)(Math.Atan2(Math.Sin(axs1) * x, Math.Cos(axs1)) * 2.0);
			*attitude = 1.5707964f;
			*bank = 0f;
		} else if (summ < -0.998) {
			axs1 = angle * 0.5;
			*heading = (float)(Math.Atan2(Math.Sin(axs1) * x, Math.Cos(axs1)) * -2.0);
			*attitude = -1.5707964f;
			*bank = 0f;
		} else {
			scale = z * z;
			*heading = (float)Math.Atan2(angs * y - cosang1 * z, 1.0 - (y * y + scale) * cosang2);
			*attitude = (float)Math.Asin(summ);
			*bank = (float)Math.Atan2(angs * x - cosang2 * y * z, 1.0 - (x * x + scale) * cosang2);
		}
	}

	public static unsafe int dbn(ft* a, CZMaxAtom* newElement) {
		int newIndex = *(int*)((nint)a + 8);
		fbw((CPtrArray*)(a), (int)(newIndex), ((void*)(newElement)));
		return newIndex;
	}

	public static unsafe CZMaxAtom** dbo(ft* a, int nIndex) {
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8)) {
			return (CZMaxAtom**)(nIndex * 4 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	public static unsafe int dbp(aq* a, aq* src) {
		if ((nint)(a) == (nint)(src)) {
			AfxThrowInvalidArgException();
		}
		uint nMaxObjects;
		int nOldSize, nOldSize2, nNewSize, nNewSize2;
		nOldSize2 = (int)(*(int*)((nint)a + 8));
		nNewSize2 = nOldSize2;
		cgw((a), nOldSize2 + *(int*)((nint)src + 8), -1);
		nNewSize = *(int*)((nint)src + 8);
		nOldSize = *(int*)((nint)src + 4);
		nNewSize2 = nNewSize2 * 88 + *(int*)((nint)a + 4);
		if (nNewSize != 0) {
			nMaxObjects = (uint)(nNewSize);
			do {
				int dest = nNewSize2;
				nNewSize2 += 88;
				CopyInsert((CGlInsert*)(dest), (CGlInsert*)(nOldSize));
				nOldSize += 88;
				nMaxObjects -= 1;
			} while (nMaxObjects > 0);
		}
		return nOldSize2;
	}

	public static unsafe int dbq(bh* a) {
		return *(int*)((nint)a + 8);
	}

	public static unsafe void dbu(fu* a, short key, int newValue) {
		*(int*)(dbz((a), (key))) = (int)(newValue);
	}

	public static unsafe void dcc(CArchive* ar, short* pElements, int nCount) {
		uint nMaxObjects, nMaxObjects2, nMaxBytes, nMaxBytes2;
		if ((~*(int*)((nint)ar + 24) & 1) != 0) {
			nMaxObjects2 = unchecked((uint)(nCount));
			short* pObjOld = (short*)(pElements);
			if ((uint)(nCount) > 0) {
				do {
					if (nMaxObjects2 < 1073741824) {
						nMaxBytes = nMaxObjects2;
					} else {
						nMaxBytes = 1073741823;
					}
					fah(ar, unchecked((void*)(pObjOld)), nMaxBytes << 1);
					nMaxObjects2 -= nMaxBytes;
					pObjOld = (short*)((int)((int)((uint)(nMaxBytes << 1))) + unchecked((nint)(pObjOld)));
				} while (nMaxObjects2 > 0);
			}
		} else {
			nMaxObjects = unchecked((uint)(nCount));
			short* pObjNew = (short*)(pElements);
			if ((uint)(nCount) > 0) {
				do {
					if (nMaxObjects < 1073741824) {
						nMaxBytes2 = nMaxObjects;
					} else {
						nMaxBytes2 = 1073741823;
					}
					uint nMaxBytes2s2 = nMaxBytes2 << 1;
					fag(ar, unchecked((void*)(pObjNew)), nMaxBytes2s2);
					nMaxObjects -= nMaxBytes2;
					pObjNew = (short*)((int)((int)(nMaxBytes2s2)) + unchecked((nint)(pObjNew)));
				} while (nMaxObjects > 0);
			}
		}
	}

	public static uint dcf(short key) {
		return unchecked((uint)key) >> 4;
	}

	public static unsafe int dcg(short* pElement1, short* pElement2) {
		return *(short*)(pElement1) == *(short*)(pElement2) ? 1 : 0;
	}

	public static unsafe fu.CAssoc* dch(fu.CAssoc* a, short key) {
		*(short*)a = (key);
		return a;
	}

	public static unsafe fu.CPair* dci(fu.CPair* a, short keyval) {
		*(short*)a = (keyval);
		return a;
	}

	public static unsafe void dcj(CObject* a, CArchive* ar) {
	}

	public static unsafe void** dck(CPtrArray* a, int nIndex) {
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8)) {
			return (void**)(nIndex * 4 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	public static unsafe void** dcl(CPtrArray* a, int nIndex) {
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8)) {
			return (void**)(nIndex * 4 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	public static unsafe int dcm(CPtrArray* a, void* newElement) {
		int newIndex = *(int*)((nint)a + 8);
		fbw((a), (int)(newIndex), ((newElement)));
		return newIndex;
	}

	public static unsafe void dcn(CMapStringToString* a, sbyte* key, sbyte* newValue) {
		ATL.n* pValue = fbz((a), (key));
		int nBytes;
		if (newValue == null) {
			nBytes = 0;
		} else {
			nBytes = (int)(strlen(newValue));
		}
		cjm((ATL.af*)(pValue), newValue, nBytes);
	}

	public static unsafe int dco(CPtrArray* a) {
		return *(int*)((nint)a + 8);
	}

	public static unsafe ushort dcq(CZMaxObj* a) {
		return *(ushort*)((nint)a + 32);
	}

	/// <summary>
	/// Writes a mesh part as its chunk (id u16 +32): header with the length its size function gives plus the
	/// sub-chunks that follow it (+28), the u16 count, then the records from +4 (12, 8 or 8 bytes each).
	/// </summary>
	public static unsafe void dcs(CZMaxObj* a, CFile* f) {
		ushort id = dcq(a);
		uint size = id == 0x4110 ? dcv((CZMaxObjTriVertexl*)a) : id == 0x4140 ? dcz((CZMaxObjMappingCoords*)a) : dde((CZMaxObjTriFacel*)a);
		FileWriteChunkHeader(f, id, size + (uint)*(int*)((nint)a + 28));
		ushort count = (ushort)((size - 8) / (id == 0x4110 ? 12u : 8u));
		FileWrite(f, &count, 2);
		FileWrite(f, (void*)*(int*)((nint)a + 4), size - 8);
	}

	public static unsafe uint dcv(CZMaxObjTriVertexl* a) {
		return (uint)(*(int*)((nint)a + 52) * 12 + 8);
	}

	public static unsafe uint dcz(CZMaxObjMappingCoords* a) {
		return (uint)(*(int*)((nint)a + 52) * 8 + 8);
	}

	public static unsafe uint dde(CZMaxObjTriFacel* a) {
		return (uint)(*(int*)((nint)a + 44) * 8 + 8);
	}

	public static unsafe CZMaxObj* deb(CZMaxFile* a, CZMaxObj* o) {
		CZMaxFile* czMaxFile;
		czMaxFile = (CZMaxFile*)((nint)a + 820);
		fbw((CPtrArray*)(czMaxFile), *(int*)((nint)czMaxFile + 8), ((o)));
		return o;
	}

	public static unsafe bool dei(ATL.n* str1, sbyte* psz2) {
		int nResult;
		if (_mbscmp(*(int*)((ATL.n*)str1), unchecked((byte*)(psz2))) == 0) {
			nResult = 0;
		} else {
			nResult = 1;
		}
		return nResult != 0;
	}

	public static unsafe int dej(ft* a, ft* src) {
		return fcb((CPtrArray*)(a), (CPtrArray*)(src));
	}

	public static unsafe void dek(ag* a, ag* src) {
		if ((nint)(a) != (nint)(src)) {
			cgj((a), *(int*)((nint)src + 8), -1);
			uint nMaxObjects;
			int nCount;
			int nSrc;
			int nDest;
			nCount = *(int*)((nint)src + 8);
			nSrc = *(int*)((nint)src + 4);
			nDest = *(int*)((nint)a + 4);
			if (nCount != 0) {
				nMaxObjects = (uint)(nCount);
				do {
					int dest = nDest;
					nDest += 376;
					cuq((CGlMaterial*)(dest), (CGlMaterial*)(nSrc));
					nSrc += 376;
					nMaxObjects -= 1;
				} while (nMaxObjects > 0);
			}
		}
	}

	public static unsafe void del(CGlMaterial* pDest, CGlMaterial* pSrc, int nCount) {
		if (nCount != 0) {
			uint nMaxObjects = (uint)(nCount);
			do {
				CGlMaterial* dest = pDest;
				pDest = (CGlMaterial*)((nint)pDest + 376);
				cuq((dest), (pSrc));
				pSrc = (CGlMaterial*)((nint)pSrc + 376);
				nMaxObjects -= 1;
			} while (nMaxObjects > 0);
		}
	}

	public static unsafe int dem(CWordArray* a) {
		return *(int*)((nint)a + 8);
	}

	public static unsafe int den(CWordArray* a, ushort newElement) {
		int newIndex = *(int*)((nint)a + 8);
		fcc((a), (int)(newIndex), (newElement));
		return newIndex;
	}

	public static unsafe int dep(bt* a) {
		return *(int*)((nint)a + 8);
	}

	public static unsafe VARS_TRACK_VERTICALOBJ* deq(bt* a, int nIndex) {
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8)) {
			return (VARS_TRACK_VERTICALOBJ*)(nIndex * 32 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	public static unsafe VARS_TRACK_VERTICALOBJ* der(bt* a, int nIndex) {
		if (nIndex >= 0 && nIndex < *(int*)((nint)a + 8)) {
			return (VARS_TRACK_VERTICALOBJ*)(nIndex * 32 + *(int*)((nint)a + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	public static unsafe uint dfb(CZMaxObj* a) {
		return *(ushort*)((nint)a + 34);
	}

	public static unsafe int dfj(CWordArray* a) {
		return *(int*)((nint)a + 8);
	}

	public static unsafe void dgc(CZMts* a, double x, double y, double z, double angx, double angy, double angz) {
		_xzy* c = (_xzy*)(*(int*)((nint)a + 804));
		if (c != null) {
			*(float*)c = (float)x;
			*(float*)((nint)c + 8) = (float)y;
			*(float*)((nint)c + 4) = (float)z;
			c = (_xzy*)((nint)c + 12);
			*(float*)((nint)c + 4) = (float)angx;
			*(float*)c = (float)angy;
			*(float*)((nint)c + 8) = (float)angz;
			dgb((a), (int)(0));
		}
	}

	public static unsafe bool dei(ATL.n* str1, ATL.n* str2) {
		int psz2 = *(int*)((ATL.n*)str2);
		int nResult;
		if (_mbscmp(*(int*)((ATL.n*)str1), (psz2)) == 0) {
			nResult = 0;
		} else {
			nResult = 1;
		}
		return nResult != 0;
	}

	public static unsafe void dgg(ap* a, CArchive* __unnamed000) {
		if ((~*(int*)((nint)__unnamed000 + 24) & 1) == 0) {
			uint nNewSize = fad(__unnamed000);
			dgx((ap*)(a), (int)(nNewSize), -1);
		} else {
			fae((__unnamed000), (uint)(*(int*)((nint)a + 8)));
		}
		dgy((__unnamed000), (CGlPointArray**)*(int*)((nint)a + 4), *(int*)((nint)a + 8));
	}

	public static unsafe void dgj(ev* a, CArchive* __unnamed000) {
		if ((~*(int*)((nint)__unnamed000 + 24) & 1) == 0) {
			uint nNewSize = fad(__unnamed000);
			cwt((ev*)(a), (int)(nNewSize), -1);
		} else {
			fae((__unnamed000), (uint)(*(int*)((nint)a + 8)));
		}
		dgz((__unnamed000), (CMtsObj*)(*(int*)((nint)a + 4)), *(int*)((nint)a + 8));
	}

	public static unsafe void dgm(ew* a, CArchive* __unnamed000) {
		if ((~*(int*)((nint)__unnamed000 + 24) & 1) == 0) {
			uint nNewSize = fad(__unnamed000);
			czq((ew*)(a), (int)(nNewSize), (-1));
		} else {
			fae((__unnamed000), (uint)(*(int*)((nint)a + 8)));
		}
		dha((__unnamed000), (_mts_asm*)(*(int*)((nint)a + 4)), *(int*)((nint)a + 8));
	}

	public static unsafe int dgo(bs* a) {
		return *(int*)((nint)a + 8);
	}
}
