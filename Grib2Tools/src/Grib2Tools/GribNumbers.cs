/*
 * Reads big-endian GRIB2 numbers octet by octet from a FileStream, and each call advances the
 * stream by the octets it uses. The signed forms use sign and magnitude, with the top bit as the
 * sign, rather than two's complement. SupportClass moves a stream relative to its current
 * position.
 */
namespace Grib2Tools
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using System.Runtime.InteropServices;

	/// <summary>
	/// GRIB2 の数値読込み（ビッグエンディアン、符号付きは先頭ビットが符号）
	/// </summary>
	[ComVisible(false), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
	internal class GribNumbers
	{
		/// <summary>
		/// 1 オクテット（0 - 255）
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public static int int1(FileStream raf)
		{
			// The mask turns ReadByte's -1 at end of stream into 255.
			return raf.ReadByte() & 0xff;
		}

		/// <summary>
		/// 1 オクテット 符号付き（スケール・ファクター）
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public static int int1Signed(FileStream raf)
		{
			int a = int1(raf);
			// (0x80 >> 6) is 2, so the factor is -1 when the top bit is set and 1 otherwise; e.g.
			// 0x85 gives -5.
			return (1 - ((a & 0x80) >> 6)) * (a & 0x7f);
		}

		/// <summary>
		/// 2 オクテット 符号付き
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public static int int2(FileStream raf)
		{
			int a = int1(raf);
			int b = int1(raf);
			return (1 - ((a & 0x80) >> 6)) * (((a & 0x7f) << 8) | b);
		}

		/// <summary>
		/// 4 オクテット 符号付き
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public static int int4(FileStream raf)
		{
			int a = int1(raf);
			int b = int1(raf);
			int c = int1(raf);
			int d = int1(raf);
			// e.g. 0x80 0x00 0x01 0x00 gives -256; the magnitude is at most 2^31 - 1.
			return (1 - ((a & 0x80) >> 6)) * (((a & 0x7f) << 24) | (b << 16) | (c << 8) | d);
		}

		/// <summary>
		/// 2 オクテット 符号なし
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public static int uint2(FileStream raf)
		{
			int a = int1(raf);
			int b = int1(raf);
			return (a << 8) | b;
		}

		/// <summary>
		/// 8 オクテット 符号なし
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public static long uint8(FileStream raf)
		{
			long value = 0;
			for (int i = 0; i < 8; i++)
			{
				// Most significant octet first, shifting earlier octets left by 8 each pass.
				value = (value << 8) | (long)int1(raf);
			}
			return value;
		}

		/// <summary>
		/// 4 オクテット IEEE 単精度浮動小数点
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public static float IEEEfloat4(FileStream raf)
		{
			byte[] bytes = new byte[4];
			for (int i = 0; i < 4; i++)
			{
				// The file stores octets big-endian, so on little-endian hosts they go into the
				// array reversed before BitConverter reads them.
				bytes[BitConverter.IsLittleEndian ? 3 - i : i] = (byte)int1(raf);
			}
			return BitConverter.ToSingle(bytes, 0);
		}
	}

	/// <summary>
	/// ストリーム補助
	/// </summary>
	[ComVisible(false), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
	internal class SupportClass
	{
		/// <summary>
		/// 現在位置から指定オクテット数だけ移動（負は後方）
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public static long Skip(Stream stream, long count)
		{
			// Returns the new position; a negative count moves backwards.
			return stream.Seek(count, SeekOrigin.Current);
		}
	}
}
