// Stand-in for the engine's Hash128 (UnityEngine): a 128-bit hash parsed from and printed as 32 hex digits.
using System;
using System.Text;

namespace UnityEngine
{
    [Serializable]
    public struct Hash128 : IEquatable<Hash128>, IComparable<Hash128>
    {
        ulong u64_0;
        ulong u64_1;

        /// <summary>
        /// Unity's Hash128 can also be built from four uint parts. This stub offers only this form,
        /// which takes two 64-bit halves.
        /// </summary>
        public Hash128(ulong u64_0, ulong u64_1) { this.u64_0 = u64_0; this.u64_1 = u64_1; }

        public bool isValid { get { return u64_0 != 0 || u64_1 != 0; } }

        // Byte i of the hash is hex pair i of the text; parsing stops at the first non-hex digit.
        public static Hash128 Parse(string hashString)
        {
            ulong[] u = new ulong[2];
            for (int i = 0; hashString != null && i < 32 && i < hashString.Length; i++)
            {
                int d = HexValue(hashString[i]);
                if (d < 0) break;
                int b = i / 2, shift = (b % 8) * 8 + (i % 2 == 0 ? 4 : 0);
                u[b / 8] |= (ulong)d << shift;
            }
            return new Hash128(u[0], u[1]);
        }

        static int HexValue(char c)
        {
            if (c >= '0' && c <= '9') return c - '0';
            if (c >= 'a' && c <= 'f') return c - 'a' + 10;
            if (c >= 'A' && c <= 'F') return c - 'A' + 10;
            return -1;
        }

        public override string ToString()
        {
            var sb = new StringBuilder(32);
            for (int b = 0; b < 16; b++) sb.Append(((byte)((b < 8 ? u64_0 : u64_1) >> ((b % 8) * 8))).ToString("x2"));
            return sb.ToString();
        }

        public static bool operator ==(Hash128 a, Hash128 b) { return a.u64_0 == b.u64_0 && a.u64_1 == b.u64_1; }
        public static bool operator !=(Hash128 a, Hash128 b) { return !(a == b); }
        public bool Equals(Hash128 other) { return this == other; }
        public override bool Equals(object obj) { return obj is Hash128 && this == (Hash128)obj; }
        public override int GetHashCode() { return u64_0.GetHashCode() ^ u64_1.GetHashCode(); }
        public int CompareTo(Hash128 rhs) { int c = u64_0.CompareTo(rhs.u64_0); return c != 0 ? c : u64_1.CompareTo(rhs.u64_1); }
    }
}
