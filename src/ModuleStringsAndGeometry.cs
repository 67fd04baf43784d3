internal partial class Module
{
  /// <summary>
  /// Takes the length of pszSrc from strlen and passes the pointer and that length to the
  /// three-argument SetString overload. A null pointer gets length 0, so strlen is never called on
  /// null.
  /// </summary>
  public static unsafe void SetString(ATL.CSimpleStringT* str, sbyte* pszSrc)
  {
    int length;

    if ( pszSrc == null )
      length = 0;
    else
      length = (int)strlen(pszSrc);

    SetString(str, pszSrc, length);
  }

  /// <summary>
  /// Returns the 4-byte value at offset 0 of the string object, which these helpers use as the
  /// address of the character buffer. Every method below that reads a string's text gets its
  /// pointer the same way.
  /// </summary>
  public static unsafe sbyte* GetString(ATL.CSimpleStringT* str)
  {
    return (sbyte*)*(int*)str;
  }

  /// <summary>
  /// Walks the multibyte string one character at a time, keeping a mark where the current run of
  /// whitespace began; any non-space character clears the mark. After the loop the mark is the
  /// start of the trailing whitespace, and the string is cut at that byte offset. Example: "ab  "
  /// sets the mark at 2 and keeps it, so the length becomes 2. "a b" sets the mark at 1, and 'b'
  /// clears it, so nothing is cut. An empty string skips the loop. The same object is returned.
  /// </summary>
  public static unsafe ATL.CStringT* TrimRight(ATL.CStringT* str)
  {
    sbyte* text = (sbyte*)*(int*)str;
    sbyte* trailing = null;
    sbyte ch = *text;

    if ( ch != 0 )
    {
      do
      {
        if ( _ismbcspace((uint)ch) != 0 )
        {
          if ( trailing == null )
            trailing = text;
        }
        else
        {
          trailing = null;
        }
        // Stepping with _mbsinc rather than ++ moves over a whole double-byte character, so a
        // trail byte is never tested as a space by itself.
        text = (sbyte*)_mbsinc((byte*)text);
        ch = *text;
      }
      while ( ch != 0 );
      if ( trailing != null )
        TruncateString((ATL.CSimpleStringT*)str, (int)(trailing - (sbyte*)*(int*)str));
    }
    return str;
  }

  /// <summary>
  /// A null set is rejected with E_INVALIDARG. Otherwise _mbscspn measures the leading run of
  /// characters that are not in pszCharSet, and Left copies that prefix into result. Example:
  /// "abc;def" with set ";" gives a span of 3 and result "abc". If the first character is in the
  /// set, result is empty.
  /// </summary>
  public static unsafe ATL.CStringT* SpanExcluding(ATL.CStringT* str, ATL.CStringT* result, sbyte* pszCharSet)
  {
    if ( pszCharSet == null )
      ThrowOleException(E_INVALIDARG);

    Left(str, result, (int)_mbscspn((byte*)*(int*)str, (byte*)pszCharSet));
    return result;
  }

  /// <summary>
  /// The 16-byte header in front of the character buffer holds, in ATL's CStringData layout, the
  /// data length at +4 and the reference count at +12. A count above 1 means the buffer is shared,
  /// so ForkString gives this string its own copy before the caller writes through the pointer.
  /// </summary>
  public static unsafe sbyte* GetWritableString(ATL.CSimpleStringT* str)
  {
    byte* data = (byte*)*(int*)str - 16;

    if ( *(int*)(data + 12) > 1 )
      ForkString(str, *(int*)(data + 4));
    // The pointer is read again here because forking replaces the buffer, and a pointer taken
    // before the fork would still address the shared copy.
    return (sbyte*)*(int*)str;
  }

  public static unsafe sbyte* NextChar(sbyte* p)
  {
    return (sbyte*)_mbsinc((byte*)p);
  }

  public static int IsSpace(sbyte ch)
  {
    return _ismbcspace((uint)ch);
  }

  /// <summary>
  /// _mbschr returns a pointer to the first occurrence of chMatch in pszBlock, or null if it is not
  /// there.
  /// </summary>
  public static unsafe sbyte* FindChar(sbyte* pszBlock, sbyte chMatch)
  {
    return (sbyte*)_mbschr((byte*)pszBlock, (byte)chMatch);
  }

  /// <summary>
  /// Gives the length of the leading run of pszBlock made only of characters in pszSet.
  /// SpanExcludingLength below gives the run made only of characters not in the set.
  /// </summary>
  public static unsafe int SpanIncludingLength(sbyte* pszBlock, sbyte* pszSet)
  {
    return (int)_mbsspn((byte*)pszBlock, (byte*)pszSet);
  }

  public static unsafe int SpanExcludingLength(sbyte* pszBlock, sbyte* pszSet)
  {
    return (int)_mbscspn((byte*)pszBlock, (byte*)pszSet);
  }

  /// <summary>
  /// Calls SetStringArraySize with size 0 and grow-by -1, following MFC's SetSize convention where
  /// -1 keeps the current growth setting.
  /// </summary>
  public static unsafe void RemoveAllStrings(CStringArray* arr)
  {
    SetStringArraySize(arr, 0, -1);
  }

  /// <summary>
  /// Makes the current thread a single-threaded apartment before the form is created, as Windows
  /// Forms requires. Application.Run blocks until the main form closes, and the method then returns
  /// 0.
  /// </summary>
  public static unsafe int WinMain(HINSTANCE__* hInstance, HINSTANCE__* hPrevInstance, sbyte* lpCmdLine, int nCmdShow)
  {
    if (System.Threading.Thread.CurrentThread.GetApartmentState() != System.Threading.ApartmentState.STA)
      System.Threading.Thread.CurrentThread.ApartmentState = System.Threading.ApartmentState.STA;
    System.Windows.Forms.Application.Run(new TrkMaker.Form1());
    return 0;
  }

  /// <summary>
  /// True only when the 16-bit value at offset 0 of the map is one of the five listed codes; every
  /// other value gives false.
  /// </summary>
  public static unsafe bool IsSpecialMapType(CGlMatMap* matMap)
  {
    short type = *(short*)matMap;

    if ( type == 11 )
      return true;
    if ( type == 111 )
      return true;
    if ( type == 211 )
      return true;
    if ( type == 311 )
      return true;
    return type == 411;
  }

  /// <summary>
  /// Does no work of its own: it returns the pointer it was given, and DestroyDictionary below is
  /// empty.
  /// </summary>
  public static unsafe CGfxDictionary* InitDictionary(CGfxDictionary* dictionary)
  {
    return dictionary;
  }

  public static unsafe void DestroyDictionary(CGfxDictionary* dictionary)
  {
  }

  /// <summary>
  /// Sets the material shader's string from the text at offset 0 of the source. It then copies
  /// fixed fields: the short at 480 goes to 12, the ints at 484 and 488 go to 16 and 20, and the
  /// int at 560 goes to 8. The loop that follows copies three pairs of ints. The method returns 1
  /// on every path.
  /// </summary>
  public static unsafe int CopyShader(_gfxSimEDShader* shader, CGlMatShader* matShader)
  {
    byte* src = (byte*)shader;
    byte* dest = (byte*)matShader;
    byte* srcItem;
    byte* destItem;
    int length;

    if ( shader == null )
      length = 0;
    else
      length = (int)strlen((sbyte*)shader);

    SetString((ATL.CSimpleStringT*)matShader, (sbyte*)shader, length);
    *(short*)(dest + 12) = *(short*)(src + 480);
    *(int*)(dest + 16) = *(int*)(src + 484);
    *(int*)(dest + 20) = *(int*)(src + 488);
    *(int*)(dest + 8) = *(int*)(src + 560);
    destItem = dest + 28;
    srcItem = src + 520;
    // Counting down from 3 runs the loop exactly three times. Each pointer starts 4 bytes into its
    // pair, so the -4 access reaches the pair's first word. Trace: source 516/520 goes to dest
    // 24/28, then 532/536 to 56/60, then 548/552 to 88/92. The source stride is 16 bytes and the
    // dest stride is 32.
    for ( uint i = 3; i > 0; i-- )
    {
      *(int*)(destItem - 4) = *(int*)(srcItem - 4);
      *(int*)destItem = *(int*)srcItem;
      srcItem += 16;
      destItem += 32;
    }
    return 1;
  }

  /// <summary>
  /// Case-insensitive multibyte comparison of the string's buffer with psz. The result is negative,
  /// zero or positive in the _mbsicmp sense.
  /// </summary>
  public static unsafe int CompareNoCase(ATL.CStringT* str, sbyte* psz)
  {
    return _mbsicmp((byte*)*(int*)str, (byte*)psz);
  }

  /// <summary>
  /// True only when _mbscmp finds the two strings identical, including case.
  /// </summary>
  public static unsafe bool StringEquals(ATL.CStringT* str1, sbyte* psz2)
  {
    return _mbscmp((byte*)*(int*)str1, (byte*)psz2) == 0;
  }

  public static unsafe int Compare(ATL.CStringT* str, sbyte* psz)
  {
    return _mbscmp((byte*)*(int*)str, (byte*)psz);
  }

  public static unsafe int CompareNoCase(sbyte* pszA, sbyte* pszB)
  {
    return _mbsicmp((byte*)pszA, (byte*)pszB);
  }

  /// <summary>
  /// Uppercases psz in place and returns the same pointer, not a copy.
  /// </summary>
  public static unsafe sbyte* MakeUpper(sbyte* psz)
  {
    return (sbyte*)_mbsupr((byte*)psz);
  }

  public static unsafe int Compare(sbyte* pszA, sbyte* pszB)
  {
    return _mbscmp((byte*)pszA, (byte*)pszB);
  }

  /// <summary>
  /// Writes *newValue into the value slot that StringToIntValueSlot returns for key.
  /// </summary>
  public static unsafe void SetAt(GlStringToIntMap* map, sbyte* key, int* newValue)
  {
    *StringToIntValueSlot(map, key) = *newValue;
  }

  /// <summary>
  /// Bit 0 of the int at archive offset 24 is MFC's loading flag: clear means write and set means
  /// read. Both branches move the elements in chunks of at most 536870911 ints, so each chunk's
  /// byte count (chunk * 4, at most 2147483644) stays within a signed 32-bit int. Example:
  /// 600000000 elements take two calls, of 536870911 and then 63129089 elements. A count of 0 makes
  /// no call.
  /// </summary>
  public static unsafe void SerializeElements(CArchive* ar, int* pElements, int nCount)
  {
    uint remaining = (uint)nCount;
    uint chunk;
    int* element = pElements;

    if ( (*(int*)((byte*)ar + 24) & 1) == 0 )
    {
      while ( remaining > 0u )
      {
        if ( remaining < 536870911u )
          chunk = remaining;
        else
          chunk = 536870911u;
        WriteArchive(ar, element, chunk * 4u);
        remaining -= chunk;
        // Pointer arithmetic on int* advances by chunk elements, which equals the chunk * 4 bytes
        // just transferred.
        element += chunk;
      }
    }
    else
    {
      while ( remaining > 0u )
      {
        if ( remaining < 536870911u )
          chunk = remaining;
        else
          chunk = 536870911u;
        ReadArchive(ar, element, chunk * 4u);
        remaining -= chunk;
        element += chunk;
      }
    }
  }

  /// <summary>
  /// Unlike Compare, this is an equality test: it returns 1 when the strings match exactly and 0
  /// otherwise, never an ordering.
  /// </summary>
  public static unsafe int CompareElements(ATL.CStringT* pElement1, sbyte** pElement2)
  {
    return _mbscmp((byte*)*(int*)pElement1, (byte*)*pElement2) == 0 ? 1 : 0;
  }

  /// <summary>
  /// Builds the key string in place at the start of the association and returns the same pointer.
  /// Other fields are not touched here, and InitPair below works the same way.
  /// </summary>
  public static unsafe GlStringToIntMap.CAssoc* InitAssoc(GlStringToIntMap.CAssoc* assoc, sbyte* key)
  {
    ConstructStringFromChars((ATL.CStringT*)assoc, key);
    return assoc;
  }

  public static unsafe GlStringToIntMap.CPair* InitPair(GlStringToIntMap.CPair* pair, sbyte* keyval)
  {
    ConstructStringFromChars((ATL.CStringT*)pair, keyval);
    return pair;
  }

  /// <summary>
  /// The plex block's data begins right after its 4-byte link field.
  /// </summary>
  public static unsafe void* GetPlexData(CPlex* plex)
  {
    return (byte*)plex + 4;
  }

  /// <summary>
  /// The element count at offset 8 is the index one past the last element, so storing there with
  /// SetStringAtGrow appends. Example: a 3-element array stores the new string at index 3 and
  /// returns 3.
  /// </summary>
  public static unsafe int AddString(CStringArray* arr, sbyte* newElement)
  {
    int index = *(int*)((byte*)arr + 8);

    SetStringAtGrow(arr, index, newElement);
    return index;
  }

  /// <summary>
  /// Only the first byte is zeroed; the remaining bytes of the pair keep whatever they held.
  /// </summary>
  public static unsafe uvpair* InitUvPair(uvpair* pair)
  {
    *(sbyte*)pair = 0;
    return pair;
  }

  /// <summary>
  /// All four float components are set to 1.0. InitPointRgba below does the same with byte
  /// components set to 255.
  /// </summary>
  public static unsafe flt_rgba* InitRgba(flt_rgba* color)
  {
    *(float*)((byte*)color + 12) = 1f;
    *(float*)((byte*)color + 8) = 1f;
    *(float*)((byte*)color + 4) = 1f;
    *(float*)color = 1f;
    return color;
  }

  public static unsafe CGlPoint._rgba* InitPointRgba(CGlPoint._rgba* color)
  {
    *((byte*)color + 3) = 255;
    *((byte*)color + 2) = 255;
    *((byte*)color + 1) = 255;
    *(byte*)color = 255;
    return color;
  }

  /// <summary>
  /// Returns 1 for texture types 5, 2, 1 and 11, and 0 for any other value.
  /// </summary>
  public static unsafe int IsSpecialTextureType(CGlShaderTex* tex)
  {
    int type = *(int*)tex;

    if ( type == 5 )
      return 1;
    if ( type == 2 )
      return 1;
    if ( type == 1 )
      return 1;
    return type == 11 ? 1 : 0;
  }

  /// <summary>
  /// Valid means 0 &lt;= index &lt; count, with the count read from offset 8. Example with a count
  /// of 4: index 3 gives 1, while 4 and -1 give 0.
  /// </summary>
  public static unsafe int IsValidPointIndex(CGlPointArray* points, int index)
  {
    if ( index < 0 )
      return 0;
    return index < *(int*)((byte*)points + 8) ? 1 : 0;
  }

  /// <summary>
  /// The UV value count is halved because each pair holds two floats; an odd count rounds down, so
  /// 7 values give 3 pairs.
  /// </summary>
  public static unsafe short GetUvPairCount(CGlFace* face)
  {
    return (short)(*(short*)((byte*)face + 24) / 2);
  }

  /// <summary>
  /// A face holds at most four point indices, stored at offsets 84 to 96, with the count at 80. A
  /// fifth or later index is dropped without an error.
  /// </summary>
  public static unsafe void AddPointIndex(CGlFace* face, int Val)
  {
    uint count = (uint)*(int*)((byte*)face + 80);

    if ( count < 4u )
    {
      *(int*)((byte*)face + 84 + count * 4u) = Val;
      *(int*)((byte*)face + 80) = *(int*)((byte*)face + 80) + 1;
    }
  }

  /// <summary>
  /// At most eight UV floats are stored, at offsets 28 to 56, with a 16-bit count at 24. Values
  /// beyond eight are dropped without an error.
  /// </summary>
  public static unsafe void AddUvValue(CGlFace* face, float Val)
  {
    short count = *(short*)((byte*)face + 24);

    if ( count < 8 )
    {
      *(float*)((byte*)face + 28 + count * 4) = Val;
      *(short*)((byte*)face + 24) = (short)(*(short*)((byte*)face + 24) + 1);
    }
  }

  public static unsafe int GetUvValueCount(CGlFace* face)
  {
    return *(short*)((byte*)face + 24);
  }

  /// <summary>
  /// Only the count is reset; the old indices stay in memory and are overwritten by later calls to
  /// AddPointIndex. ClearUvValues below does the same for UV values.
  /// </summary>
  public static unsafe void ClearPointIndices(CGlFace* face)
  {
    *(int*)((byte*)face + 80) = 0;
  }

  public static unsafe void ClearUvValues(CGlFace* face)
  {
    *(short*)((byte*)face + 24) = 0;
  }

  /// <summary>
  /// Copies the three leading ints word by word and passes the embedded array at offset 12 to
  /// CopyDWordArray.
  /// </summary>
  public static unsafe void CopyTriangles(CGlTriangles* dest, CGlTriangles* src)
  {
    *(int*)dest = *(int*)src;
    *(int*)((byte*)dest + 4) = *(int*)((byte*)src + 4);
    *(int*)((byte*)dest + 8) = *(int*)((byte*)src + 8);
    CopyDWordArray((CDWordArray*)((byte*)dest + 12), (CDWordArray*)((byte*)src + 12));
  }

  /// <summary>
  /// Empties the point array (296), face array (344) and insert array (724) with grow-by -1; every
  /// other field of the block stays as it is.
  /// </summary>
  public static unsafe void ClearBlock(CGlBlock* block)
  {
    SetPointArraySize((ModelPointArray*)((byte*)block + 296), 0, -1);
    SetFaceArraySize((ModelFaceArray*)((byte*)block + 344), 0, -1);
    SetInsertArraySize((ModelInsertArray*)((byte*)block + 724), 0, -1);
  }

  public static unsafe int IsValidBlockIndex(CGlBlockArray* blocks, int index)
  {
    if ( index < 0 )
      return 0;
    return index < *(int*)((byte*)blocks + 8) ? 1 : 0;
  }

  /// <summary>
  /// Faces are 172-byte records, starting from StartFace, or from 0 when StartFace is 0 or less. A
  /// face whose int at 148 is nonzero is skipped. When bUpdateOnly is nonzero, a face whose int at
  /// 140 is nonzero is also skipped; ResetFaceNormals sets 140 to 1, so an update-only pass leaves
  /// faces with the default normal as they are.
  /// </summary>
  public static unsafe void CalculateFaceNormals(CGlFaceArray* faces, CGlPointArray* Pts, int bUpdateOnly, int StartFace)
  {
    int index;
    int offset;
    int count;
    byte* face;

    if ( StartFace <= 0 )
      index = 0;
    else
      index = StartFace;

    count = *(int*)((byte*)faces + 8);
    while ( index < count )
    {
      offset = index * 172;
      // index * 172 goes negative once index passes 12485513, and that case throws instead of
      // reading through a wrapped offset.
      if ( offset < 0 || index >= count )
      {
        AfxThrowInvalidArgException();
        return;
      }

      face = (byte*)*(int*)((byte*)faces + 4) + offset;
      if ( *(int*)(face + 148) == 0 && (bUpdateOnly == 0 || *(int*)(face + 140) == 0) )
        CalculateFaceNormal((CGlFace*)face, Pts);

      ++index;
      // The count is read again on every pass, so the loop follows any change in the array's size.
      count = *(int*)((byte*)faces + 8);
    }
  }

  /// <summary>
  /// Compares every pair of the face's point indices by position, using ComparePosition with a
  /// tolerance of 0.0001, and returns 0 at the first pair that coincides. It returns 1 when none
  /// do, and also for faces with zero or one index. Two different indices with equal coordinates
  /// therefore count as duplicates. Any out-of-range index throws.
  /// </summary>
  public static unsafe int HasDistinctPoints(CGlPointArray* points, CGlFace* face)
  {
    uint count = (uint)*(int*)((byte*)face + 80);
    int* indices = (int*)((byte*)face + 84);
    int pointCount;
    int index;
    int other;
    byte* data;
    CGlPoint* point;

    for ( uint i = 0; i < count; i++ )
    {
      index = indices[i];
      pointCount = *(int*)((byte*)points + 8);
      if ( index < 0 || index >= pointCount )
      {
        AfxThrowInvalidArgException();
        return 1;
      }

      data = (byte*)*(int*)((byte*)points + 4);
      point = (CGlPoint*)(data + index * 112);
      for ( uint j = i + 1; j < count; j++ )
      {
        other = indices[j];
        if ( other < 0 || other >= pointCount )
        {
          AfxThrowInvalidArgException();
          return 1;
        }
        if ( ComparePosition((CGlPoint*)(data + other * 112), point) == 0 )
          return 0;
      }
    }
    return 1;
  }

  /// <summary>
  /// For each face whose int at 148 is 0, sets the face normal (124, 128, 132) to (0, 0, 1) and its
  /// flag at 140 to 1. It then gives each of that face's points the normal (0, 0, 1) at 24 to 32
  /// and sets the point's flag byte at 36. If a bad point index throws, the faces already handled
  /// keep their changes.
  /// </summary>
  public static unsafe void ResetFaceNormals(CGlFaceArray* faces, CGlPointArray* Pts)
  {
    int index = 0;
    int count = *(int*)((byte*)faces + 8);
    int offset = 0;
    int pointIndex;
    byte* face;
    byte* point;

    while ( index < count )
    {
      if ( offset < 0 )
      {
        AfxThrowInvalidArgException();
        return;
      }

      face = (byte*)*(int*)((byte*)faces + 4) + offset;
      if ( *(int*)(face + 148) == 0 )
      {
        *(float*)(face + 124) = 0f;
        *(float*)(face + 128) = 0f;
        *(float*)(face + 132) = 1f;
        *(int*)(face + 140) = 1;
        for ( int i = 0; i < *(int*)(face + 80); i++ )
        {
          pointIndex = ((int*)(face + 84))[i];
          if ( pointIndex < 0 || pointIndex >= *(int*)((byte*)Pts + 8) )
          {
            AfxThrowInvalidArgException();
            return;
          }

          point = (byte*)*(int*)((byte*)Pts + 4) + pointIndex * 112;
          *(float*)(point + 24) = 0f;
          *(float*)(point + 28) = 0f;
          *(float*)(point + 32) = 1f;
          *(point + 36) = 1;
        }
      }
      ++index;
      offset += 172;
      count = *(int*)((byte*)faces + 8);
    }
  }

  /// <summary>
  /// Compares x, y and z at offsets 12, 16 and 20 in that order; the first axis that differs by
  /// more than 0.0001 decides. The result is -1 when point's coordinate is the larger and 1 when
  /// Src's is. Example: x values of 1.0 and 1.00005 count as equal, so y decides next. Because of
  /// the tolerance, equality is not transitive.
  /// </summary>
  public static unsafe int ComparePosition(CGlPoint* point, CGlPoint* Src)
  {
    byte* p = (byte*)point;
    byte* s = (byte*)Src;

    if ( *(float*)(p + 12) - *(float*)(s + 12) > 0.0001f )
      return -1;
    if ( *(float*)(s + 12) - *(float*)(p + 12) > 0.0001f )
      return 1;
    if ( *(float*)(p + 16) - *(float*)(s + 16) > 0.0001f )
      return -1;
    if ( *(float*)(s + 16) - *(float*)(p + 16) > 0.0001f )
      return 1;
    if ( *(float*)(p + 20) - *(float*)(s + 20) > 0.0001f )
      return -1;
    if ( *(float*)(s + 20) - *(float*)(p + 20) > 0.0001f )
      return 1;
    return 0;
  }

  /// <summary>
  /// Same ordering as ComparePosition, then adds further fields. The normals at 24 to 32 use a
  /// 1e-05 tolerance, the floats at 40 and 44 use 0.001, and the floats at 56 to 64 use 1e-05. The
  /// flag byte at 36 is not compared.
  /// </summary>
  public static unsafe int ComparePoint(CGlPoint* point, CGlPoint* Src)
  {
    byte* p = (byte*)point;
    byte* s = (byte*)Src;

    if ( *(float*)(p + 12) - *(float*)(s + 12) > 0.0001f )
      return -1;
    if ( *(float*)(s + 12) - *(float*)(p + 12) > 0.0001f )
      return 1;
    if ( *(float*)(p + 16) - *(float*)(s + 16) > 0.0001f )
      return -1;
    if ( *(float*)(s + 16) - *(float*)(p + 16) > 0.0001f )
      return 1;
    if ( *(float*)(p + 20) - *(float*)(s + 20) > 0.0001f )
      return -1;
    if ( *(float*)(s + 20) - *(float*)(p + 20) > 0.0001f )
      return 1;
    if ( *(float*)(p + 24) - *(float*)(s + 24) > 1e-05f )
      return -1;
    if ( *(float*)(s + 24) - *(float*)(p + 24) > 1e-05f )
      return 1;
    if ( *(float*)(p + 28) - *(float*)(s + 28) > 1e-05f )
      return -1;
    if ( *(float*)(s + 28) - *(float*)(p + 28) > 1e-05f )
      return 1;
    if ( *(float*)(p + 32) - *(float*)(s + 32) > 1e-05f )
      return -1;
    if ( *(float*)(s + 32) - *(float*)(p + 32) > 1e-05f )
      return 1;
    if ( *(float*)(p + 40) - *(float*)(s + 40) > 0.001f )
      return -1;
    if ( *(float*)(s + 40) - *(float*)(p + 40) > 0.001f )
      return 1;
    if ( *(float*)(p + 44) - *(float*)(s + 44) > 0.001f )
      return -1;
    if ( *(float*)(s + 44) - *(float*)(p + 44) > 0.001f )
      return 1;
    if ( *(float*)(p + 56) - *(float*)(s + 56) > 1e-05f )
      return -1;
    if ( *(float*)(s + 56) - *(float*)(p + 56) > 1e-05f )
      return 1;
    if ( *(float*)(p + 60) - *(float*)(s + 60) > 1e-05f )
      return -1;
    if ( *(float*)(s + 60) - *(float*)(p + 60) > 1e-05f )
      return 1;
    if ( *(float*)(p + 64) - *(float*)(s + 64) > 1e-05f )
      return -1;
    if ( *(float*)(s + 64) - *(float*)(p + 64) > 1e-05f )
      return 1;
    return 0;
  }

  /// <summary>
  /// Takes angles in degrees and applies the Z, then Y, then X rotations, skipping any zero angle;
  /// the order matters because rotations do not commute. Only the position at 12 to 20 changes; the
  /// normal is left as it is. Each step saves one result in value first, so the second formula
  /// still uses the old coordinate. Example: Zrot = 90 turns (16, 20) = (1, 0) into about (0, 1).
  /// </summary>
  public static unsafe void RotatePoint(CGlPoint* point, float Xrot, float Yrot, float Zrot)
  {
    byte* p = (byte*)point;
    float cos;
    float sin;
    float value;

    Zrot = (float)(Zrot * DegreesToRadians);
    Yrot = (float)(Yrot * DegreesToRadians);
    Xrot = (float)(Xrot * DegreesToRadians);
    if ( Zrot != 0f )
    {
      cos = (float)System.Math.Cos(Zrot);
      sin = (float)System.Math.Sin(Zrot);
      value = *(float*)(p + 20) * cos + sin * *(float*)(p + 16);
      *(float*)(p + 16) = cos * *(float*)(p + 16) - *(float*)(p + 20) * sin;
      *(float*)(p + 20) = value;
    }
    if ( Yrot != 0f )
    {
      cos = (float)System.Math.Cos(Yrot);
      sin = (float)System.Math.Sin(Yrot);
      value = *(float*)(p + 20) * cos + sin * *(float*)(p + 12);
      *(float*)(p + 12) = cos * *(float*)(p + 12) - *(float*)(p + 20) * sin;
      *(float*)(p + 20) = value;
    }
    if ( Xrot != 0f )
    {
      cos = (float)System.Math.Cos(Xrot);
      sin = (float)System.Math.Sin(Xrot);
      value = sin * *(float*)(p + 12) + cos * *(float*)(p + 16);
      *(float*)(p + 12) = cos * *(float*)(p + 12) - sin * *(float*)(p + 16);
      *(float*)(p + 16) = value;
    }
  }

  /// <summary>
  /// Takes each coordinate separately as the smaller of the two inputs, and MaxPoint below takes
  /// the larger. Component k of result depends only on component k of the inputs, so result may be
  /// the same object as p1 or p2.
  /// </summary>
  public static unsafe void MinPoint(CGlPoint* result, CGlPoint* p1, CGlPoint* p2)
  {
    byte* dest = (byte*)result;
    byte* first = (byte*)p1;
    byte* second = (byte*)p2;

    *(float*)(dest + 12) = *(float*)(first + 12) < *(float*)(second + 12) ? *(float*)(first + 12) : *(float*)(second + 12);
    *(float*)(dest + 16) = *(float*)(first + 16) < *(float*)(second + 16) ? *(float*)(first + 16) : *(float*)(second + 16);
    *(float*)(dest + 20) = *(float*)(first + 20) < *(float*)(second + 20) ? *(float*)(first + 20) : *(float*)(second + 20);
  }

  public static unsafe void MaxPoint(CGlPoint* result, CGlPoint* p1, CGlPoint* p2)
  {
    byte* dest = (byte*)result;
    byte* first = (byte*)p1;
    byte* second = (byte*)p2;

    *(float*)(dest + 12) = *(float*)(first + 12) > *(float*)(second + 12) ? *(float*)(first + 12) : *(float*)(second + 12);
    *(float*)(dest + 16) = *(float*)(first + 16) > *(float*)(second + 16) ? *(float*)(first + 16) : *(float*)(second + 16);
    *(float*)(dest + 20) = *(float*)(first + 20) > *(float*)(second + 20) ? *(float*)(first + 20) : *(float*)(second + 20);
  }

  /// <summary>
  /// Angles here are in radians, and each sine and cosine is computed once for the whole array.
  /// Each 112-byte point is rotated Z, then Y, then X, the same order as RotatePoint. Its normal at
  /// 24 to 32 gets the same rotation, but only when the flag byte at 36 is set. If all three angles
  /// are zero, the method returns without touching the array. The math runs in double and each
  /// result is stored back as float.
  /// </summary>
  public static unsafe void RotatePoints(CGlPointArray* points, double Xrot, double Yrot, double Zrot)
  {
    double cosZ, sinZ, cosY, sinY, cosX, sinX;
    double value;
    int index;
    int count;
    int offset;
    byte* item;

    if ( Zrot != 0d || Yrot != 0d || Xrot != 0d )
    {
      cosZ = System.Math.Cos(Zrot);
      sinZ = System.Math.Sin(Zrot);
      cosY = System.Math.Cos(Yrot);
      sinY = System.Math.Sin(Yrot);
      cosX = System.Math.Cos(Xrot);
      sinX = System.Math.Sin(Xrot);
      index = 0;
      offset = 0;
      count = *(int*)((byte*)points + 8);
      while ( index < count )
      {
        if ( offset < 0 )
        {
          AfxThrowInvalidArgException();
          return;
        }

        item = (byte*)*(int*)((byte*)points + 4) + offset;
        if ( Zrot != 0d )
        {
          value = *(float*)(item + 20) * cosZ + *(float*)(item + 16) * sinZ;
          *(float*)(item + 16) = (float)(*(float*)(item + 16) * cosZ - *(float*)(item + 20) * sinZ);
          *(float*)(item + 20) = (float)value;
          if ( *(item + 36) != 0 )
          {
            value = *(float*)(item + 32) * cosZ + *(float*)(item + 28) * sinZ;
            *(float*)(item + 28) = (float)(*(float*)(item + 28) * cosZ - *(float*)(item + 32) * sinZ);
            *(float*)(item + 32) = (float)value;
          }
        }
        if ( Yrot != 0d )
        {
          value = *(float*)(item + 12) * sinY + *(float*)(item + 20) * cosY;
          *(float*)(item + 12) = (float)(*(float*)(item + 12) * cosY - *(float*)(item + 20) * sinY);
          *(float*)(item + 20) = (float)value;
          if ( *(item + 36) != 0 )
          {
            value = *(float*)(item + 24) * sinY + *(float*)(item + 32) * cosY;
            *(float*)(item + 24) = (float)(*(float*)(item + 24) * cosY - *(float*)(item + 32) * sinY);
            *(float*)(item + 32) = (float)value;
          }
        }
        if ( Xrot != 0d )
        {
          value = *(float*)(item + 12) * sinX + *(float*)(item + 16) * cosX;
          *(float*)(item + 12) = (float)(*(float*)(item + 12) * cosX - *(float*)(item + 16) * sinX);
          *(float*)(item + 16) = (float)value;
          if ( *(item + 36) != 0 )
          {
            value = *(float*)(item + 24) * sinX + *(float*)(item + 28) * cosX;
            *(float*)(item + 24) = (float)(*(float*)(item + 24) * cosX - *(float*)(item + 28) * sinX);
            *(float*)(item + 28) = (float)value;
          }
        }
        index = index + 1;
        offset = offset + 112;
        count = *(int*)((byte*)points + 8);
      }
    }
  }

  public static unsafe void RotatePointsDegrees(CGlPointArray* points, double Xrot, double Yrot, double Zrot)
  {
    // Converts the degree angles to radians and passes them to RotatePoints.
    RotatePoints(points, DegreesToRadians * Xrot, DegreesToRadians * Yrot, DegreesToRadians * Zrot);
  }

  /// <summary>
  /// Rotates the vector at 32, 36 and 40 in pitch, roll, yaw order: pitch acts on (36, 40), roll on
  /// (32, 40) and yaw on (32, 36). Each non-zero angle, in degrees, is also added to its running
  /// total: pitch at 52, roll at 48 and yaw at 44. These totals are not wrapped, so two 270-degree
  /// yaws leave 540 at 44.
  /// </summary>
  public static unsafe void RotateInsert(CGlInsert* a, float Yaw, float Roll, float Pitch)
  {
    byte* insert = (byte*)a;
    double yawRad = Yaw * DegreesToRadians;
    double rollRad = Roll * DegreesToRadians;
    double pitchRad = Pitch * DegreesToRadians;
    double cosPitch, sinPitch, cosRoll, sinRoll, cosYaw, sinYaw;
    double value;

    if ( pitchRad != 0d || rollRad != 0d || yawRad != 0d )
    {
      cosPitch = System.Math.Cos(pitchRad);
      sinPitch = System.Math.Sin(pitchRad);
      cosRoll = System.Math.Cos(rollRad);
      sinRoll = System.Math.Sin(rollRad);
      cosYaw = System.Math.Cos(yawRad);
      sinYaw = System.Math.Sin(yawRad);
      if ( pitchRad != 0d )
      {
        value = *(float*)(insert + 40) * cosPitch + *(float*)(insert + 36) * sinPitch;
        *(float*)(insert + 36) = (float)(*(float*)(insert + 36) * cosPitch - *(float*)(insert + 40) * sinPitch);
        *(float*)(insert + 40) = (float)value;
        *(float*)(insert + 52) = *(float*)(insert + 52) + Pitch;
      }
      if ( rollRad != 0d )
      {
        value = *(float*)(insert + 32) * sinRoll + *(float*)(insert + 40) * cosRoll;
        *(float*)(insert + 32) = (float)(*(float*)(insert + 32) * cosRoll - *(float*)(insert + 40) * sinRoll);
        *(float*)(insert + 40) = (float)value;
        *(float*)(insert + 48) = *(float*)(insert + 48) + Roll;
      }
      if ( yawRad != 0d )
      {
        value = *(float*)(insert + 32) * sinYaw + *(float*)(insert + 36) * cosYaw;
        *(float*)(insert + 32) = (float)(*(float*)(insert + 32) * cosYaw - *(float*)(insert + 36) * sinYaw);
        *(float*)(insert + 36) = (float)value;
        *(float*)(insert + 44) = Yaw + *(float*)(insert + 44);
      }
    }
  }

  /// <summary>
  /// Multiplies each coordinate by its factor; the normals are not changed. Example: sx = 2 turns x
  /// = 3 into 6. When all three factors are exactly 1, the method returns without touching the
  /// array.
  /// </summary>
  public static unsafe void ScalePoints(CGlPointArray* points, float sx, float sy, float sz)
  {
    byte* item;
    int index;
    int count;
    int offset;

    if ( sx != 1f || sy != 1f || sz != 1f )
    {
      index = 0;
      offset = 0;
      count = *(int*)((byte*)points + 8);
      while ( index < count )
      {
        if ( offset < 0 )
        {
          AfxThrowInvalidArgException();
          return;
        }

        item = (byte*)*(int*)((byte*)points + 4) + offset;
        *(float*)(item + 12) = *(float*)(item + 12) * sx;
        *(float*)(item + 16) = *(float*)(item + 16) * sy;
        *(float*)(item + 20) = *(float*)(item + 20) * sz;
        index = index + 1;
        offset = offset + 112;
        count = *(int*)((byte*)points + 8);
      }
    }
  }

  public static unsafe void UpdateBlock(CGlBlock* block)
  {
    byte* data = (byte*)block;

    // The three floats are copied only after UpdateBlockFaces returns, so 744 to 752 receive
    // whatever 604 to 612 hold at that point.
    UpdateBlockFaces((CGlFaceArray*)(data + 344), (CGlPointArray*)(data + 296));
    *(float*)(data + 744) = *(float*)(data + 604);
    *(float*)(data + 748) = *(float*)(data + 608);
    *(float*)(data + 752) = *(float*)(data + 612);
  }

  /// <summary>
  /// Zeros each point's normal and clears its flag byte at 36, so the next ApplyFaceNormals will
  /// assign every point again.
  /// </summary>
  public static unsafe void ClearPointNormals(CGlPointArray* points)
  {
    byte* item;
    int index = 0;
    int offset = 0;
    int count = *(int*)((byte*)points + 8);

    while ( index < count )
    {
      if ( offset < 0 )
      {
        AfxThrowInvalidArgException();
        return;
      }

      item = (byte*)*(int*)((byte*)points + 4) + offset;
      *(float*)(item + 24) = 0f;
      *(float*)(item + 28) = 0f;
      *(float*)(item + 32) = 0f;
      *(item + 36) = 0;
      index = index + 1;
      offset = offset + 112;
      count = *(int*)((byte*)points + 8);
    }
  }

  /// <summary>
  /// Negates the chosen axis in both the position and the normal, so the normals stay consistent
  /// with the mirrored coordinates. The order of point indices in the faces is not changed here.
  /// </summary>
  public static unsafe void MirrorPoints(CGlPointArray* points, int bXAxis, int bYAxis, int bZAxis)
  {
    byte* item;
    int index = 0;
    int offset = 0;
    int count = *(int*)((byte*)points + 8);

    while ( index < count )
    {
      if ( offset < 0 )
      {
        AfxThrowInvalidArgException();
        return;
      }

      item = (byte*)*(int*)((byte*)points + 4) + offset;
      if ( bXAxis != 0 )
      {
        *(float*)(item + 12) = *(float*)(item + 12) * -1f;
        *(float*)(item + 24) = *(float*)(item + 24) * -1f;
      }
      if ( bYAxis != 0 )
      {
        *(float*)(item + 16) = *(float*)(item + 16) * -1f;
        *(float*)(item + 28) = *(float*)(item + 28) * -1f;
      }
      if ( bZAxis != 0 )
      {
        *(float*)(item + 20) = *(float*)(item + 20) * -1f;
        *(float*)(item + 32) = *(float*)(item + 32) * -1f;
      }
      index = index + 1;
      offset = offset + 112;
      count = *(int*)((byte*)points + 8);
    }
  }

  /// <summary>
  /// Copies each face's normal (124 to 132) to every point it references whose flag byte at 36 is
  /// still 0, then sets the flag. A point shared by faces 0 and 1 therefore keeps face 0's normal.
  /// Out-of-range point indices are skipped without an error, unlike the loops above, which throw.
  /// Faces are not filtered by the int at 148.
  /// </summary>
  public static unsafe void ApplyFaceNormals(CGlPointArray* points, CGlFaceArray* arFaces)
  {
    byte* face;
    byte* point;
    int pointIndex;
    uint index = 0u;
    int offset = 0;
    int count = *(int*)((byte*)arFaces + 8);

    while ( index < (uint)count )
    {
      if ( offset < 0 || (int)index >= count )
      {
        AfxThrowInvalidArgException();
        return;
      }

      face = (byte*)*(int*)((byte*)arFaces + 4) + offset;
      for ( int i = 0; i < *(int*)(face + 80); i++ )
      {
        pointIndex = ((int*)(face + 84))[i];
        if ( pointIndex >= 0 && pointIndex < *(int*)((byte*)points + 8) )
        {
          point = (byte*)*(int*)((byte*)points + 4) + pointIndex * 112;
          if ( *(point + 36) == 0 )
          {
            *(float*)(point + 24) = *(float*)(face + 124);
            *(float*)(point + 28) = *(float*)(face + 128);
            *(float*)(point + 32) = *(float*)(face + 132);
            *(point + 36) = 1;
          }
        }
      }
      index = index + 1u;
      offset = offset + 172;
      count = *(int*)((byte*)arFaces + 8);
    }
  }
}
