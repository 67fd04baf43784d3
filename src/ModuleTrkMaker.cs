internal partial class Module
{
    [System.Runtime.CompilerServices.SpecialName()]
    public static unsafe CGlObjTag* cch(CGlObjTag* a, CGlObjTag* b)
    {
        *(sbyte*)(a) = *(sbyte*)(b);
        *(float*)((nint)(a) + 4) = *(float*)((nint)(b) + 4);
        *(float*)((nint)(a) + 8) = *(float*)((nint)(b) + 8);
        *(float*)((nint)(a) + 12) = *(float*)((nint)(b) + 12);
        *(float*)((nint)(a) + 16) = *(float*)((nint)(b) + 16);
        *(float*)((nint)(a) + 20) = *(float*)((nint)(b) + 20);
        *(sbyte*)((nint)(a) + 24) = *(sbyte*)((nint)(b) + 24);
        *(sbyte*)((nint)(a) + 25) = *(sbyte*)((nint)(b) + 25);
        *(sbyte*)((nint)(a) + 26) = *(sbyte*)((nint)(b) + 26);
        *(short*)((nint)(a) + 28) = *(short*)((nint)(b) + 28);
        *(sbyte*)((nint)(a) + 30) = *(sbyte*)((nint)(b) + 30);
        *(sbyte*)((nint)(a) + 31) = *(sbyte*)((nint)(b) + 31);
        *(sbyte*)((nint)(a) + 32) = *(sbyte*)((nint)(b) + 32);
        *(sbyte*)((nint)(a) + 33) = *(sbyte*)((nint)(b) + 33);
        *(short*)((nint)(a) + 34) = *(short*)((nint)(b) + 34);
        *(sbyte*)((nint)(a) + 36) = *(sbyte*)((nint)(b) + 36);
        *(sbyte*)((nint)(a) + 37) = *(sbyte*)((nint)(b) + 37);
        *(short*)((nint)(a) + 38) = *(short*)((nint)(b) + 38);
        *(short*)((nint)(a) + 40) = *(short*)((nint)(b) + 40);
        *(sbyte*)((nint)(a) + 42) = *(sbyte*)((nint)(b) + 42);
        ATL.CStringData* stringData;
        CGlObjTag* nameField = ((CGlObjTag*)((nint)(a) + 44));
        stringData = cjo((*(int*)((nint)(b) + 44) - 16));
        *(int*)(nameField) = ((int)((nint)(stringData) + 16));
        return (a);
        
    }
    [System.Runtime.CompilerServices.SpecialName()]
    public static unsafe CGlObjTag* etl(CGlObjTag* a, CGlObjTag* b)
    {
        *(sbyte*)(a) = *(sbyte*)(b);
        *(float*)((nint)(a) + 4) = *(float*)((nint)(b) + 4);
        *(float*)((nint)(a) + 8) = *(float*)((nint)(b) + 8);
        *(float*)((nint)(a) + 12) = *(float*)((nint)(b) + 12);
        *(float*)((nint)(a) + 16) = *(float*)((nint)(b) + 16);
        *(float*)((nint)(a) + 20) = *(float*)((nint)(b) + 20);
        *(sbyte*)((nint)(a) + 24) = *(sbyte*)((nint)(b) + 24);
        *(sbyte*)((nint)(a) + 25) = *(sbyte*)((nint)(b) + 25);
        *(sbyte*)((nint)(a) + 26) = *(sbyte*)((nint)(b) + 26);
        *(short*)((nint)(a) + 28) = *(short*)((nint)(b) + 28);
        *(sbyte*)((nint)(a) + 30) = *(sbyte*)((nint)(b) + 30);
        *(sbyte*)((nint)(a) + 31) = *(sbyte*)((nint)(b) + 31);
        *(sbyte*)((nint)(a) + 32) = *(sbyte*)((nint)(b) + 32);
        *(sbyte*)((nint)(a) + 33) = *(sbyte*)((nint)(b) + 33);
        *(short*)((nint)(a) + 34) = *(short*)((nint)(b) + 34);
        *(sbyte*)((nint)(a) + 36) = *(sbyte*)((nint)(b) + 36);
        *(sbyte*)((nint)(a) + 37) = *(sbyte*)((nint)(b) + 37);
        *(short*)((nint)(a) + 38) = *(short*)((nint)(b) + 38);
        *(short*)((nint)(a) + 40) = *(short*)((nint)(b) + 40);
        *(sbyte*)((nint)(a) + 42) = *(sbyte*)((nint)(b) + 42);
        cjl(((ATL.af*)((nint)(a) + 44)), ((ATL.af*)((nint)(b) + 44)));
        return (a);
        
    }
    [System.Runtime.CompilerServices.SpecialName()]
    public static unsafe CTrkMaker* etm(CTrkMaker* a)
    {
        return (a);
        
    }
    public static unsafe void etn(CTrkMaker* a)
    {
    }
    [System.Runtime.CompilerServices.SpecialName()]
    public static unsafe _vars_track_detail* efy(_vars_track_detail* a, _vars_track_detail* b)
    {
        *(double*)(a) = *(double*)(b);
        *(double*)((nint)(a) + 8) = *(double*)((nint)(b) + 8);
        *(double*)((nint)(a) + 16) = *(double*)((nint)(b) + 16);
        *(double*)((nint)(a) + 24) = *(double*)((nint)(b) + 24);
        *(double*)((nint)(a) + 32) = *(double*)((nint)(b) + 32);
        *(double*)((nint)(a) + 40) = *(double*)((nint)(b) + 40);
        *(double*)((nint)(a) + 48) = *(double*)((nint)(b) + 48);
        ATL.CStringData* stringData;
        _vars_track_detail* nameField = ((_vars_track_detail*)((nint)(a) + 56));
        stringData = cjo((*(int*)((nint)(b) + 56) - 16));
        *(int*)(nameField) = ((int)((nint)(stringData) + 16));
        return (a);
        
    }
    [System.Runtime.CompilerServices.SpecialName()]
    public static unsafe ATL.n* cih(ATL.n* a, sbyte* pch, int nLength)
    {
        cii(((ATL.af*)(a)), pch, nLength, AfxGetStringManager());
        return (a);
        
    }
    public static unsafe _track_traction* euz(aw* a, int nIndex)
    {
        if (((nIndex >= 0)
                    && (nIndex < *(int*)((nint)(a) + 8))))
        {
            return ((_track_traction*)(((nIndex * 112) + *(int*)((nint)(a) + 4))));
        }
        AfxThrowInvalidArgException();
        return null;
        
    }
    public static unsafe void evb(aw* a, CArchive* __unnamed000)
    {
        if ((((~*(int*)((nint)(__unnamed000) + 24)) & 1)
                    != 0))
        {
            fae(__unnamed000, ((uint)(*(int*)((nint)(a) + 8))));
        }
        else
        {
            uint nNewSize;
            nNewSize = fad(__unnamed000);
            eie(a, ((int)(nNewSize)), (-1));
        }
        ewk(__unnamed000, ((_track_traction*)(*(int*)((nint)(a) + 4))), *(int*)((nint)(a) + 8));
    }
    public static unsafe _vars_track_material* evc(az* a, int nIndex)
    {
        if (((nIndex >= 0)
                    && (nIndex < *(int*)((nint)(a) + 8))))
        {
            return ((_vars_track_material*)(((nIndex * 28) + *(int*)((nint)(a) + 4))));
        }
        AfxThrowInvalidArgException();
        return null;
        
    }
    public static unsafe int evd(bf* a, _traction_tex_coord newElement)
    {
        int num;
        num = *(int*)((nint)(a) + 8);
        ewl(a, num, newElement);
        return num;
        
    }
    public static unsafe int eve(bt* a, VARS_TRACK_VERTICALOBJ* newElement)
    {
        int num;
        num = *(int*)((nint)(a) + 8);
        if ((num < 0))
        {
            AfxThrowInvalidArgException();
        }
        eeh(a, (num + 1), (-1));
        exa(((VARS_TRACK_VERTICALOBJ*)(((num * 32) + *(int*)((nint)(a) + 4)))),
                        newElement);
        return num;
        
    }
    public static unsafe int evf(bu* a)
    {
        return *(int*)((nint)(a) + 8);
        
    }
    public static unsafe int evg(bu* a, VARS_TRACK_INFIELDOBJ* newElement)
    {
        int num;
        num = *(int*)((nint)(a) + 8);
        if ((num < 0))
        {
            AfxThrowInvalidArgException();
        }
        eej(a, (num + 1), (-1));
        exb(((VARS_TRACK_INFIELDOBJ*)(((num * 40) + *(int*)((nint)(a) + 4)))),
                        newElement);
        return num;
        
    }
    public static unsafe VARS_TRACK_INFIELDOBJ* evh(bu* a, int nIndex)
    {
        if (((nIndex >= 0)
                    && (nIndex < *(int*)((nint)(a) + 8))))
        {
            return ((VARS_TRACK_INFIELDOBJ*)(((nIndex * 40) + *(int*)((nint)(a) + 4))));
        }
        AfxThrowInvalidArgException();
        return null;
        
    }
    public static unsafe int evi(bv* a)
    {
        return *(int*)((nint)(a) + 8);
        
    }
    public static unsafe int evj(bv* a, VARS_TRACK_OUTFIELDOBJ* newElement)
    {
        int num;
        num = *(int*)((nint)(a) + 8);
        if ((num < 0))
        {
            AfxThrowInvalidArgException();
        }
        eel(a, (num + 1), (-1));
        exc(((VARS_TRACK_OUTFIELDOBJ*)(((num * 44) + *(int*)((nint)(a) + 4)))),
                        newElement);
        return num;
        
    }
    public static unsafe VARS_TRACK_OUTFIELDOBJ* evk(bv* a, int nIndex)
    {
        if (((nIndex >= 0)
                    && (nIndex < *(int*)((nint)(a) + 8))))
        {
            return ((VARS_TRACK_OUTFIELDOBJ*)(((nIndex * 44) + *(int*)((nint)(a) + 4))));
        }
        AfxThrowInvalidArgException();
        return null;
        
    }
    public static unsafe void evn(ez* a, CArchive* __unnamed000)
    {
        if ((((~*(int*)((nint)(__unnamed000) + 24)) & 1)
                    != 0))
        {
            fae(__unnamed000, ((uint)(*(int*)((nint)(a) + 8))));
        }
        else
        {
            uint nNewSize;
            nNewSize = fad(__unnamed000);
            cxz(a, ((int)(nNewSize)), (-1));
        }
        ewr(__unnamed000, ((gmtr_write_material*)(*(int*)((nint)(a) + 4))), *(int*)((nint)(a) + 8));
    }
    public static unsafe int evp(iu* a)
    {
        return *(int*)((nint)(a) + 8);
        
    }
    public static unsafe int evq(iu* a, CGlObjTag* newElement)
    {
        int num;
        num = *(int*)((nint)(a) + 8);
        if ((num < 0))
        {
            AfxThrowInvalidArgException();
        }
        ews(a, (num + 1), (-1));
        etl(((CGlObjTag*)(((num * 48) + *(int*)((nint)(a) + 4)))), newElement);
        return num;
        
    }
    public static unsafe CGlObjTag* evr(iu* a, int nIndex)
    {
        if (((nIndex >= 0)
                    && (nIndex < *(int*)((nint)(a) + 8))))
        {
            return ((CGlObjTag*)(((nIndex * 48) + *(int*)((nint)(a) + 4))));
        }
        AfxThrowInvalidArgException();
        return null;
        
    }
    public static unsafe void evt(iu* a, CArchive* __unnamed000)
    {
        if ((((~*(int*)((nint)(__unnamed000) + 24)) & 1)
                    != 0))
        {
            fae(__unnamed000, ((uint)(*(int*)((nint)(a) + 8))));
        }
        else
        {
            uint nNewSize;
            nNewSize = fad(__unnamed000);
            ews(a, ((int)(nNewSize)), (-1));
        }
        ewv(__unnamed000, ((CGlObjTag*)(*(int*)((nint)(a) + 4))), *(int*)((nint)(a) + 8));
    }
    public static unsafe int evv(gz* a)
    {
        return *(int*)((nint)(a) + 8);
        
    }
    public static unsafe _vars_track_detail* evw(gz* a, int nIndex)
    {
        if (((nIndex >= 0)
                    && (nIndex < *(int*)((nint)(a) + 8))))
        {
            return ((_vars_track_detail*)(((nIndex * 64) + *(int*)((nint)(a) + 4))));
        }
        AfxThrowInvalidArgException();
        return null;
        
    }
    public static unsafe void evy(gz* a, CArchive* __unnamed000)
    {
        if ((((~*(int*)((nint)(__unnamed000) + 24)) & 1)
                    != 0))
        {
            fae(__unnamed000, ((uint)(*(int*)((nint)(a) + 8))));
        }
        else
        {
            uint nNewSize;
            nNewSize = fad(__unnamed000);
            ein(a, ((int)(nNewSize)), (-1));
        }
        ewx(__unnamed000, ((_vars_track_detail*)(*(int*)((nint)(a) + 4))), *(int*)((nint)(a) + 8));
    }
    public static unsafe int ewa(ha* a)
    {
        return *(int*)((nint)(a) + 8);
        
    }
    public static unsafe _vars_track_tso* ewb(ha* a, int nIndex)
    {
        if (((nIndex >= 0)
                    && (nIndex < *(int*)((nint)(a) + 8))))
        {
            return ((_vars_track_tso*)(((nIndex * 72) + *(int*)((nint)(a) + 4))));
        }
        AfxThrowInvalidArgException();
        return null;
        
    }
    public static unsafe void ewd(ha* a, CArchive* __unnamed000)
    {
        if ((((~*(int*)((nint)(__unnamed000) + 24)) & 1)
                    != 0))
        {
            fae(__unnamed000, ((uint)(*(int*)((nint)(a) + 8))));
        }
        else
        {
            uint nNewSize;
            nNewSize = fad(__unnamed000);
            eip(a, ((int)(nNewSize)), (-1));
        }
        ewz(__unnamed000, ((_vars_track_tso*)(*(int*)((nint)(a) + 4))), *(int*)((nint)(a) + 8));
    }
    public static unsafe void* ewh(CGlObjTag* a, uint b)
    {
        cdi(a);
        if (((b & 1U)
                    != 0U))
        {
            delete(((void*)(a)));
        }
        return ((void*)(a));
        
    }
    public static unsafe void ewk(CArchive* ar, _track_traction* pElements, int nCount)
    {
        if ((((~*(int*)((nint)(ar) + 24)) & 1)
                    != 0))
        {
            uint remaining;
            remaining = ((uint)(nCount));
            _track_traction* current;
            current = pElements;
            if (((uint)(nCount) > 0U))
            {
                do
                {
                    uint chunk;
                    if ((remaining < 19173961U))
                    {
                        chunk = remaining;
                    }
                    else
                    {
                        chunk = 19173961U;
                    }
                    uint byteCount = (chunk * 112);
                    fah(ar, ((void*)(current)), byteCount);
                    remaining = (remaining - chunk);
                    current = ((_track_traction*)((((int)(byteCount)) + ((nint)(current)))));
                }
                while ((remaining > 0U));
            }
        }
        else
        {
            uint remaining;
            remaining = ((uint)(nCount));
            _track_traction* current;
            current = pElements;
            if (((uint)(nCount) > 0U))
            {
                do
                {
                    uint chunk;
                    if ((remaining < 19173961U))
                    {
                        chunk = remaining;
                    }
                    else
                    {
                        chunk = 19173961U;
                    }
                    uint byteCount = (chunk * 112);
                    fag(ar, ((void*)(current)), byteCount);
                    remaining = (remaining - chunk);
                    current = ((_track_traction*)((((int)(byteCount)) + ((nint)(current)))));
                }
                while ((remaining > 0U));
            }
        }
    }
    public static unsafe void ewm(bt* a, int nIndex, VARS_TRACK_VERTICALOBJ* newElement)
    {
        if ((nIndex < 0))
        {
            AfxThrowInvalidArgException();
        }
        if ((nIndex >= *(int*)((nint)(a) + 8)))
        {
            eeh(a, (nIndex + 1), (-1));
        }
        exa(((VARS_TRACK_VERTICALOBJ*)(((nIndex * 32) + *(int*)((nint)(a) + 4)))),
                        newElement);
    }
    public static unsafe VARS_TRACK_INFIELDOBJ* ewn(bu* a, int nIndex)
    {
        if (((nIndex >= 0)
                    && (nIndex < *(int*)((nint)(a) + 8))))
        {
            return ((VARS_TRACK_INFIELDOBJ*)(((nIndex * 40) + *(int*)((nint)(a) + 4))));
        }
        AfxThrowInvalidArgException();
        return null;
        
    }
    public static unsafe void ewo(bu* a, int nIndex, VARS_TRACK_INFIELDOBJ* newElement)
    {
        if ((nIndex < 0))
        {
            AfxThrowInvalidArgException();
        }
        if ((nIndex >= *(int*)((nint)(a) + 8)))
        {
            eej(a, (nIndex + 1), (-1));
        }
        exb(((VARS_TRACK_INFIELDOBJ*)(((nIndex * 40) + *(int*)((nint)(a) + 4)))),
                        newElement);
    }
    public static unsafe VARS_TRACK_OUTFIELDOBJ* ewp(bv* a, int nIndex)
    {
        if (((nIndex >= 0)
                    && (nIndex < *(int*)((nint)(a) + 8))))
        {
            return ((VARS_TRACK_OUTFIELDOBJ*)(((nIndex * 44) + *(int*)((nint)(a) + 4))));
        }
        AfxThrowInvalidArgException();
        return null;
        
    }
    public static unsafe void ewq(bv* a, int nIndex, VARS_TRACK_OUTFIELDOBJ* newElement)
    {
        if ((nIndex < 0))
        {
            AfxThrowInvalidArgException();
        }
        if ((nIndex >= *(int*)((nint)(a) + 8)))
        {
            eel(a, (nIndex + 1), (-1));
        }
        exc(((VARS_TRACK_OUTFIELDOBJ*)(((nIndex * 44) + *(int*)((nint)(a) + 4)))),
                        newElement);
    }
    public static unsafe void ewr(CArchive* ar, gmtr_write_material* pElements, int nCount)
    {
        if ((((~*(int*)((nint)(ar) + 24)) & 1)
                    != 0))
        {
            uint remaining;
            remaining = ((uint)(nCount));
            gmtr_write_material* current;
            current = pElements;
            if (((uint)(nCount) > 0U))
            {
                do
                {
                    uint chunk;
                    if ((remaining < 1565221U))
                    {
                        chunk = remaining;
                    }
                    else
                    {
                        chunk = 1565221U;
                    }
                    uint byteCount = (chunk * 1372);
                    fah(ar, ((void*)(current)), byteCount);
                    remaining = (remaining - chunk);
                    current = ((gmtr_write_material*)((((int)(byteCount)) + ((nint)(current)))));
                }
                while ((remaining > 0U));
            }
        }
        else
        {
            uint remaining;
            remaining = ((uint)(nCount));
            gmtr_write_material* current;
            current = pElements;
            if (((uint)(nCount) > 0U))
            {
                do
                {
                    uint chunk;
                    if ((remaining < 1565221U))
                    {
                        chunk = remaining;
                    }
                    else
                    {
                        chunk = 1565221U;
                    }
                    uint byteCount = (chunk * 1372);
                    fag(ar, ((void*)(current)), byteCount);
                    remaining = (remaining - chunk);
                    current = ((gmtr_write_material*)((((int)(byteCount)) + ((nint)(current)))));
                }
                while ((remaining > 0U));
            }
        }
    }
    public static unsafe CGlObjTag* ewt(iu* a, int nIndex)
    {
        if (((nIndex >= 0)
                    && (nIndex < *(int*)((nint)(a) + 8))))
        {
            return ((CGlObjTag*)(((nIndex * 48) + *(int*)((nint)(a) + 4))));
        }
        AfxThrowInvalidArgException();
        return null;
        
    }
    public static unsafe void ewu(iu* a, int nIndex, CGlObjTag* newElement)
    {
        if ((nIndex < 0))
        {
            AfxThrowInvalidArgException();
        }
        if ((nIndex >= *(int*)((nint)(a) + 8)))
        {
            ews(a, (nIndex + 1), (-1));
        }
        etl(((CGlObjTag*)(((nIndex * 48) + *(int*)((nint)(a) + 4)))), newElement);
    }
    public static unsafe void ewv(CArchive* ar, CGlObjTag* pElements, int nCount)
    {
        if ((((~*(int*)((nint)(ar) + 24)) & 1)
                    != 0))
        {
            uint remaining;
            remaining = ((uint)(nCount));
            CGlObjTag* current;
            current = pElements;
            if (((uint)(nCount) > 0U))
            {
                do
                {
                    uint chunk;
                    if ((remaining < 44739242U))
                    {
                        chunk = remaining;
                    }
                    else
                    {
                        chunk = 44739242U;
                    }
                    uint byteCount = (chunk * 48);
                    fah(ar, ((void*)(current)), byteCount);
                    remaining = (remaining - chunk);
                    current = ((CGlObjTag*)((((int)(byteCount)) + ((nint)(current)))));
                }
                while ((remaining > 0U));
            }
        }
        else
        {
            uint remaining;
            remaining = ((uint)(nCount));
            CGlObjTag* current;
            current = pElements;
            if (((uint)(nCount) > 0U))
            {
                do
                {
                    uint chunk;
                    if ((remaining < 44739242U))
                    {
                        chunk = remaining;
                    }
                    else
                    {
                        chunk = 44739242U;
                    }
                    uint byteCount = (chunk * 48);
                    fag(ar, ((void*)(current)), byteCount);
                    remaining = (remaining - chunk);
                    current = ((CGlObjTag*)((((int)(byteCount)) + ((nint)(current)))));
                }
                while ((remaining > 0U));
            }
        }
    }
    public static unsafe _vars_track_detail* eww(gz* a, int nIndex)
    {
        if (((nIndex >= 0)
                    && (nIndex < *(int*)((nint)(a) + 8))))
        {
            return ((_vars_track_detail*)(((nIndex * 64) + *(int*)((nint)(a) + 4))));
        }
        AfxThrowInvalidArgException();
        return null;
        
    }
    public static unsafe void ewx(CArchive* ar, _vars_track_detail* pElements, int nCount)
    {
        if ((((~*(int*)((nint)(ar) + 24)) & 1)
                    != 0))
        {
            uint remaining;
            remaining = ((uint)(nCount));
            _vars_track_detail* current;
            current = pElements;
            if (((uint)(nCount) > 0U))
            {
                do
                {
                    uint chunk;
                    if ((remaining < 33554431U))
                    {
                        chunk = remaining;
                    }
                    else
                    {
                        chunk = 33554431U;
                    }
                    uint byteCount = (chunk * 64);
                    fah(ar, ((void*)(current)), byteCount);
                    remaining = (remaining - chunk);
                    current = ((_vars_track_detail*)((((int)(byteCount)) + ((nint)(current)))));
                }
                while ((remaining > 0U));
            }
        }
        else
        {
            uint remaining;
            remaining = ((uint)(nCount));
            _vars_track_detail* current;
            current = pElements;
            if (((uint)(nCount) > 0U))
            {
                do
                {
                    uint chunk;
                    if ((remaining < 33554431U))
                    {
                        chunk = remaining;
                    }
                    else
                    {
                        chunk = 33554431U;
                    }
                    uint byteCount = (chunk * 64);
                    fag(ar, ((void*)(current)), byteCount);
                    remaining = (remaining - chunk);
                    current = ((_vars_track_detail*)((((int)(byteCount)) + ((nint)(current)))));
                }
                while ((remaining > 0U));
            }
        }
    }
    public static unsafe _vars_track_tso* ewy(ha* a, int nIndex)
    {
        if (((nIndex >= 0)
                    && (nIndex < *(int*)((nint)(a) + 8))))
        {
            return ((_vars_track_tso*)(((nIndex * 72) + *(int*)((nint)(a) + 4))));
        }
        AfxThrowInvalidArgException();
        return null;
        
    }
    public static unsafe void ewz(CArchive* ar, _vars_track_tso* pElements, int nCount)
    {
        if ((((~*(int*)((nint)(ar) + 24)) & 1)
                    != 0))
        {
            uint remaining;
            remaining = ((uint)(nCount));
            _vars_track_tso* current;
            current = pElements;
            if (((uint)(nCount) > 0U))
            {
                do
                {
                    uint chunk;
                    if ((remaining < 29826161U))
                    {
                        chunk = remaining;
                    }
                    else
                    {
                        chunk = 29826161U;
                    }
                    uint byteCount = (chunk * 72);
                    fah(ar, ((void*)(current)), byteCount);
                    remaining = (remaining - chunk);
                    current = ((_vars_track_tso*)((((int)(byteCount)) + ((nint)(current)))));
                }
                while ((remaining > 0U));
            }
        }
        else
        {
            uint remaining;
            remaining = ((uint)(nCount));
            _vars_track_tso* current;
            current = pElements;
            if (((uint)(nCount) > 0U))
            {
                do
                {
                    uint chunk;
                    if ((remaining < 29826161U))
                    {
                        chunk = remaining;
                    }
                    else
                    {
                        chunk = 29826161U;
                    }
                    uint byteCount = (chunk * 72);
                    fag(ar, ((void*)(current)), byteCount);
                    remaining = (remaining - chunk);
                    current = ((_vars_track_tso*)((((int)(byteCount)) + ((nint)(current)))));
                }
                while ((remaining > 0U));
            }
        }
    }
    [System.Runtime.CompilerServices.SpecialName()]
    public static unsafe VARS_TRACK_VERTICALOBJ* exa(VARS_TRACK_VERTICALOBJ* a, VARS_TRACK_VERTICALOBJ* b)
    {
        cjl(((ATL.af*)(a)), ((ATL.af*)(b)));
        *(float*)((nint)(a) + 4) = *(float*)((nint)(b) + 4);
        *(float*)((nint)(a) + 8) = *(float*)((nint)(b) + 8);
        *(float*)((nint)(a) + 12) = *(float*)((nint)(b) + 12);
        *(float*)((nint)(a) + 16) = *(float*)((nint)(b) + 16);
        *(float*)((nint)(a) + 20) = *(float*)((nint)(b) + 20);
        *(float*)((nint)(a) + 24) = *(float*)((nint)(b) + 24);
        cjl(((ATL.af*)((nint)(a) + 28)), ((ATL.af*)((nint)(b) + 28)));
        return (a);
        
    }
    [System.Runtime.CompilerServices.SpecialName()]
    public static unsafe VARS_TRACK_INFIELDOBJ* exb(VARS_TRACK_INFIELDOBJ* a, VARS_TRACK_INFIELDOBJ* b)
    {
        cjl(((ATL.af*)(a)), ((ATL.af*)(b)));
        *(int*)((nint)(a) + 4) = *(int*)((nint)(b) + 4);
        *(float*)((nint)(a) + 8) = *(float*)((nint)(b) + 8);
        *(float*)((nint)(a) + 12) = *(float*)((nint)(b) + 12);
        *(float*)((nint)(a) + 16) = *(float*)((nint)(b) + 16);
        *(float*)((nint)(a) + 20) = *(float*)((nint)(b) + 20);
        *(float*)((nint)(a) + 24) = *(float*)((nint)(b) + 24);
        *(float*)((nint)(a) + 28) = *(float*)((nint)(b) + 28);
        cjl(((ATL.af*)((nint)(a) + 32)), ((ATL.af*)((nint)(b) + 32)));
        *(float*)((nint)(a) + 36) = *(float*)((nint)(b) + 36);
        return (a);
        
    }
    [System.Runtime.CompilerServices.SpecialName()]
    public static unsafe VARS_TRACK_OUTFIELDOBJ* exc(VARS_TRACK_OUTFIELDOBJ* a, VARS_TRACK_OUTFIELDOBJ* b)
    {
        cjl(((ATL.af*)(a)), ((ATL.af*)(b)));
        *(float*)((nint)(a) + 4) = *(float*)((nint)(b) + 4);
        *(float*)((nint)(a) + 8) = *(float*)((nint)(b) + 8);
        *(float*)((nint)(a) + 12) = *(float*)((nint)(b) + 12);
        *(float*)((nint)(a) + 16) = *(float*)((nint)(b) + 16);
        *(float*)((nint)(a) + 20) = *(float*)((nint)(b) + 20);
        *(float*)((nint)(a) + 24) = *(float*)((nint)(b) + 24);
        *(float*)((nint)(a) + 28) = *(float*)((nint)(b) + 28);
        *(float*)((nint)(a) + 32) = *(float*)((nint)(b) + 32);
        cjl(((ATL.af*)((nint)(a) + 36)), ((ATL.af*)((nint)(b) + 36)));
        *(float*)((nint)(a) + 40) = *(float*)((nint)(b) + 40);
        return (a);
        
    }
    public static double exj(double Angle)
    {
        Angle = (Angle + 1.570796325);
        if ((Angle < 0))
        {
            do
            {
                Angle = (bzl + Angle);
            }
            while ((Angle < 0));
        }
        Angle = (bzl - Angle);
        if ((Angle > 3.14159265))
        {
            Angle = (Angle - bzl);
        }
        return (Angle);
        
    }
    public static unsafe void exr(fr* a, CArchive* __unnamed000)
    {
        if ((((~*(int*)((nint)(__unnamed000) + 24)) & 1)
                    != 0))
        {
            fae(__unnamed000, ((uint)(*(int*)((nint)(a) + 8))));
        }
        else
        {
            uint nNewSize;
            nNewSize = fad(__unnamed000);
            daj(a, ((int)(nNewSize)), (-1));
        }
        eyc(__unnamed000, ((_lpline*)(*(int*)((nint)(a) + 4))), *(int*)((nint)(a) + 8));
    }
    public static unsafe int ext(je* a)
    {
        return *(int*)((nint)(a) + 8);
        
    }
    public static unsafe aiwe* exx(je* a, int nIndex)
    {
        if (((nIndex >= 0)
                    && (nIndex < *(int*)((nint)(a) + 8))))
        {
            return ((aiwe*)(((nIndex * 192) + *(int*)((nint)(a) + 4))));
        }
        AfxThrowInvalidArgException();
        return null;
        
    }
    public static unsafe void exz(je* a, CArchive* __unnamed000)
    {
        if ((((~*(int*)((nint)(__unnamed000) + 24)) & 1)
                    != 0))
        {
            fae(__unnamed000, ((uint)(*(int*)((nint)(a) + 8))));
        }
        else
        {
            uint nNewSize;
            nNewSize = fad(__unnamed000);
            exu(a, ((int)(nNewSize)), (-1));
        }
        eyf(__unnamed000, ((aiwe*)(*(int*)((nint)(a) + 4))), *(int*)((nint)(a) + 8));
    }
    public static unsafe void eyc(CArchive* ar, _lpline* pElements, int nCount)
    {
        if ((((~*(int*)((nint)(ar) + 24)) & 1)
                    != 0))
        {
            uint remaining;
            remaining = ((uint)(nCount));
            _lpline* current;
            current = pElements;
            if (((uint)(nCount) > 0U))
            {
                do
                {
                    uint chunk;
                    if ((remaining < 89478485U))
                    {
                        chunk = remaining;
                    }
                    else
                    {
                        chunk = 89478485U;
                    }
                    uint byteCount = (chunk * 24);
                    fah(ar, ((void*)(current)), byteCount);
                    remaining = (remaining - chunk);
                    current = ((_lpline*)((((int)(byteCount)) + ((nint)(current)))));
                }
                while ((remaining > 0U));
            }
        }
        else
        {
            uint remaining;
            remaining = ((uint)(nCount));
            _lpline* current;
            current = pElements;
            if (((uint)(nCount) > 0U))
            {
                do
                {
                    uint chunk;
                    if ((remaining < 89478485U))
                    {
                        chunk = remaining;
                    }
                    else
                    {
                        chunk = 89478485U;
                    }
                    uint byteCount = (chunk * 24);
                    fag(ar, ((void*)(current)), byteCount);
                    remaining = (remaining - chunk);
                    current = ((_lpline*)((((int)(byteCount)) + ((nint)(current)))));
                }
                while ((remaining > 0U));
            }
        }
    }
    public static unsafe aiwe* eyd(je* a, int nIndex)
    {
        if (((nIndex >= 0)
                    && (nIndex < *(int*)((nint)(a) + 8))))
        {
            return ((aiwe*)(((nIndex * 192) + *(int*)((nint)(a) + 4))));
        }
        AfxThrowInvalidArgException();
        return null;
        
    }
    public static unsafe void eyf(CArchive* ar, aiwe* pElements, int nCount)
    {
        if ((((~*(int*)((nint)(ar) + 24)) & 1)
                    != 0))
        {
            uint remaining;
            remaining = ((uint)(nCount));
            aiwe* current;
            current = pElements;
            if (((uint)(nCount) > 0U))
            {
                do
                {
                    uint chunk;
                    if ((remaining < 11184810U))
                    {
                        chunk = remaining;
                    }
                    else
                    {
                        chunk = 11184810U;
                    }
                    uint byteCount = (chunk * 192);
                    fah(ar, ((void*)(current)), byteCount);
                    remaining = (remaining - chunk);
                    current = ((aiwe*)((((int)(byteCount)) + ((nint)(current)))));
                }
                while ((remaining > 0U));
            }
        }
        else
        {
            uint remaining;
            remaining = ((uint)(nCount));
            aiwe* current;
            current = pElements;
            if (((uint)(nCount) > 0U))
            {
                do
                {
                    uint chunk;
                    if ((remaining < 11184810U))
                    {
                        chunk = remaining;
                    }
                    else
                    {
                        chunk = 11184810U;
                    }
                    uint byteCount = (chunk * 192);
                    fag(ar, ((void*)(current)), byteCount);
                    remaining = (remaining - chunk);
                    current = ((aiwe*)((((int)(byteCount)) + ((nint)(current)))));
                }
                while ((remaining > 0U));
            }
        }
    }
    public static unsafe int eyi(jj* a)
    {
        return *(int*)((nint)(a) + 8);
        
    }
    public static unsafe _gplcam* eyk(jj* a, int nIndex)
    {
        if (((nIndex >= 0)
                    && (nIndex < *(int*)((nint)(a) + 8))))
        {
            return ((_gplcam*)(((nIndex * 56) + *(int*)((nint)(a) + 4))));
        }
        AfxThrowInvalidArgException();
        return null;
        
    }
    public static unsafe void eym(jj* a, CArchive* __unnamed000)
    {
        if ((((~*(int*)((nint)(__unnamed000) + 24)) & 1)
                    != 0))
        {
            fae(__unnamed000, ((uint)(*(int*)((nint)(a) + 8))));
        }
        else
        {
            uint nNewSize;
            nNewSize = fad(__unnamed000);
            eyo(a, ((int)(nNewSize)), (-1));
        }
        eyr(__unnamed000, ((_gplcam*)(*(int*)((nint)(a) + 4))), *(int*)((nint)(a) + 8));
    }
    public static unsafe _gplcam* eyp(jj* a, int nIndex)
    {
        if (((nIndex >= 0)
                    && (nIndex < *(int*)((nint)(a) + 8))))
        {
            return ((_gplcam*)(((nIndex * 56) + *(int*)((nint)(a) + 4))));
        }
        AfxThrowInvalidArgException();
        return null;
        
    }
    public static unsafe void eyr(CArchive* ar, _gplcam* pElements, int nCount)
    {
        if ((((~*(int*)((nint)(ar) + 24)) & 1)
                    != 0))
        {
            uint remaining;
            remaining = ((uint)(nCount));
            _gplcam* current;
            current = pElements;
            if (((uint)(nCount) > 0U))
            {
                do
                {
                    uint chunk;
                    if ((remaining < 38347922U))
                    {
                        chunk = remaining;
                    }
                    else
                    {
                        chunk = 38347922U;
                    }
                    uint byteCount = (chunk * 56);
                    fah(ar, ((void*)(current)), byteCount);
                    remaining = (remaining - chunk);
                    current = ((_gplcam*)((((int)(byteCount)) + ((nint)(current)))));
                }
                while ((remaining > 0U));
            }
        }
        else
        {
            uint remaining;
            remaining = ((uint)(nCount));
            _gplcam* current;
            current = pElements;
            if (((uint)(nCount) > 0U))
            {
                do
                {
                    uint chunk;
                    if ((remaining < 38347922U))
                    {
                        chunk = remaining;
                    }
                    else
                    {
                        chunk = 38347922U;
                    }
                    uint byteCount = (chunk * 56);
                    fag(ar, ((void*)(current)), byteCount);
                    remaining = (remaining - chunk);
                    current = ((_gplcam*)((((int)(byteCount)) + ((nint)(current)))));
                }
                while ((remaining > 0U));
            }
        }
    }
    public static unsafe void eyz(CZ3se* a)
    {
        eza(a, 0);
    }
    public static unsafe void ezi(CZ3sm* a)
    {
        eza(((CZ3se*)(a)), 1);
    }
    public static unsafe void ezj(ag* a, int nIndex, CGlMaterial* newElement)
    {
        if (((nIndex >= 0)
                    && (nIndex < *(int*)((nint)(a) + 8))))
        {
            cuq(((CGlMaterial*)(((nIndex * 376) + *(int*)((nint)(a) + 4)))), newElement);
        }
        else
        {
            AfxThrowInvalidArgException();
        }
    }
    public static unsafe int ezk(ak* a)
    {
        return *(int*)((nint)(a) + 8);
        
    }
    public static unsafe void ezn(jk* a, sbyte* key, int newValue)
    {
        (*ezr(a, key)) = newValue;
    }
    [System.Runtime.CompilerServices.SpecialName()]
    public static unsafe jk.CAssoc* ezy(jk.CAssoc* a, sbyte* key)
    {
        cih(((ATL.n*)(a)), key);
        return (a);
        
    }
    [System.Runtime.CompilerServices.SpecialName()]
    public static unsafe jk.CPair* ezz(jk.CPair* a, sbyte* keyval)
    {
        cih(((ATL.n*)(a)), keyval);
        return (a);
        
    }
}
