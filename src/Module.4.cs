using System;

internal unsafe partial class Module
{
    public static int* dgq (bs* array, int n_index)
    {
		if (n_index >= 0 && n_index < array->m_n_size) 
		{
			return array->m_p_data + n_index;
		}
		else 
		{
			AfxThrowInvalidArgException();
			return null;	
		}

    }
    public static void dgs (bs* array, CArchive* p_ar)
    {
		if ((p_ar->m_n_mode & 1) == 0)
		{
			fae(p_ar, (uint)array->m_n_size);
		}
		else
		{
			uint n_old_size = fad(p_ar);
			dgp(array, (int)n_old_size, -1);
		}
		SerializeInts(p_ar, array->m_p_data, array->m_n_size);

    }
    public static void dgy(CArchive* p_ar, CGlPointArray** p_elements, int n_count)
    {
		if ((p_ar->m_n_mode & 1) == 0)
		{
			uint n_count_1 = (uint)n_count;
			CGlPointArray** pElements_1 = p_elements;
            uint n_bytes;
            while (n_count_1 > 0)
            {
                if (536870911U < n_count_1)
                {
                    n_bytes = 536870911U;
                }
                else
                {
                    n_bytes = n_count_1;
                }
                fah(p_ar, pElements_1, n_bytes << 2);
                n_count_1 -= n_bytes;
                pElements_1 = (CGlPointArray**)((uint)pElements_1 + (n_bytes << 2));
            }
        }
        else
        {
			uint n_count_2 = (uint)n_count;
			CGlPointArray** pElements_2 = p_elements;
            uint n_bytes_1;
            while (n_count_2 > 0)
            {
                if (536870911U < n_count_2)
                {
                    n_bytes_1 = 536870911U;
                }
                else
                {
                    n_bytes_1 = n_count_2;
                }
                fag(p_ar, pElements_2, n_bytes_1 << 2);
                n_count_2 -= n_bytes_1;
                pElements_2 = (CGlPointArray**)((uint)pElements_2 + (n_bytes_1 << 2));
            }
        }
    }
    public static void dgz(CArchive* p_ar, CMtsObj* p_elements, int n_count)
    {
		if ((p_ar->m_n_mode & 1) == 0)
		{
			uint n_count_1 = (uint)n_count;
			CMtsObj* pElements_1 = p_elements;
            uint n_bytes;
            while (n_count_1 > 0)
            {
                if (5263440U < n_count_1)
                {
                    n_bytes = 5263440U;
                }
                else
                {
                    n_bytes = n_count_1;
                }
                fah(p_ar, pElements_1, n_bytes * 408U);
                n_count_1 -= n_bytes;
                pElements_1 = (CMtsObj*)((uint)pElements_1 + n_bytes * 408U);
            }
        }
        else
        {
			uint n_count_2 = (uint)n_count;
			CMtsObj* pElements_2 = p_elements;
            uint n_bytes_1;
            while (n_count_2 > 0)
            {
                if (5263440U < n_count_2)
                {
                    n_bytes_1 = 5263440U;
                }
                else
                {
                    n_bytes_1 = n_count_2;
                }
                fag(p_ar, pElements_2, n_bytes_1 * 408U);
                n_count_2 -= n_bytes_1;
                pElements_2 = (CMtsObj*)((uint)pElements_2 + n_bytes_1 * 408U);
            }
        }
    }
    public static void dha(CArchive* p_ar, _mts_asm* p_elements, int n_count)
    {
		if ((p_ar->m_n_mode & 1) == 0)
		{
			uint n_count_1 = (uint)n_count;
			_mts_asm* pElements_1 = p_elements;
            uint n_bytes;
            while (n_count_1 > 0)
            {
                if (33554431U < n_count_1)
                {
                    n_bytes = 33554431U;
                }
                else
                {
                    n_bytes = n_count_1;
                }
                fah(p_ar, pElements_1, n_bytes << 6);
                n_count_1 -= n_bytes;
                pElements_1 = (_mts_asm*)((uint)pElements_1 + (n_bytes << 6));
            }
        }
        else
        {
			uint n_count_2 = (uint)n_count;
			_mts_asm* pElements_2 = p_elements;
            uint n_bytes_1;
            while (n_count_2 > 0)
            {
                if (33554431U < n_count_2)
                {
                    n_bytes_1 = 33554431U;
                }
                else
                {
                    n_bytes_1 = n_count_2;
                }
                fag(p_ar, pElements_2, n_bytes_1 << 6);
                n_count_2 -= n_bytes_1;
                pElements_2 = (_mts_asm*)((uint)pElements_2 + (n_bytes_1 << 6));
            }
        }
    }
    public static int* dhb (bs* array, int n_index)
    {
		if (n_index >= 0 && n_index < array->m_n_size) 
		{
			return array->m_p_data + n_index;
		}
		else 
		{
			AfxThrowInvalidArgException();
			return null;	
		}

    }
    public static ATL.n* dhc (CStringArray* array, int n_index)
    {
		if (n_index >= 0 && n_index < *((int *)array+2)) 
		{
			return (ATL.n*)(*((int *)array+1) + n_index * 4);
		}
		else 
		{
			AfxThrowInvalidArgException();
			return null;	
		}

    }
    public static ATL.n* dhd (CStringArray* array, int n_index)
    {
		if (n_index >= 0 && n_index < *((int *)array+2)) 
		{
			return (ATL.n*)(*((int *)array+1) + n_index * 4);
		}
		else 
		{
			AfxThrowInvalidArgException();
			return null;	
		}

    }
    public static CWinApp* AfxGetApp()
    {
        return AfxGetModuleState()->m_p_cur_win_app;
    }
    public static void dhi(gm* array)
    {
        fbv((CPtrArray*)array);
    }
    public static void dhm(CN5Root* root)
    {
        dhn(root, 0, 0, null, null);
    }
    public static uint dho(CN5Root* root, sbyte *ptr, int level, CN5Obj* pParent, gm* pObjArray)
    {
        uint count;
        uint processed;
        sbyte *start = ptr;

        count = *((uint *)ptr);
        ptr += 4;
        if (count > 0)
        {
            ptr += 4;
            for (processed = 0; processed < count; processed += 1)
            {
                uint offset;
                uint read;

                offset = (uint)(ptr - root->m_p_obj);
                read = dhn(root, offset, level, pParent, pObjArray);
                if (read == 0)
                {
                    break;
                }
                ptr += read;
            }
        }
        return (uint)(ptr - start);
    }
    public static uint dhp(CN5Root* root, sbyte *ptr, int level, CN5Obj* pParent, gm* pObjArray)
    {
        uint offset;

        offset = (uint)(ptr - root->m_p_obj);
        return dhn(root, offset, level, pParent, pObjArray);
    }
    public static void dhv(CN5Root* root, CN5Obj* obj, CN5Obj* pParent, gm* Array)
    {
        obj->m_p_owner = root;
        if (pParent != null)
        {
            fbw((CPtrArray*)&pParent->m_Children, pParent->m_Children.m_n_size, obj);
        }
        if (Array != null)
        {
            fbw((CPtrArray*)Array, Array->m_n_size, obj);
        }
        obj->m_p_parent = pParent;
        fbw((CPtrArray*)&root->m_TempObjects, root->m_TempObjects.m_n_size, obj);
    }
    public static int dhy(gm* array, CN5Obj* newElement)
    {
        int r;
        r = array->m_n_size;
        fbw((CPtrArray*)array, r, newElement);
        return r;
    }
    public static CN5Obj** dhz(gm* array, int nIndex)
    {
		if (nIndex >= 0 && nIndex < array->m_n_size) 
		{
			return array->m_p_data + nIndex;
		}
		else 
		{
			AfxThrowInvalidArgException();
			return null;	
		}

    }
    public static void dic(bl* map, uint key, ATL.n* new_value)
    {
        cjl((ATL.af*)dit(map, key), (ATL.af*)new_value);
    }
    public static void dih(bm* map, uint key, uint new_value)
    {
        *dix(map, key) = new_value;
    }
    public static void dim(bn* map, sbyte *key, uint new_value)
    {
        *dja(map, key) = new_value;
    }
    public static void diw(CArchive* p_ar, uint* p_elements, int n_count)
    {
		if ((p_ar->m_n_mode & 1) == 0)
		{
			uint n_count_1 = (uint)n_count;
			uint* pElements_1 = p_elements;
            uint n_bytes;
            while (n_count_1 > 0)
            {
                if (536870911U < n_count_1)
                {
                    n_bytes = 536870911U;
                }
                else
                {
                    n_bytes = n_count_1;
                }
                fah(p_ar, pElements_1, n_bytes << 2);
                n_count_1 -= n_bytes;
                pElements_1 = (uint*)((uint)pElements_1 + (n_bytes << 2));
            }
        }
        else
        {
			uint n_count_2 = (uint)n_count;
			uint* pElements_2 = p_elements;
            uint n_bytes_1;
            while (n_count_2 > 0)
            {
                if (536870911U < n_count_2)
                {
                    n_bytes_1 = 536870911U;
                }
                else
                {
                    n_bytes_1 = n_count_2;
                }
                fag(p_ar, pElements_2, n_bytes_1 << 2);
                n_count_2 -= n_bytes_1;
                pElements_2 = (uint*)((uint)pElements_2 + (n_bytes_1 << 2));
            }
        }
    }
    public static uint djj(uint key)
    {
        return key >> 4;
    }
    public static int djk(uint* pElement1, uint* pElement2)
    {
        return *pElement1 == *pElement2 ? 1 : 0;
    }
    public static bm.CAssoc* djq(bm.CAssoc* assoc, uint key)
    {
        assoc->m_key = key;
        return assoc;
    }
    public static bn.CAssoc* djr(bn.CAssoc* assoc, sbyte *key)
    {
        cih(&assoc->m_key, key);
        return assoc;
    }
    public static bm.CPair* djt(bm.CPair* pair, uint keyval)
    {
        pair->m_key = keyval;
        return pair;
    }
    public static bn.CPair* dju(bn.CPair* pair, sbyte *keyval)
    {
        cih(&pair->m_key, keyval);
        return pair;
    }
    public static int djv(CPtrArray* array)
    {
        return array->m_n_size;
    }
    public static void dka(CN5ObjSh* obj)
    {
    }
    public static uint dkb(CN5ObjSh* obj)
    {
        uint rv;
        rv = 4;
        return rv;
    }
    public static void dkc(CN5ObjEm* obj)
    {
    }
    public static uint dkd(CN5ObjEm* obj)
    {
        uint rv;
        rv = 8;
        return rv;
    }
    public static uint dkh(CN5Obj* obj, sbyte *ptr, gm* pObjArray)
    {
        return dho(obj->m_p_owner, ptr, obj->m_n_obj_type, obj, pObjArray);
    }
    public static uint dki(CN5Obj* obj, sbyte *ptr, gm* pObjArray)
    {
        return dhp(obj->m_p_owner, ptr, obj->m_n_obj_type, obj, pObjArray);
    }
    public static void dkj(CN5Obj* obj, sbyte *the_name)
    {
    }
    public static ATL.n* dkk(CN5Obj* obj, ATL.n* rv)
    {
        cih(rv, fci((type_info*)__RTtypeid(obj)));
        return rv;
    }
    public static uint dkm(CN5Obj* obj, void *ptr, uint len)
    {
        return dhr(obj->m_p_owner, ptr, len);
    }
    public static uint dkn(CN5Obj* obj, uint len)
    {
        return dhs(obj->m_p_owner, len);
    }
    public static uint dkr(CN5Obj* obj, sbyte *ptr, ATL.n* String)
    {
        uint len;
        int l;

        len = *((uint *)ptr);
        ptr += 4;
        if (len > 0)
        {
            if (ptr == null)
            {
                l = 0;
            }
            else
            {
                l = (int)strlen(ptr);
            }
            cjm((ATL.af*)String, ptr, l);
        }
        return len + 4;
    }
    public static void dkw(CN5ObjTk* obj)
    {
    }
    public static void dld(CN5ObjSg* obj)
    {
    }
    public static void dlf(CN5ObjSg* obj, int arc_type, double user_length, double angle_change)
    {
        obj->m_n_arc_type = arc_type;
        obj->m_d_user_length = user_length;
        obj->m_d_user_angle_change = angle_change;
        obj->m_d_radius = 0;
        if (arc_type == 1 && angle_change != 0)
        {
            double radius;
            double start_angle;

            radius = user_length / angle_change;
            obj->m_d_radius = radius;
            start_angle = obj->m_d_start_bearing - 1.5707963250000001;
            obj->m_d_end_x = obj->m_d_start_pt_x - Math.Cos(start_angle) * radius + Math.Cos(start_angle + angle_change) * radius;
            obj->m_d_end_y = obj->m_d_start_pt_y - Math.Sin(start_angle) * radius + Math.Sin(start_angle + angle_change) * radius;
        }
        else
        {
            obj->m_d_end_x = Math.Cos(obj->m_d_start_bearing) * user_length + obj->m_d_start_pt_x;
            obj->m_d_end_y = Math.Sin(obj->m_d_start_bearing) * user_length + obj->m_d_start_pt_y;
        }
        obj->m_d_end_bearing = obj->m_d_start_bearing + angle_change;
        if (obj->m_d_end_bearing < 0)
        {
            do
            {
                obj->m_d_end_bearing = obj->m_d_end_bearing + auj;
            }
            while (obj->m_d_end_bearing < 0);
        }
        if (obj->m_d_end_bearing > auj)
        {
            do
            {
                obj->m_d_end_bearing = obj->m_d_end_bearing - auj;
            } while (obj->m_d_end_bearing > auj);
        }
    }
    public static void dll(CN5ObjXs* obj)
    {
    }
    public static void dlu(CN5ObjAp* obj)
    {
    }
    public static uint dlz(CN5ObjTx* obj)
    {
        sbyte *ptr;
        int l;

        ptr = (sbyte*)*((int *)obj + 1) + 4;
        if (ptr == null)
        {
            l = 0;
        }
        else
        {
            l = (int)strlen(ptr);
        }
        cjm((ATL.af*)&obj->m_tool_name, ptr, l);
        ptr = ptr + strlen(ptr) + 1;
        if (*((int *)obj + 18) == 2)
        {
            ptr += 1;
        }
        return (uint)(ptr - (sbyte*)*((int *)obj + 1));
    }
    public static void dma(CN5ObjTx* obj)
    {
    }
    public static void dmh(CN5ObjTu* obj)
    {
    }
    public static void dmo(CN5ObjFs* obj)
    {
    }
    public static void dmv(CN5ObjWs* obj, CN5ObjSg* pSg, float lng_f, float lat_f, float offset, float* x, float* y, float* z)
    {
        dss(pSg, lng_f, lat_f + offset, x, y, z, obj->m_byte_3c, (float)(obj->m_start_elevation + offset), (float)(obj->m_end_elevation + offset));
    }
    public static void dmw(CN5ObjWs* obj)
    {
    }
    public static uint dnb(CN5ObjTo* obj)
    {
        sbyte *ptr;
        int l0, l1;

        int n0, n1;

        ptr = (sbyte*)*((int *)obj + 1);
        n0 = *((int *)ptr);
        ptr += 4;
        if (ptr == null)
        {
            l0 = 0;
        }
        else
        {
            l0 = (int)strlen(ptr);
        }
        cjm((ATL.af*)&obj->m_tool_name, ptr, l0);
        ptr += n0;
        n1 = *((int *)ptr);
        ptr += 4;
        if (ptr == null)
        {
            l1 = 0;
        }
        else
        {
            l1 = (int)strlen(ptr);
        }
        cjm((ATL.af*)&obj->m_2c, ptr, l1);
        ptr += n1;
        if (*((int *)obj + 18) == 3)
        {
            if (*ptr == 1)
            {
                *((int *)obj + 27) = 1;
            }
            ptr += 1;
        }
        return (uint)(ptr - (sbyte*)*((int *)obj + 1));
    }
    public static void dnc(CN5ObjTo* obj)
    {
    }
    public static void dni(CN5ObjRo* obj)
    {
    }
    public static void dno(CN5ObjTd* obj)
    {
    }
    public static void dnu(CN5ObjLw* obj)
    {
    }
    public static void doa(CN5ObjGm* obj, CN5Obj* pObj)
    {
    }
    public static void doc(CN5ObjGm* obj)
    {
    }
    public static uint doh(CN5ObjEm* obj)
    {
        return 0;
    }
    public static void doi(CN5ObjEm* obj)
    {
    }
    public static void dop(CN5ObjSw* obj)
    {
    }
    public static uint dow(CN5Obj* obj, sbyte *ptr, uint* l)
    {
        *l = *((uint *)ptr);
        return 4;
    }
    public static void dpb(CN5ObjVl* obj)
    {
    }
    public static void dpk(CN5ObjTs* obj)
    {
    }
    public static void dpq(CN5ObjTl* obj)
    {
    }
    public static uint dqa(CN5ObjGp* obj)
    {
        sbyte *ptr;

        ptr = (sbyte*)*((int *)obj + 1) + 56;
        ptr += dho(obj->m_p_owner, ptr, obj->m_n_obj_type, (CN5Obj*)obj, null);
        return (uint)(ptr - (sbyte*)*((int *)obj + 1));
    }
    public static void dqb(CN5ObjGp* obj)
    {
    }
    public static uint dqg(CN5ObjSh* obj)
    {
        sbyte *ptr;
        int l;
        uint i;

        ptr = (sbyte*)*((int *)obj + 1);
        uint n_len;
        n_len = *((uint *)ptr);
        ptr = ptr + 4;
        if (n_len > 0)
        {
            if (ptr == null)
            {
                l = 0;
            }
            else
            {
                l = (int)strlen(ptr);
            }
            cjm ((ATL.af*)&obj->m_name, ptr, l);
        }
        ptr += n_len + 8;
        for (i = 2; i > 0; i -= 1)
        {
            ptr += dhp(obj->m_p_owner, ptr, obj->m_n_obj_type, (CN5Obj*)obj, null);
        }
        return (uint)(ptr - (sbyte*)*((int *)obj + 1));
    }
    public static void dqh(CN5ObjSh* obj)
    {
    }
    public static void dqj(CN5Obj* obj)
    {
    }
    public static void dqk(CN5ObjSg* obj)
    {
        int num_facets;
        int i;

        num_facets = obj->m_i_num_facets;
        if (num_facets <= 0)
        {
            AfxThrowInvalidArgException();
        }
        if (obj->m_d_radius != 0)
        {
            double start_angle;
            double centre_x;
            double centre_y;
            double end_angle;

            start_angle = obj->m_d_start_bearing - 1.5707963250000001;
            centre_x = obj->m_d_start_pt_x - Math.Cos(start_angle) * obj->m_d_radius;
            centre_y = obj->m_d_start_pt_y - Math.Sin(start_angle) * obj->m_d_radius;
            end_angle = obj->m_d_user_angle_change + start_angle;
            obj->m_d_end_x = Math.Cos(end_angle) * obj->m_d_radius + centre_x;
            obj->m_d_end_y = Math.Sin(end_angle) * obj->m_d_radius + centre_y;
        }
        for (i = 1; i < num_facets; i += 1)
        {
            if (i >= obj->m_gl_facet_points.m_n_size)
            {
                AfxThrowInvalidArgException();
            }
            float* point = (float*)(*(int*)((byte*)&obj->m_gl_facet_points + 4) + i * 112 + 12);
            dss(obj, (float)(obj->m_d_user_length * i / num_facets), 0, point, point + 1, point + 2, 0, 0, 0);
        }
    }
    public static void dqx(CN5ObjAn* obj)
    {
    }
    public static void dqy(CN5ObjAn* obj)
    {
    }
    public static uint drc(CN5ObjTf* obj)
    {
        sbyte *ptr;

        ptr = (sbyte*)*((int *)obj + 1) + 104;
        ptr += dhp(obj->m_p_owner, ptr, obj->m_n_obj_type, (CN5Obj*)obj, null);
        return (uint)(ptr - (sbyte*)*((int *)obj + 1));
    }
    public static void drd(CN5ObjTf* obj)
    {
    }
    public static void dre(CN5ObjTf* obj)
    {
    }
    public static void drj(CN5ObjFn* obj)
    {
    }
    public static void drk(CN5ObjFn* obj)
    {
    }
    public static uint dro(CN5ObjPo* obj)
    {
        uint n; 
        sbyte *ptr; 
        uint result;
        uint i;

        ptr = (sbyte*)*((int *)obj + 1) + 4;
        ptr += dhp(obj->m_p_owner, ptr, obj->m_n_obj_type, (CN5Obj*)obj, null) + 4;
        n = *((uint *)ptr);
        ptr += 4;
        n >>= 2;
        if (0 < n)
        {
            for (i = n; i > 0; i -= 1)
            {
                result = *((uint *)ptr);
                ptr += 4;
                fbh((CDWordArray*)&obj->m_facets, obj->m_facets.m_n_size, result);
            }
        }
        return (uint)(ptr - (sbyte*)*((int *)obj + 1));
    }
    public static void drp(CN5ObjPo* obj)
    {
    }
    public static void drq(CN5ObjPo* obj)
    {
    }
    public static void drv(CN5ObjMl* obj)
    {
    }
    public static void drw(CN5ObjMl* obj)
    {
    }
    public static uint dsa(CN5ObjSl* obj)
    {
        sbyte *ptr;

        ptr = (sbyte*)*((int *)obj + 1) + 131;
        ptr += dhp(obj->m_p_owner, ptr, obj->m_n_obj_type, (CN5Obj*)obj, null);
        return (uint)(ptr - (sbyte*)*((int *)obj + 1));
    }
    public static void dsb(CN5ObjSl* obj)
    {
    }
    public static void dsc(CN5ObjSl* obj)
    {
    }
    public static uint dsg(CN5ObjBl* obj)
    {
        sbyte *ptr;

        ptr = (sbyte*)*((int *)obj + 1) + 104;
        ptr += dhp(obj->m_p_owner, ptr, obj->m_n_obj_type, (CN5Obj*)obj, null);
        return (uint)(ptr - (sbyte*)*((int *)obj + 1));
    }
    public static void dsh(CN5ObjBl* obj)
    {
    }
    public static void dsi(CN5ObjBl* obj)
    {
    }
    public static void dsn(CN5ObjNo* obj)
    {
    }
    public static void dso(CN5ObjNo* obj)
    {
    }
    public static void dsp(CN5ObjXs* obj, double Length, double radius)
    {
        double v5;
        double v6;
        double v7;

        v7 = obj->m_end_bearing - obj->m_start_bearing;
        v6 = obj->m_d_2c_offset * Length;
        obj->m_d_css = v6;
        v5 = v7 * 3 - v6 * 3 - (*(double*)((byte*)obj + 180) - obj->m_d_2c_offset) * Length;
        obj->m_d_css_sapprx = v5;
        obj->m_d_lss_deflection = v7 - v5 - v6;
    }

    public static bool clh(ATL.n* str1, ATL.n* str2)
    {
        int strs2;
        strs2 = *(int *)str2;
        return _mbscmp(*(int *)str1, strs2) == 0;
    }
    public static void dta(av* array, CArchive* p_ar)
    {
        if ((p_ar->m_n_mode & 1) == 0)
        {
            fae(p_ar, (uint)array->m_n_size);
        }
        else
        {
            uint n_old_size = fad(p_ar);
            dvq(array, (int)n_old_size, -1);
        }
        SerializeElements(p_ar, array->m_p_data, array->m_n_size);
    }
    public static int dtc(ba* array)
    {
        return array->m_n_size;
    }
    public static _vars_track_bump_ref* dte(ba* array, int nIndex)
    {
        if (nIndex >= 0 && nIndex < array->m_n_size)
        {
            return array->m_p_data + nIndex;
        }
        AfxThrowInvalidArgException();
        return null;
    }
    public static void dtg(ba* array, CArchive* p_ar)
    {
        if ((p_ar->m_n_mode & 1) == 0)
        {
            fae(p_ar, (uint)array->m_n_size);
        }
        else
        {
            uint n_old_size = fad(p_ar);
            dvs(array, (int)n_old_size, -1);
        }
        SerializeElements(p_ar, array->m_p_data, array->m_n_size);
    }
    public static int dti(bb* array)
    {
        return array->m_n_size;
    }
    public static _vars_track_bump_scale* dtk(bb* array, int nIndex)
    {
        if (nIndex >= 0 && nIndex < array->m_n_size)
        {
            return array->m_p_data + nIndex;
        }
        AfxThrowInvalidArgException();
        return null;
    }
    public static void dtm(bb* array, CArchive* p_ar)
    {
        if ((p_ar->m_n_mode & 1) == 0)
        {
            fae(p_ar, (uint)array->m_n_size);
        }
        else
        {
            uint n_old_size = fad(p_ar);
            dvw(array, (int)n_old_size, -1);
        }
        SerializeElements(p_ar, array->m_p_data, array->m_n_size);
    }
    public static void dtp(bc* array, CArchive* p_ar)
    {
        if ((p_ar->m_n_mode & 1) == 0)
        {
            fae(p_ar, (uint)array->m_n_size);
        }
        else
        {
            uint n_old_size = fad(p_ar);
            dwa(array, (int)n_old_size, -1);
        }
        SerializeElements(p_ar, array->m_p_data, array->m_n_size);
    }

    public static int dtr(bd* array)
    {
        return array->m_n_size;
    }
    public static _vars_track_bump_defs* dtt(bd* array, int nIndex)
    {
        if (nIndex >= 0 && nIndex < array->m_n_size)
        {
            return array->m_p_data + nIndex;
        }
        AfxThrowInvalidArgException();
        return null;
    }
    public static void dtv(bd* array, CArchive* p_ar)
    {
        if ((p_ar->m_n_mode & 1) == 0)
        {
            fae(p_ar, (uint)array->m_n_size);
        }
        else
        {
            uint n_old_size = fad(p_ar);
            dwc(array, (int)n_old_size, -1);
        }
        SerializeElements(p_ar, array->m_p_data, array->m_n_size);
    }
    public static int dtx(be* array)
    {
        return array->m_n_size;
    }
    public static void dtz(be* array)
    {
        uint data = (uint)array->m_p_data;
        
        if (data != 0)
        {
            fac(data);
            array->m_p_data = null;
        }
        array->m_n_allocated = 0;
        array->m_n_size = 0;
    }
    public static _dtu* dua(be* array, int nIndex)
    {
        if (nIndex >= 0 && nIndex < array->m_n_size)
        {
            return array->m_p_data + nIndex;
        }
        AfxThrowInvalidArgException();
        return null;
    }
    public static void duc(be* array, CArchive* p_ar)
    {
        if ((p_ar->m_n_mode & 1) == 0)
        {
            fae(p_ar, (uint)array->m_n_size);
        }
        else
        {
            uint n_old_size = fad(p_ar);
            dty(array, (int)n_old_size, -1);
        }
        SerializeElements(p_ar, array->m_p_data, array->m_n_size);
    }
    public static void duf(bf* array, CArchive* p_ar)
    {
        if ((p_ar->m_n_mode & 1) == 0)
        {
            fae(p_ar, (uint)array->m_n_size);
        }
        else
        {
            uint n_old_size = fad(p_ar);
            dwi(array, (int)n_old_size, -1);
        }
        SerializeElements(p_ar, array->m_p_data, array->m_n_size);
    }
    public static int duh(bg* array)
    {
        return array->m_n_size;
    }
    public static int dui(bg* array, _ApTuPair newElement)
    {
        int r;
        r = array->m_n_size;
        dwm(array, r, newElement);
        return r;
    }
    public static _ApTuPair* duj(bg* array, int nIndex)
    {
        if (nIndex >= 0 && nIndex < array->m_n_size)
        {
            return array->m_p_data + nIndex;
        }
        AfxThrowInvalidArgException();
        return null;
    }
    public static void dul(bg* array, CArchive* p_ar)
    {
        if ((p_ar->m_n_mode & 1) == 0)
        {
            fae(p_ar, (uint)array->m_n_size);
        }
        else
        {
            uint n_old_size = fad(p_ar);
            dwk(array, (int)n_old_size, -1);
        }
        SerializeElements(p_ar, array->m_p_data, array->m_n_size);
    }
    public static int dun(bi* array)
    {
        return array->m_n_size;
    }
    public static int duo(bi* array)
    {
        return array->m_n_size - 1;
    }
    public static double* duq(bi* array, int nIndex)
    {
        if (nIndex >= 0 && nIndex < array->m_n_size)
        {
            return array->m_p_data + nIndex;
        }
        AfxThrowInvalidArgException();
        return null;
    }
    public static void dus(bi* array, CArchive* p_ar)
    {
        if ((p_ar->m_n_mode & 1) == 0)
        {
            fae(p_ar, (uint)array->m_n_size);
        }
        else
        {
            uint n_old_size = fad(p_ar);
            dwo(array, (int)n_old_size, -1);
        }
        SerializeElements(p_ar, array->m_p_data, array->m_n_size);
    }
    public static int duu(bj* array)
    {
        return array->m_n_size;
    }
}
