/*
 * Stand-in for GribUnPack.dll, the native unpacker that Grib2Section7 calls,
 * for running the library under Mono (built as libGribUnPack.so beside it).
 *
 * decode_data : JMA run-length packing (GRIB2 template 5.200 / 7.200).
 *   The packed values are nbit bits each, most significant bit first.
 *   A value v <= maxv is a level; the values after it that are > maxv give
 *   its run length: with n = 2^nbit - 1 - maxv,
 *   run = 1 + sum((v_i - maxv - 1) * n^i), i = 0, 1, ...
 * decode2_data: simple packing (template 5.0 / 7.0): nout unsigned integers
 *   of nbit bits each (all 0 when nbit is 0).
 * Both write one int per grid point into lv and return the number written.
 */

typedef struct {
    const unsigned char *data;
    long nbits;
    long pos;
} bit_reader;

static long read_bits(bit_reader *br, int nbit)
{
    long value = 0;
    int i;
    for (i = 0; i < nbit; i++) {
        long byte = br->pos >> 3;
        int bit = 7 - (int)(br->pos & 7);
        value = (value << 1) | ((br->data[byte] >> bit) & 1);
        br->pos++;
    }
    return value;
}

static int more(const bit_reader *br, int nbit)
{
    return nbit > 0 && br->pos + nbit <= br->nbits;
}

int decode_data(int *lv, const unsigned char *din, int nin, int nout, int maxv, int nbit)
{
    bit_reader br = { din, (long)nin * 8, 0 };
    long n = (1L << nbit) - 1 - maxv;
    int count = 0;
    long v = 0;
    int have = 0;

    if (nbit <= 0 || n <= 0)
        return 0;
    if (more(&br, nbit)) {
        v = read_bits(&br, nbit);
        have = 1;
    }
    while (have && count < nout) {
        long level = v, run = 1, factor = 1;
        have = 0;
        while (more(&br, nbit)) {
            v = read_bits(&br, nbit);
            if (v <= maxv) {
                have = 1;
                break;
            }
            run += (v - maxv - 1) * factor;
            factor *= n;
        }
        while (run-- > 0 && count < nout)
            lv[count++] = (int)level;
    }
    return count;
}

int decode2_data(int *lv, const unsigned char *din, int nin, int nout, int maxv, int nbit)
{
    bit_reader br = { din, (long)nin * 8, 0 };
    int count;

    (void)maxv;
    for (count = 0; count < nout; count++)
        lv[count] = more(&br, nbit) ? (int)read_bits(&br, nbit) : 0;
    return count;
}
