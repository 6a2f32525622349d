/*
 * Builds a GRIB2 file in memory from section byte arrays. Records added by AddLevelRecord or
 * AddSimpleRecord each hold sections 4-7. Write places section 1, the grid section 3 and the
 * records between section 0 and the closing section 8, then writes everything at once. Section
 * builds each section from a lambda that fills its body; fields it does not set stay zero. All
 * numbers are written big-endian, with GRIB2 sign and magnitude for signed values.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace HeavyRainCalculation.Tests
{
    /// <summary>
    /// Writes small GRIB2 files in the layout the library reads: one message with a lat/lon grid
    /// (template 3.0) and one or more records (sections 4 to 7).
    /// </summary>
    public class Grib2FileWriter
    {
        public int Ni = 4, Nj = 3;                      // points along a parallel, rows
        public double La1 = 35.0, Lo1 = 135.0;          // north-west point
        /// <summary>
        /// The defaults give 0.1-degree spacing both ways: (135.3 - 135.0) / 3 and (35.0 - 34.8) /
        /// 2.
        /// </summary>
        public double La2 = 34.8, Lo2 = 135.3;          // south-east point
        public DateTime Time = new DateTime(2020, 7, 4, 3, 0, 0, DateTimeKind.Utc);
        private readonly List<byte[]> records = new List<byte[]>();

        /// <summary>Analysed precipitation: template 4.50008, 5.200 (run-length levels), 7.200.</summary>
        public void AddLevelRecord(int[] levels, int[] levelValues, int decimalScale = 1, int nbit = 8, int maxV = -1)
        {
            // By default the largest level number equals the count of level values, so run digits
            // start just above it.
            if (maxV < 0) maxV = levelValues.Length;
            // Fixed 82-octet section 4 with template number 50008 split into high and low octets;
            // the rest is padded with zeros.
            var s4 = Section(4, 82, b => { b.Add2(0); b.Add(50008 >> 8, 50008 & 0xff); b.Add(1, 8, 0, 0, 0); b.Add2(0); b.Add(0, 0); b.Add4(0); b.Add(1, 0); b.Add4(0); b.Add(255, 0); b.Add4(0); AddTime(b); });
            // The 5-octet header, 12 octets of fields, and two octets per level value.
            var s5 = Section(5, 17 + 2 * levelValues.Length, b =>
            {
                b.Add4(levels.Length); b.Add2(200); b.Add(nbit); b.Add2(maxV); b.Add2(levelValues.Length); b.Add(decimalScale);
                foreach (int v in levelValues) b.Add2(v);
            });
            // Length 0 lets Section size section 7 to fit its packed data.
            records.Add(Concat(s4, s5, Section6(), Section(7, 0, b => b.AddRange(RunLength(levels, nbit, maxV)))));
        }

        /// <summary>Model GPV: template 4.8 (58 octets) or 4.0 (34 octets), 5.0 (simple packing), 7.0.</summary>
        public void AddSimpleRecord(int[] packed, float r, int e, int d, int nbit, bool template40 = false, int surface = 1, int scale = 0, int value = 0)
        {
            int len4 = template40 ? 34 : 58;
            // A negative scale factor is written as its magnitude with the top bit set, e.g. -2
            // gives 0x82; the time fields follow only in the 58-octet template.
            var s4 = Section(4, len4, b => { b.Add2(0); b.Add2(template40 ? 0 : 8); b.Add(0, 0, 2, 0, 31); b.Add2(0); b.Add(0, 1); b.Add4(0); b.Add(surface, Math.Abs(scale) | (scale < 0 ? 0x80 : 0)); b.Add4(value); b.Add(255, 0); b.Add4(0); if (!template40) AddTime(b); });
            // R is an IEEE float in big-endian order; E and D are two-octet signed values.
            var s5 = Section(5, 21, b => { b.Add4(packed.Length); b.Add2(0); b.AddRange(BigEndian(BitConverter.GetBytes(r))); b.Add2(e); b.Add2(d); b.Add(nbit, 0); });
            var bits = new BitPacker();
            foreach (int x in packed) bits.Put(x, nbit);
            records.Add(Concat(s4, s5, Section6(), Section(7, 0, b => b.AddRange(bits.Bytes()))));
        }

        public void Write(string path)
        {
            var s1 = Section(1, 21, b => { b.Add2(34); b.Add2(0); b.Add(2, 1, 0); b.Add2(Time.Year); b.Add(Time.Month, Time.Day, Time.Hour, Time.Minute, Time.Second, 0, 0); });
            var s3 = Section(3, 72, b =>
            {
                b.Add(0); b.Add4(Ni * Nj); b.Add(0, 0); b.Add2(0); b.Add(4, 0); b.Add4(0); b.Add(0); b.Add4(0); b.Add(0); b.Add4(0);
                b.Add4(Ni); b.Add4(Nj); b.Add4(0); b.Add4(0);
                b.Add4(Micro(La1)); b.Add4(Micro(Lo1)); b.Add(48); b.Add4(Micro(La2)); b.Add4(Micro(Lo2));
                // Increments in microdegrees, e.g. 0.1 degrees gives 100000.
                b.Add4(Micro((Lo2 - Lo1) / (Ni - 1))); b.Add4(Micro((La1 - La2) / (Nj - 1))); b.Add(0);
            });
            var body = new List<byte[]> { s1, s3 };
            body.AddRange(records);
            body.Add(new byte[] { 0x37, 0x37, 0x37, 0x37 });
            byte[] rest = Concat(body.ToArray());
            var s0 = new Bytes();
            s0.AddRange(new byte[] { 0x47, 0x52, 0x49, 0x42 }); s0.Add(0, 0, 0, 2);
            // The total counts section 0's 16 octets plus everything after it, written over eight
            // octets, most significant first.
            long total = 16 + rest.Length;
            for (int i = 7; i >= 0; i--) s0.Add((int)((total >> (8 * i)) & 0xff));
            File.WriteAllBytes(path, Concat(s0.ToArray(), rest));
        }

        /// <summary>JMA run-length: a level, then the digits (base 2^nbit-1-V, least first) of its run less one.</summary>
        public static byte[] RunLength(int[] levels, int nbit, int maxV)
        {
            // Digit base: the values above maxV up to 2^nbit - 1 carry digits, e.g. nbit 8 and
            // maxV 3 give 252.
            int n = (1 << nbit) - 1 - maxV;
            var bits = new BitPacker();
            for (int i = 0; i < levels.Length;)
            {
                int j = i;
                while (j < levels.Length && levels[j] == levels[i]) j++;
                bits.Put(levels[i], nbit);
                // A run of one writes no digits; otherwise run - 1 is written least significant
                // digit first, each digit raised by maxV + 1.
                for (int rest = j - i - 1; rest > 0; rest /= n) bits.Put(rest % n + maxV + 1, nbit);
                i = j;
            }
            return bits.Bytes();
        }

        private void AddTime(Bytes b)
        {
            b.Add2(Time.Year); b.Add(Time.Month, Time.Day, Time.Hour, Time.Minute, Time.Second);
        }

        private static byte[] Section6()
        {
            return Section(6, 6, b => b.Add(255));
        }

        private static byte[] Section(int number, int length, Action<Bytes> body)
        {
            var b = new Bytes();
            body(b);
            // The length includes the 5-octet header of length and number.
            if (length == 0) length = b.Count + 5;
            var s = new Bytes();
            s.Add4(length); s.Add(number); s.AddRange(b.ToArray());
            s.Fill(length);
            return s.ToArray();
        }

        private static int Micro(double degrees)
        {
            // Rounds to the nearest microdegree, e.g. 135.3 gives 135300000.
            return (int)Math.Round(degrees * 1e6);
        }

        private static byte[] BigEndian(byte[] b)
        {
            // Reverses in place, so the caller's array changes.
            if (BitConverter.IsLittleEndian) Array.Reverse(b);
            return b;
        }

        private static byte[] Concat(params byte[][] parts)
        {
            var all = new List<byte>();
            foreach (var p in parts) all.AddRange(p);
            return all.ToArray();
        }

        private class Bytes : List<byte>
        {
            public void Add(params int[] octets) { foreach (int o in octets) base.Add((byte)o); }
            // GRIB2 signed: top bit is the sign, the rest the magnitude
            public void Add2(int v) { int m = Math.Abs(v) & 0x7fff; Add((m >> 8) | (v < 0 ? 0x80 : 0), m & 0xff); }
            /// <summary>
            /// e.g. -5 gives 0x80 0x00 0x00 0x05; Add2 masks its magnitude to 15 bits.
            /// </summary>
            public void Add4(int v) { int m = Math.Abs(v); Add(((m >> 24) & 0x7f) | (v < 0 ? 0x80 : 0), (m >> 16) & 0xff, (m >> 8) & 0xff, m & 0xff); }
            public void Fill(int length) { while (Count < length) base.Add(0); }
        }

        private class BitPacker
        {
            private readonly List<bool> bits = new List<bool>();
            /// <summary>
            /// Most significant bit first.
            /// </summary>
            public void Put(int value, int nbit) { for (int i = nbit - 1; i >= 0; i--) bits.Add(((value >> i) & 1) == 1); }
            public byte[] Bytes()
            {
                var b = new byte[(bits.Count + 7) / 8];
                // The last byte is padded with zero bits at its low end, e.g. 12 bits make 2
                // bytes.
                for (int i = 0; i < bits.Count; i++) if (bits[i]) b[i / 8] |= (byte)(0x80 >> (i % 8));
                return b;
            }
        }
    }
}
