// Replaces the C runtime's string, memory and formatting functions that Module calls (strlen, memmove,
// the _mbs* family, vsprintf, _vscprintf). The code page is single-byte, so the _mbs* functions work
// byte by byte; case mapping is ASCII.
using System;
using System.Globalization;
using System.Text;

internal unsafe partial class Module
{
    /// <summary>strlen: the bytes before the NUL.</summary>
    public static uint strlen(sbyte* s)
    {
        sbyte* p = s;
        while (*p != 0)
            p++;
        return (uint)(p - s);
    }

    /// <summary>memmove: copies count bytes, the ranges may overlap; returns dst.</summary>
    public static void* memmove(void* dst, void* src, uint count)
    {
        byte* d = (byte*)dst;
        byte* s = (byte*)src;
        if (d + count <= s || d >= s + count)
        {
            Buffer.MemoryCopy(s, d, count, count);
        }
        else if (d < s)
        {
            for (uint i = 0; i < count; i++)
                d[i] = s[i];
        }
        else
        {
            for (uint i = count; i > 0; i--)
                d[i - 1] = s[i - 1];
        }
        return dst;
    }

    /// <summary>_ismbcspace: non-zero for space, tab, CR, LF, VT, FF.</summary>
    public static int _ismbcspace(uint c)
    {
        return c == ' ' || (c >= 9 && c <= 13) ? 1 : 0;
    }

    /// <summary>_mbsinc: the next character.</summary>
    public static byte* _mbsinc(byte* p)
    {
        return p + 1;
    }

    /// <summary>_mbschr: the first c in s (c = 0 finds the terminator), or null.</summary>
    public static byte* _mbschr(byte* s, uint c)
    {
        for (; ; s++)
        {
            if (*s == c)
                return s;
            if (*s == 0)
                return null;
        }
    }

    /// <summary>_mbsrchr: the last c in s, or null.</summary>
    public static byte* _mbsrchr(byte* s, uint c)
    {
        byte* found = null;
        for (; ; s++)
        {
            if (*s == c)
                found = s;
            if (*s == 0)
                return found;
        }
    }

    /// <summary>_mbsstr: the first occurrence of sub in s, or null (an empty sub is found at s).</summary>
    public static byte* _mbsstr(byte* s, byte* sub)
    {
        for (; ; s++)
        {
            int i = 0;
            while (sub[i] != 0 && s[i] == sub[i])
                i++;
            if (sub[i] == 0)
                return s;
            if (*s == 0)
                return null;
        }
    }

    /// <summary>_mbscmp: compares two strings byte by byte (unsigned): negative, 0 or positive.</summary>
    public static int _mbscmp(byte* s1, byte* s2)
    {
        while (*s1 != 0 && *s1 == *s2)
        {
            s1++;
            s2++;
        }
        return *s1 - *s2;
    }

    /// <summary>_mbscmp for a first string whose address the caller holds as an int.</summary>
    public static int _mbscmp(int s1, byte* s2)
    {
        return _mbscmp((byte*)s1, s2);
    }

    /// <summary>_mbscmp for two strings whose addresses the caller holds as ints.</summary>
    public static int _mbscmp(int s1, int s2)
    {
        return _mbscmp((byte*)s1, (byte*)s2);
    }

    /// <summary>_mbsicmp: _mbscmp ignoring ASCII case.</summary>
    public static int _mbsicmp(byte* s1, byte* s2)
    {
        while (*s1 != 0 && ToLowerAscii(*s1) == ToLowerAscii(*s2))
        {
            s1++;
            s2++;
        }
        return ToLowerAscii(*s1) - ToLowerAscii(*s2);
    }

    /// <summary>_mbsspn: the length of the leading run of s made of characters of set.</summary>
    public static uint _mbsspn(byte* s, byte* set)
    {
        uint n = 0;
        while (s[n] != 0 && _mbschr(set, s[n]) != null)
            n++;
        return n;
    }

    /// <summary>_mbscspn: the length of the leading run of s free of characters of set.</summary>
    public static uint _mbscspn(byte* s, byte* set)
    {
        uint n = 0;
        while (s[n] != 0 && _mbschr(set, s[n]) == null)
            n++;
        return n;
    }

    /// <summary>_mbslwr: lower-cases s in place (ASCII); returns s.</summary>
    public static byte* _mbslwr(byte* s)
    {
        for (byte* p = s; *p != 0; p++)
            *p = ToLowerAscii(*p);
        return s;
    }

    /// <summary>_mbsupr: upper-cases s in place (ASCII); returns s.</summary>
    public static byte* _mbsupr(byte* s)
    {
        for (byte* p = s; *p != 0; p++)
        {
            if (*p >= 'a' && *p <= 'z')
                *p = (byte)(*p - 32);
        }
        return s;
    }

    /// <summary>_mbsrev: reverses s in place; returns s.</summary>
    public static byte* _mbsrev(byte* s)
    {
        byte* left = s;
        byte* right = s + strlen((sbyte*)s) - 1;
        while (left < right)
        {
            byte c = *left;
            *left++ = *right;
            *right-- = c;
        }
        return s;
    }

    /// <summary>The ASCII lower case of a byte.</summary>
    private static byte ToLowerAscii(byte c)
    {
        return c >= 'A' && c <= 'Z' ? (byte)(c + 32) : c;
    }

    /// <summary>vsprintf: formats the 32-bit va_list argptr into buffer; returns the length written (NUL excluded).</summary>
    public static int vsprintf(sbyte* buffer, sbyte* format, sbyte* argptr)
    {
        string text = FormatVaList(format, (byte*)argptr);
        for (int i = 0; i < text.Length; i++)
            buffer[i] = (sbyte)text[i];
        buffer[text.Length] = 0;
        return text.Length;
    }

    /// <summary>_vscprintf: the length vsprintf would write (NUL excluded).</summary>
    public static int _vscprintf(sbyte* format, sbyte* argptr)
    {
        return FormatVaList(format, (byte*)argptr).Length;
    }

    /// <summary>
    /// printf over a 32-bit va_list: every argument takes 4 bytes, doubles and 64-bit integers 8.
    /// Flags - + space # 0, width and precision (digits or *), lengths h l ll I64 L, conversions
    /// d i u o x X c s p e E f g G %. The result holds one char per byte (Latin-1).
    /// </summary>
    private static string FormatVaList(sbyte* format, byte* args)
    {
        StringBuilder output = new StringBuilder();
        byte* f = (byte*)format;
        while (*f != 0)
        {
            if (*f != '%')
            {
                output.Append((char)*f++);
                continue;
            }
            f++;
            bool left = false, plus = false, space = false, alternate = false, zero = false;
            for (; ; f++)
            {
                if (*f == '-') left = true;
                else if (*f == '+') plus = true;
                else if (*f == ' ') space = true;
                else if (*f == '#') alternate = true;
                else if (*f == '0') zero = true;
                else break;
            }
            int width = 0;
            if (*f == '*')
            {
                width = *(int*)args;
                args += 4;
                f++;
                if (width < 0)
                {
                    left = true;
                    width = -width;
                }
            }
            else
            {
                while (*f >= '0' && *f <= '9')
                    width = width * 10 + (*f++ - '0');
            }
            int precision = -1;
            if (*f == '.')
            {
                f++;
                precision = 0;
                if (*f == '*')
                {
                    precision = *(int*)args;
                    args += 4;
                    f++;
                }
                else
                {
                    while (*f >= '0' && *f <= '9')
                        precision = precision * 10 + (*f++ - '0');
                }
            }
            bool wide = false;
            if (*f == 'l' && f[1] == 'l') { wide = true; f += 2; }
            else if (*f == 'I' && f[1] == '6' && f[2] == '4') { wide = true; f += 3; }
            else if (*f == 'h' || *f == 'l' || *f == 'L') f++;

            char conversion = (char)*f;
            if (conversion == 0)
                break;
            f++;
            string body;
            string sign = "";
            switch (conversion)
            {
                case 'd':
                case 'i':
                    {
                        long value = wide ? *(long*)args : *(int*)args;
                        args += wide ? 8 : 4;
                        sign = value < 0 ? "-" : plus ? "+" : space ? " " : "";
                        body = IntegerDigits(value < 0 ? (ulong)(-value) : (ulong)value, 10, false, precision);
                        break;
                    }
                case 'u':
                case 'o':
                case 'x':
                case 'X':
                case 'p':
                    {
                        ulong value = wide ? *(ulong*)args : *(uint*)args;
                        args += wide ? 8 : 4;
                        int radix = conversion == 'u' ? 10 : conversion == 'o' ? 8 : 16;
                        if (conversion == 'p')
                            precision = 8;
                        body = IntegerDigits(value, radix, conversion != 'x', precision);
                        if (alternate && value != 0 && conversion == 'o')
                            body = "0" + body;
                        if (alternate && value != 0 && (conversion == 'x' || conversion == 'X'))
                            sign = conversion == 'x' ? "0x" : "0X";
                        break;
                    }
                case 'c':
                    body = ((char)*(byte*)args).ToString();
                    args += 4;
                    zero = false;
                    break;
                case 's':
                    {
                        sbyte* s = (sbyte*)*(int*)args;
                        args += 4;
                        body = s == null ? "(null)" : ToManaged(s);
                        if (precision >= 0 && precision < body.Length)
                            body = body.Substring(0, precision);
                        zero = false;
                        break;
                    }
                case 'e':
                case 'E':
                case 'f':
                case 'g':
                case 'G':
                    {
                        double value = *(double*)args;
                        args += 8;
                        sign = value < 0 || (value == 0 && 1 / value < 0) ? "-" : plus ? "+" : space ? " " : "";
                        body = FloatDigits(Math.Abs(value), conversion, precision < 0 ? 6 : precision, alternate);
                        break;
                    }
                default:
                    body = conversion.ToString();
                    zero = false;
                    break;
            }
            int padding = width - sign.Length - body.Length;
            if (padding <= 0)
                output.Append(sign).Append(body);
            else if (left)
                output.Append(sign).Append(body).Append(' ', padding);
            else if (zero && (precision < 0 || "eEfgG".IndexOf(conversion) >= 0))
                output.Append(sign).Append('0', padding).Append(body);
            else
                output.Append(' ', padding).Append(sign).Append(body);
        }
        return output.ToString();
    }

    /// <summary>The digits of an integer in a radix, at least precision of them (precision 0 and value 0 give none).</summary>
    private static string IntegerDigits(ulong value, int radix, bool upper, int precision)
    {
        string digits = upper ? "0123456789ABCDEF" : "0123456789abcdef";
        StringBuilder text = new StringBuilder();
        while (value != 0)
        {
            text.Insert(0, digits[(int)(value % (ulong)radix)]);
            value /= (ulong)radix;
        }
        int minimum = precision < 0 ? 1 : precision;
        if (text.Length < minimum)
            text.Insert(0, "0", minimum - text.Length);
        return text.ToString();
    }

    /// <summary>A non-negative double as %e, %f or %g write it (exponent with three digits, as the MSVC runtime).</summary>
    private static string FloatDigits(double value, char conversion, int precision, bool alternate)
    {
        if (double.IsNaN(value))
            return "1.#QNAN0";
        if (double.IsInfinity(value))
            return "1.#INF00";
        CultureInfo invariant = CultureInfo.InvariantCulture;
        char lower = char.ToLowerInvariant(conversion);
        if (lower == 'f')
            return value.ToString("F" + precision, invariant) + (alternate && precision == 0 ? "." : "");
        if (lower == 'e')
            return Exponential(value, precision, conversion == 'E', alternate);
        // %g: %e when the exponent is below -4 or not below the precision, else %f; trailing zeros dropped.
        if (precision == 0)
            precision = 1;
        string rounded = Exponential(value, precision - 1, false, false);
        int exponent = int.Parse(rounded.Substring(rounded.IndexOf('e') + 1), invariant);
        string text = exponent < -4 || exponent >= precision
            ? Exponential(value, precision - 1, conversion == 'G', alternate)
            : value.ToString("F" + (precision - 1 - exponent), invariant);
        if (!alternate && text.IndexOf('.') >= 0)
        {
            int exponentAt = text.IndexOfAny(new[] { 'e', 'E' });
            string mantissa = exponentAt < 0 ? text : text.Substring(0, exponentAt);
            string tail = exponentAt < 0 ? "" : text.Substring(exponentAt);
            mantissa = mantissa.TrimEnd('0').TrimEnd('.');
            text = mantissa + tail;
        }
        return text;
    }

    /// <summary>d.ddde+ddd with precision digits after the point.</summary>
    private static string Exponential(double value, int precision, bool upper, bool alternate)
    {
        string text = value.ToString((upper ? "E" : "e") + precision, CultureInfo.InvariantCulture);
        if (alternate && precision == 0)
            text = text.Insert(1, ".");
        return text;
    }
}
