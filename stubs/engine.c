/*
 * STAND-IN for the native imaging engine (ltkrn13n.dll, ltfil13n.dll) and for the Windows kernel32
 * functions that the project's own code calls. It is NOT the engine: it is a small C library that
 * lets the bindings in BraraFen run on Linux (x86-64 and arm64). It stands in for exactly the
 * functions that the Codecs component calls, with their results and error codes (BraraFen.Lterr),
 * and does the real work on the data it is given for a few plain formats: BMP (own code), multipage
 * TIFF (libtiff), GIF (giflib) and JPEG (libjpeg). A load or info of data in any other format fails
 * with ERROR_FILE_FORMAT (-9), unless the load-info callback describes the data: then its raw pixels
 * are read as described. A save in any other format is refused with ERROR_FEATURE_NOT_SUPPORTED
 * (-16). It reads no Photo CD: L_GetPCDResolution refuses every file it can read with -9.
 *
 * One library is built and exposed under every name the bindings import (ltkrn13n.dll,
 * ltfil13n.dll, libkernel32.so, kernel32.dll), so the process loads it once and its state
 * (bitmaps, lists, redirected I/O, callbacks) is shared.
 *
 * Bitmaps: a BITMAPHANDLE holds only Int32 fields, so its data is kept here and named by a positive
 * id in hData (and pData). Rows are stored DWORD-aligned, first stored row first; 1/4/8-bit bitmaps
 * have a palette, 24/32-bit ones are BGR(A) or RGB(A) as Order says.
 */
#define _GNU_SOURCE
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <fcntl.h>
#include <unistd.h>
#include <sys/mman.h>
#include <sys/stat.h>
#include <setjmp.h>
#include <tiffio.h>
#include <gif_lib.h>
#include <jpeglib.h>

#define API __attribute__((visibility("default")))

/* BraraFen.Lterr */
#define SUCCESS 1
#define ERROR_NO_MEMORY -1
#define ERROR_NO_BITMAP -2
#define ERROR_FILE_WRITE -5
#define ERROR_FILE_READ -7
#define ERROR_FILE_FORMAT -9
#define ERROR_FILENOTFOUND -10
#define ERROR_INV_RANGE -11
#define ERROR_INV_PARAMETER -13
#define ERROR_FEATURE_NOT_SUPPORTED -16
#define ERROR_NO_STAMP -65

/* Ltfil FILE_* numbers that the stand-in reads and writes */
#define FILE_GIF 2
#define FILE_TIF 3
#define FILE_BMP 6
#define FILE_JFIF 10
#define FILE_TIFLZW 17
#define FILE_CCITT_GROUP4 29
#define FILE_TIF_PACKBITS 87

#define ORDER_RGB 0
#define ORDER_BGR 1
#define ORDER_GRAY 2
#define ORDER_RGBORGRAY 3
#define ORDER_BGRORGRAY 4

#define LOADFILE_ALLPAGES 0x10
#define ELO_ROTATED 0x10
#define ELO_USEIFD 0x400
#define ESO_SAVEWITHSTAMP 0x80
#define ESO_REPLACEPAGE 0x400
#define ESO_INSERTPAGE 0x800

#define FILEREAD_FIRSTPASS 1
#define FILEREAD_LASTPASS 2
#define FILEREAD_FIRSTROW 4
#define FILEREAD_LASTROW 8

#pragma pack(push, 1)
typedef struct {
	int32_t hData, pData, Width, Height, BitsPerPixel, BytesPerLine, CurrentPos, CurrentRow, Flags, nColors,
		pPalette, ViewPerspective, Order, Size, pDitherData, DitheringMethod, pRgnInfo, XResolution,
		YResolution, Left, Top, Delay, Background, Transparency, DisposalMethod, LowBit, HighBit, pLUT,
		LUTLength, DataOffset, MinVal, MaxVal, PaintLowBit, PaintHighBit, PaintGamma, PaintContrast,
		PaintIntensity, pPaintLUT, Reserved;
} BITMAPHANDLE;

typedef struct {
	int32_t Format;
	char Name[16];
	int32_t Width, Height, BitsPerPixel, SizeDisk, SizeMem;
	char Compression[20];
	int32_t ViewPerspective, Order, PageNumber, TotalPages, XResolution, YResolution, Flags, GlobalLoop,
		GlobalWidth, GlobalHeight, GlobalBackground;
	uint8_t GlobalPalette[1024];
	int32_t IFD, nLayers;
} FILEINFO;

typedef struct {
	int32_t lSize, XResolution, YResolution, Flags, Passes, PageNumber, GlobalLoop, IFD;
} LOADFILEOPTION;

typedef struct {
	int32_t lSize, Reserved1, Reserved2, Flags, Passes, PageNumber, GlobalWidth, GlobalHeight, GlobalLoop,
		GlobalBackground;
	uint8_t GlobalPalette[1024];
	int32_t StampWidth, StampHeight, StampBits;
	uint8_t rest[1646 - 1076];
} SAVEFILEOPTION;

typedef struct { int32_t nWidth, nHeight; } DIMENSION;
#pragma pack(pop)

_Static_assert(sizeof(BITMAPHANDLE) == 156, "BITMAPHANDLE");
_Static_assert(sizeof(FILEINFO) == 1136, "FILEINFO");
_Static_assert(sizeof(LOADFILEOPTION) == 32, "LOADFILEOPTION");
_Static_assert(sizeof(SAVEFILEOPTION) == 1646, "SAVEFILEOPTION");

typedef int (*FILEREADCALLBACK)(FILEINFO *, BITMAPHANDLE *, uint8_t *, int, int, int, void *);
typedef int (*FILESAVECALLBACK)(BITMAPHANDLE *, uint8_t *, int, int, void *);
typedef int (*REDIRECTOPEN)(const char *, int, int, void *);
typedef int (*REDIRECTREAD)(int, void *, int, void *);
typedef int (*REDIRECTWRITE)(int, const void *, int, void *);
typedef int (*REDIRECTSEEK)(int, int, int, void *);
typedef int (*REDIRECTCLOSE)(int, void *);

/* A pointer handed in as an Int32 of the managed side (the "int0" overloads) may arrive with a
 * garbage upper half in a stack slot: such a pointer is NULL when its low 32 bits are 0. */
#define INT0_PTR(p) (((uintptr_t)(p) & 0xFFFFFFFFu) == 0 ? NULL : (p))

/* ------------------------------------------------------------------ kernel32 */

/* Memory below 2 GiB, so that its address fits a positive Int32. */
static void *low_mmap(size_t len)
{
#if defined(__x86_64__)
	void *p = mmap(NULL, len, PROT_READ | PROT_WRITE, MAP_PRIVATE | MAP_ANONYMOUS | MAP_32BIT, -1, 0);
	return p == MAP_FAILED ? NULL : p;
#else
	static uintptr_t hint = 0x10000000;
	for (int tries = 0; tries < 8192; tries++) {
		if (hint + len >= 0x7FFF0000u)
			hint = 0x10000000;
		void *want = (void *)hint;
		void *p = mmap(want, len, PROT_READ | PROT_WRITE, MAP_PRIVATE | MAP_ANONYMOUS | MAP_FIXED_NOREPLACE, -1, 0);
		if (p == want) {
			hint += (len + 0xFFFF) & ~(uintptr_t)0xFFFF;
			return p;
		}
		if (p != MAP_FAILED)
			munmap(p, len);
		hint += 0x100000;
	}
	return NULL;
#endif
}

/* A global block: 16 bytes of header (its mapped length and its size), then the data. The handle
 * and the locked pointer are both the data's address. */
API int32_t GlobalAlloc(int32_t flags, int32_t bytes)
{
	if (bytes < 0)
		return 0;
	size_t len = ((size_t)bytes + 16 + 4095) & ~(size_t)4095;
	uint8_t *p = low_mmap(len);
	if (!p)
		return 0;
	((uint64_t *)p)[0] = len;
	((uint64_t *)p)[1] = (uint64_t)bytes;
	(void)flags; /* anonymous mappings are zero-filled, as GMEM_ZEROINIT asks */
	return (int32_t)(uintptr_t)(p + 16);
}

API int32_t GlobalLock(int32_t h) { return h; }
API int32_t GlobalUnlock(int32_t h) { (void)h; return 0; }
API int32_t GlobalHandle(int32_t p) { return p; }

API int32_t GlobalFree(int32_t h)
{
	if (h == 0)
		return 0;
	uint8_t *p = (uint8_t *)(uintptr_t)(uint32_t)h - 16;
	munmap(p, ((uint64_t *)p)[0]);
	return 0;
}

API int32_t GlobalReAlloc(int32_t h, int32_t bytes, int32_t flags)
{
	int32_t n = GlobalAlloc(flags, bytes);
	if (n == 0 || h == 0)
		return n;
	uint8_t *old = (uint8_t *)(uintptr_t)(uint32_t)h;
	uint64_t oldSize = ((uint64_t *)(old - 16))[1];
	memcpy((void *)(uintptr_t)(uint32_t)n, old, oldSize < (uint64_t)bytes ? oldSize : (uint64_t)bytes);
	GlobalFree(h);
	return n;
}

API void RtlMoveMemory(void *dst, const void *src, int32_t length)
{
	if (length > 0)
		memmove(dst, src, (size_t)length);
}

API void RtlZeroMemory(void *dst, int32_t length)
{
	if (length > 0)
		memset(dst, 0, (size_t)length);
}

API int32_t MulDiv(int32_t number, int32_t numerator, int32_t denominator)
{
	if (denominator == 0)
		return -1;
	/* 64-bit product, rounded half away from zero */
	int64_t product = (int64_t)number * numerator;
	uint64_t ap = (uint64_t)llabs(product), ad = (uint64_t)llabs((int64_t)denominator);
	uint64_t q = (ap + ad / 2) / ad;
	int64_t result = ((product < 0) != (denominator < 0)) ? -(int64_t)q : (int64_t)q;
	if (result > INT32_MAX || result < INT32_MIN)
		return -1;
	return (int32_t)result;
}

/* ------------------------------------------------------------------ images */

/* An image in memory: rows DWORD-aligned, first stored row first. */
typedef struct {
	int w, h, bpp, bpl, order, vp;
	int ncolors;
	uint8_t pal[1024]; /* B, G, R, 0 */
	int xres, yres;
	int left, top, delay;
	int fmt; /* file format it was read from */
	uint8_t *data;
} Img;

static int bpl_of(int w, int bpp) { return ((w * bpp + 31) / 32) * 4; }

static int img_alloc(Img *im, int w, int h, int bpp)
{
	im->w = w;
	im->h = h;
	im->bpp = bpp;
	im->bpl = bpl_of(w, bpp);
	im->data = calloc((size_t)im->bpl * (size_t)(h > 0 ? h : 1), 1);
	return im->data ? SUCCESS : ERROR_NO_MEMORY;
}

static void img_free(Img *im)
{
	free(im->data);
	im->data = NULL;
}

static void set_gray_palette(Img *im)
{
	int n = 1 << im->bpp;
	im->ncolors = n;
	for (int i = 0; i < n; i++) {
		uint8_t v = (uint8_t)(i * 255 / (n - 1));
		im->pal[i * 4] = im->pal[i * 4 + 1] = im->pal[i * 4 + 2] = v;
		im->pal[i * 4 + 3] = 0;
	}
}

/* A palette of 2^bpp levels from black to white, as set_gray_palette makes. */
static int palette_is_ramp(const Img *im)
{
	int n = 1 << im->bpp;
	if (im->bpp > 8 || im->ncolors != n)
		return 0;
	for (int i = 0; i < n; i++)
		if (im->pal[i * 4] != i * 255 / (n - 1) || im->pal[i * 4 + 1] != im->pal[i * 4] || im->pal[i * 4 + 2] != im->pal[i * 4])
			return 0;
	return 1;
}

static int palette_is_gray(const Img *im)
{
	for (int i = 0; i < im->ncolors; i++)
		if (im->pal[i * 4] != im->pal[i * 4 + 1] || im->pal[i * 4] != im->pal[i * 4 + 2])
			return 0;
	return 1;
}

static uint32_t raw_get(const Img *im, int x, int y)
{
	const uint8_t *row = im->data + (size_t)y * im->bpl;
	switch (im->bpp) {
	case 1: return (row[x >> 3] >> (7 - (x & 7))) & 1;
	case 4: return (row[x >> 1] >> ((x & 1) ? 0 : 4)) & 15;
	case 8: return row[x];
	case 24: return row[x * 3] | (row[x * 3 + 1] << 8) | ((uint32_t)row[x * 3 + 2] << 16);
	default: return row[x * 4] | (row[x * 4 + 1] << 8) | ((uint32_t)row[x * 4 + 2] << 16) | ((uint32_t)row[x * 4 + 3] << 24);
	}
}

static void raw_set(Img *im, int x, int y, uint32_t v)
{
	uint8_t *row = im->data + (size_t)y * im->bpl;
	switch (im->bpp) {
	case 1: row[x >> 3] = (uint8_t)((row[x >> 3] & ~(0x80 >> (x & 7))) | ((v & 1) << (7 - (x & 7)))); break;
	case 4: row[x >> 1] = (uint8_t)((x & 1) ? ((row[x >> 1] & 0xF0) | (v & 15)) : ((row[x >> 1] & 0x0F) | ((v & 15) << 4))); break;
	case 8: row[x] = (uint8_t)v; break;
	case 24: row[x * 3] = (uint8_t)v; row[x * 3 + 1] = (uint8_t)(v >> 8); row[x * 3 + 2] = (uint8_t)(v >> 16); break;
	default: row[x * 4] = (uint8_t)v; row[x * 4 + 1] = (uint8_t)(v >> 8); row[x * 4 + 2] = (uint8_t)(v >> 16); row[x * 4 + 3] = (uint8_t)(v >> 24); break;
	}
}

/* The color of a pixel as R, G, B. */
static void rgb_get(const Img *im, int x, int y, uint8_t *r, uint8_t *g, uint8_t *b)
{
	uint32_t v = raw_get(im, x, y);
	if (im->bpp <= 8) {
		const uint8_t *q = im->pal + 4 * (v & 255);
		*b = q[0]; *g = q[1]; *r = q[2];
	} else if (im->order == ORDER_RGB) {
		*r = (uint8_t)v; *g = (uint8_t)(v >> 8); *b = (uint8_t)(v >> 16);
	} else {
		*b = (uint8_t)v; *g = (uint8_t)(v >> 8); *r = (uint8_t)(v >> 16);
	}
}

static int nearest_index(const Img *im, uint8_t r, uint8_t g, uint8_t b)
{
	int best = 0;
	long bestd = 1L << 30;
	for (int i = 0; i < im->ncolors; i++) {
		long dr = r - im->pal[i * 4 + 2], dg = g - im->pal[i * 4 + 1], db = b - im->pal[i * 4];
		long d = dr * dr + dg * dg + db * db;
		if (d < bestd) {
			bestd = d;
			best = i;
			if (d == 0)
				break;
		}
	}
	return best;
}

/* Converts src into dst with the given bits per pixel (1, 4, 8, 24, 32) and order. A palette image
 * whose colors fit keeps its indices; otherwise the exact colors are used when there are few
 * enough, else a fixed palette (3-3-2 for 8 bits, gray levels for 4, black and white for 1). */
static int img_convert(const Img *src, Img *dst, int bits, int order)
{
	if (bits == 0)
		bits = src->bpp;
	if (bits != 1 && bits != 4 && bits != 8 && bits != 24 && bits != 32)
		return ERROR_FEATURE_NOT_SUPPORTED;
	Img d = *src;
	d.data = NULL;
	if (img_alloc(&d, src->w, src->h, bits) != SUCCESS)
		return ERROR_NO_MEMORY;
	int gray = (src->bpp <= 8 && palette_is_gray(src)) || src->order == ORDER_GRAY;
	if (bits > 8) {
		d.ncolors = 0;
		d.order = (order == ORDER_RGB || order == ORDER_RGBORGRAY) ? ORDER_RGB : ORDER_BGR;
		for (int y = 0; y < src->h; y++)
			for (int x = 0; x < src->w; x++) {
				uint8_t r, g, b;
				rgb_get(src, x, y, &r, &g, &b);
				uint32_t a = (src->bpp == 32) ? (raw_get(src, x, y) >> 24) : 0;
				raw_set(&d, x, y, d.order == ORDER_RGB ? (r | (g << 8) | ((uint32_t)b << 16) | (a << 24))
					: (b | (g << 8) | ((uint32_t)r << 16) | (a << 24)));
			}
	} else {
		int max = 1 << bits;
		if (src->bpp <= 8 && src->ncolors <= max) {
			memcpy(d.pal, src->pal, sizeof d.pal);
			d.ncolors = src->ncolors;
			for (int y = 0; y < src->h; y++)
				for (int x = 0; x < src->w; x++)
					raw_set(&d, x, y, raw_get(src, x, y));
		} else {
			/* the exact colors, when they fit */
			int n = 0, fits = 1;
			for (int y = 0; y < src->h && fits; y++)
				for (int x = 0; x < src->w && fits; x++) {
					uint8_t r, g, b;
					rgb_get(src, x, y, &r, &g, &b);
					int i;
					for (i = 0; i < n; i++)
						if (d.pal[i * 4 + 2] == r && d.pal[i * 4 + 1] == g && d.pal[i * 4] == b)
							break;
					if (i == n) {
						if (n == max) {
							fits = 0;
							break;
						}
						d.pal[n * 4] = b; d.pal[n * 4 + 1] = g; d.pal[n * 4 + 2] = r; d.pal[n * 4 + 3] = 0;
						n++;
					}
				}
			if (fits) {
				d.ncolors = n > 0 ? n : 1;
			} else if (bits == 8 && !gray) {
				d.ncolors = 256;
				for (int i = 0; i < 256; i++) {
					d.pal[i * 4 + 2] = (uint8_t)(((i >> 5) & 7) * 255 / 7);
					d.pal[i * 4 + 1] = (uint8_t)(((i >> 2) & 7) * 255 / 7);
					d.pal[i * 4] = (uint8_t)((i & 3) * 255 / 3);
					d.pal[i * 4 + 3] = 0;
				}
			} else {
				set_gray_palette(&d);
			}
			for (int y = 0; y < src->h; y++)
				for (int x = 0; x < src->w; x++) {
					uint8_t r, g, b;
					rgb_get(src, x, y, &r, &g, &b);
					raw_set(&d, x, y, (uint32_t)nearest_index(&d, r, g, b));
				}
		}
		d.order = (palette_is_gray(&d) && order != ORDER_RGB && order != ORDER_BGR) ? ORDER_GRAY
			: ((order == ORDER_RGB || order == ORDER_RGBORGRAY) ? ORDER_RGB : ORDER_BGR);
	}
	*dst = d;
	return SUCCESS;
}

/* View perspectives as TIFF orientations 1..8: where stored row 0 and column 0 are shown. */
static int orientation_of(int vp)
{
	static const int map[9] = { 1, 2, 4, 3, 6, 5, 1, 7, 8 };
	return (vp >= 0 && vp <= 8) ? map[vp] : 1;
}

static int vp_rotated(int vp) { return orientation_of(vp) >= 5; }

/* Stored (sx, sy) of an image of stored size w x h to shown (dx, dy). */
static void to_shown(int o, int w, int h, int sx, int sy, int *dx, int *dy)
{
	switch (o) {
	case 2: *dx = w - 1 - sx; *dy = sy; break;
	case 3: *dx = w - 1 - sx; *dy = h - 1 - sy; break;
	case 4: *dx = sx; *dy = h - 1 - sy; break;
	case 5: *dx = sy; *dy = sx; break;
	case 6: *dx = h - 1 - sy; *dy = sx; break;
	case 7: *dx = h - 1 - sy; *dy = w - 1 - sx; break;
	case 8: *dx = sy; *dy = w - 1 - sx; break;
	default: *dx = sx; *dy = sy; break;
	}
}

/* Re-stores src with another view perspective; the shown image stays the same. */
static int img_change_vp(const Img *src, Img *dst, int vp)
{
	int sw = vp_rotated(src->vp) ? src->h : src->w, sh = vp_rotated(src->vp) ? src->w : src->h;
	Img d = *src;
	d.data = NULL;
	int tw = vp_rotated(vp) ? sh : sw, th = vp_rotated(vp) ? sw : sh;
	if (img_alloc(&d, tw, th, src->bpp) != SUCCESS)
		return ERROR_NO_MEMORY;
	d.vp = vp;
	/* shown (dx, dy) -> stored of the target: walk the target's stored pixels */
	int os = orientation_of(src->vp), ot = orientation_of(vp);
	/* shown -> stored of the source, by inverting to_shown over the source */
	for (int ty = 0; ty < th; ty++)
		for (int tx = 0; tx < tw; tx++) {
			int dx, dy;
			to_shown(ot, tw, th, tx, ty, &dx, &dy);
			int sx = 0, sy = 0;
			switch (os) {
			case 2: sx = src->w - 1 - dx; sy = dy; break;
			case 3: sx = src->w - 1 - dx; sy = src->h - 1 - dy; break;
			case 4: sx = dx; sy = src->h - 1 - dy; break;
			case 5: sx = dy; sy = dx; break;
			case 6: sx = dy; sy = src->h - 1 - dx; break;
			case 7: sx = src->w - 1 - dy; sy = src->h - 1 - dx; break;
			case 8: sx = src->w - 1 - dy; sy = dx; break;
			default: sx = dx; sy = dy; break;
			}
			raw_set(&d, tx, ty, raw_get(src, sx, sy));
		}
	*dst = d;
	return SUCCESS;
}

/* Resizes: flags 2 (resample) or 4 (bicubic) interpolate bilinearly, otherwise nearest pixel. */
static int img_resize(const Img *src, Img *dst, int w, int h, int flags)
{
	if (w <= 0 || h <= 0)
		return ERROR_INV_PARAMETER;
	Img d = *src;
	d.data = NULL;
	int interpolate = (flags & 6) != 0;
	int bits = src->bpp;
	if (interpolate && bits <= 8)
		bits = 24;
	if (img_alloc(&d, w, h, bits) != SUCCESS)
		return ERROR_NO_MEMORY;
	if (bits > 8 && src->bpp <= 8) {
		d.ncolors = 0;
		d.order = ORDER_BGR;
	}
	for (int y = 0; y < h; y++)
		for (int x = 0; x < w; x++) {
			if (!interpolate) {
				raw_set(&d, x, y, raw_get(src, (int)((int64_t)x * src->w / w), (int)((int64_t)y * src->h / h)));
				continue;
			}
			double fx = (x + 0.5) * src->w / w - 0.5, fy = (y + 0.5) * src->h / h - 0.5;
			if (fx < 0) fx = 0;
			if (fy < 0) fy = 0;
			int x0 = (int)fx, y0 = (int)fy;
			int x1 = x0 + 1 < src->w ? x0 + 1 : x0, y1 = y0 + 1 < src->h ? y0 + 1 : y0;
			double ax = fx - x0, ay = fy - y0;
			uint8_t c[4][3];
			rgb_get(src, x0, y0, &c[0][0], &c[0][1], &c[0][2]);
			rgb_get(src, x1, y0, &c[1][0], &c[1][1], &c[1][2]);
			rgb_get(src, x0, y1, &c[2][0], &c[2][1], &c[2][2]);
			rgb_get(src, x1, y1, &c[3][0], &c[3][1], &c[3][2]);
			uint8_t o[3];
			for (int k = 0; k < 3; k++)
				o[k] = (uint8_t)((c[0][k] * (1 - ax) + c[1][k] * ax) * (1 - ay) + (c[2][k] * (1 - ax) + c[3][k] * ax) * ay + 0.5);
			raw_set(&d, x, y, d.order == ORDER_RGB ? (o[0] | (o[1] << 8) | ((uint32_t)o[2] << 16))
				: (o[2] | (o[1] << 8) | ((uint32_t)o[0] << 16)));
		}
	*dst = d;
	return SUCCESS;
}

/* ------------------------------------------------------------------ bitmap store */

typedef struct {
	int used;
	Img im;
} Stored;

static Stored *g_store;
static int g_nstore;

static Img *store_get(int32_t id)
{
	if (id <= 0 || id > g_nstore || !g_store[id - 1].used)
		return NULL;
	return &g_store[id - 1].im;
}

/* Takes over im's data and fills a handle for it. */
static int store_put(Img *im, BITMAPHANDLE *bh)
{
	int id = 0;
	for (int i = 0; i < g_nstore; i++)
		if (!g_store[i].used) {
			id = i + 1;
			break;
		}
	if (!id) {
		Stored *n = realloc(g_store, sizeof(Stored) * (size_t)(g_nstore + 64));
		if (!n)
			return ERROR_NO_MEMORY;
		memset(n + g_nstore, 0, sizeof(Stored) * 64);
		g_store = n;
		id = g_nstore + 1;
		g_nstore += 64;
	}
	g_store[id - 1].used = 1;
	g_store[id - 1].im = *im;
	im->data = NULL;
	memset(bh, 0, sizeof *bh);
	bh->hData = bh->pData = id;
	bh->Width = im->w;
	bh->Height = im->h;
	bh->BitsPerPixel = im->bpp;
	bh->BytesPerLine = im->bpl;
	bh->Flags = 1;
	bh->nColors = im->bpp <= 8 ? im->ncolors : 0;
	bh->pPalette = im->bpp <= 8 ? id : 0;
	bh->ViewPerspective = im->vp;
	bh->Order = im->order;
	bh->Size = (int32_t)sizeof *bh;
	bh->XResolution = im->xres;
	bh->YResolution = im->yres;
	bh->Left = im->left;
	bh->Top = im->top;
	bh->Delay = im->delay;
	return SUCCESS;
}

static void store_free(int32_t id)
{
	Img *im = store_get(id);
	if (im) {
		img_free(im);
		g_store[id - 1].used = 0;
	}
}

/* The image of a handle, with the handle's view of size, perspective and resolution. */
static Img *handle_img(const BITMAPHANDLE *bh)
{
	if (!bh || !(bh->Flags & 1))
		return NULL;
	Img *im = store_get(bh->hData);
	if (!im)
		return NULL;
	im->vp = bh->ViewPerspective;
	im->xres = bh->XResolution;
	im->yres = bh->YResolution;
	return im;
}

API void L_AccessBitmap(BITMAPHANDLE *bh) { (void)bh; }
API void L_ReleaseBitmap(BITMAPHANDLE *bh) { (void)bh; }
API int32_t L_UpdateBitmapSize(BITMAPHANDLE *bh) { return handle_img(bh) ? SUCCESS : ERROR_NO_BITMAP; }

API void L_FreeBitmap(BITMAPHANDLE *bh)
{
	if (bh && (bh->Flags & 1))
		store_free(bh->hData);
	if (bh)
		memset(bh, 0, sizeof *bh);
}

API int32_t L_CopyBitmap(BITMAPHANDLE *dst, BITMAPHANDLE *src)
{
	Img *s = handle_img(src);
	if (!s || !dst)
		return ERROR_NO_BITMAP;
	Img c = *s;
	c.data = malloc((size_t)s->bpl * (size_t)s->h + 1);
	if (!c.data)
		return ERROR_NO_MEMORY;
	memcpy(c.data, s->data, (size_t)s->bpl * (size_t)s->h);
	BITMAPHANDLE n;
	int ret = store_put(&c, &n);
	if (ret == SUCCESS) {
		n.DitheringMethod = src->DitheringMethod;
		*dst = n;
	}
	return ret;
}

API int32_t L_SizeBitmap(BITMAPHANDLE *bh, int32_t w, int32_t h, int32_t flags)
{
	Img *s = handle_img(bh), d;
	if (!s)
		return ERROR_NO_BITMAP;
	int ret = img_resize(s, &d, w, h, flags);
	if (ret != SUCCESS)
		return ret;
	if (d.bpp != s->bpp) {
		Img e;
		ret = img_convert(&d, &e, s->bpp, s->order);
		img_free(&d);
		if (ret != SUCCESS)
			return ret;
		d = e;
	}
	store_free(bh->hData);
	return store_put(&d, bh);
}

/* L_ChangeBitmapViewPerspective(dst or NULL for in place, src, perspective) */
API int32_t L_ChangeBitmapViewPerspective(BITMAPHANDLE *dst, BITMAPHANDLE *src, int32_t vp)
{
	Img *s = handle_img(src), d;
	if (!s)
		return ERROR_NO_BITMAP;
	if (vp < 0 || vp > 8 || vp == 6)
		return ERROR_INV_PARAMETER;
	int ret = img_change_vp(s, &d, vp);
	if (ret != SUCCESS)
		return ret;
	if (!INT0_PTR(dst)) {
		/* in place: the id stays, so the other copies of the handle keep naming the data */
		img_free(s);
		*s = d;
		src->Width = d.w;
		src->Height = d.h;
		src->BytesPerLine = d.bpl;
		src->ViewPerspective = vp;
		return SUCCESS;
	}
	return store_put(&d, dst);
}

API int32_t L_GetBitmapRow(BITMAPHANDLE *bh, uint8_t *buffer, int32_t row, int32_t bytes)
{
	Img *im = handle_img(bh);
	if (!im)
		return ERROR_NO_BITMAP;
	if (row < 0 || row >= im->h || bytes < 0)
		return ERROR_INV_PARAMETER;
	size_t avail = (size_t)(im->h - row) * (size_t)im->bpl;
	size_t n = (size_t)bytes < avail ? (size_t)bytes : avail;
	memcpy(buffer, im->data + (size_t)row * im->bpl, n);
	return (int32_t)n;
}

/* ------------------------------------------------------------------ bitmap lists */

typedef struct {
	int count, cap;
	BITMAPHANDLE *items;
} BitmapList;

API int32_t L_CreateBitmapList(BitmapList **phList)
{
	BitmapList *l = calloc(1, sizeof *l);
	if (!l)
		return ERROR_NO_MEMORY;
	*phList = l;
	return SUCCESS;
}

API int32_t L_GetBitmapListCount(BitmapList *l, int32_t *count)
{
	if (!l)
		return ERROR_INV_PARAMETER;
	*count = l->count;
	return SUCCESS;
}

/* Adopts the data of the handle: the list frees it when the item is deleted. */
API int32_t L_InsertBitmapListItem(BitmapList *l, int32_t index, BITMAPHANDLE *bh)
{
	if (!l || index < 0 || index > l->count)
		return ERROR_INV_PARAMETER;
	if (l->count == l->cap) {
		int cap = l->cap ? l->cap * 2 : 8;
		BITMAPHANDLE *n = realloc(l->items, sizeof *n * (size_t)cap);
		if (!n)
			return ERROR_NO_MEMORY;
		l->items = n;
		l->cap = cap;
	}
	memmove(l->items + index + 1, l->items + index, sizeof *bh * (size_t)(l->count - index));
	l->items[index] = *bh;
	l->count++;
	return SUCCESS;
}

API int32_t L_GetBitmapListItem(BitmapList *l, int32_t index, BITMAPHANDLE *bh)
{
	if (!l || index < 0 || index >= l->count)
		return ERROR_INV_PARAMETER;
	*bh = l->items[index];
	return SUCCESS;
}

/* Replaces the handle of an item; the data of the old handle is not freed. */
API int32_t L_SetBitmapListItem(BitmapList *l, int32_t index, BITMAPHANDLE *bh)
{
	if (!l || index < 0 || index >= l->count)
		return ERROR_INV_PARAMETER;
	l->items[index] = *bh;
	return SUCCESS;
}

/* Takes an item out of the list without freeing its data, which the caller now owns. */
API int32_t L_RemoveBitmapListItem(BitmapList *l, int32_t index, BITMAPHANDLE *bh)
{
	if (L_GetBitmapListItem(l, index, bh) != SUCCESS)
		return ERROR_INV_PARAMETER;
	memmove(l->items + index, l->items + index + 1, sizeof *bh * (size_t)(l->count - index - 1));
	l->count--;
	return SUCCESS;
}

API int32_t L_DeleteBitmapListItems(BitmapList *l, int32_t index, int32_t count)
{
	if (!l || index < 0 || count < 0 || index + count > l->count)
		return ERROR_INV_PARAMETER;
	for (int i = index; i < index + count; i++)
		L_FreeBitmap(&l->items[i]);
	memmove(l->items + index, l->items + index + count, sizeof(BITMAPHANDLE) * (size_t)(l->count - index - count));
	l->count -= count;
	return SUCCESS;
}

API int32_t L_DestroyBitmapList(BitmapList *l)
{
	if (!l)
		return ERROR_INV_PARAMETER;
	L_DeleteBitmapListItems(l, 0, l->count);
	free(l->items);
	free(l);
	return SUCCESS;
}

/* ------------------------------------------------------------------ file access */

static REDIRECTOPEN g_open;
static REDIRECTREAD g_read;
static REDIRECTWRITE g_write;
static REDIRECTSEEK g_seek;
static REDIRECTCLOSE g_close;
static void *g_ioUser;

API void L_RedirectIO(REDIRECTOPEN o, REDIRECTREAD r, REDIRECTWRITE w, REDIRECTSEEK s, REDIRECTCLOSE c, void *user)
{
	g_open = o;
	g_read = r;
	g_write = w;
	g_seek = s;
	g_close = c;
	g_ioUser = user;
}

static int redirected(void) { return g_open && g_read && g_write && g_seek && g_close; }

/* MSVC _open flags to Linux ones. */
static int open_flags(int mode)
{
	int f = (mode & 3) == 2 ? O_RDWR : (mode & 3) == 1 ? O_WRONLY : O_RDONLY;
	if (mode & 0x8) f |= O_APPEND;
	if (mode & 0x100) f |= O_CREAT;
	if (mode & 0x200) f |= O_TRUNC;
	if (mode & 0x400) f |= O_EXCL;
	return f;
}

API int32_t L_RedirectedOpen(const char *file, int32_t mode, int32_t share)
{
	if (redirected())
		return g_open(file, mode, share, g_ioUser);
	return open(file, open_flags(mode), 0644);
}

API int32_t L_RedirectedClose(int32_t fd)
{
	if (redirected())
		return g_close(fd, g_ioUser);
	return close(fd);
}

/* The UTF-16 strings of the LPTStr parameters, as UTF-8. */
static char *utf8_of(const uint16_t *s)
{
	if (!s)
		return NULL;
	size_t n = 0;
	while (s[n])
		n++;
	char *o = malloc(n * 3 + 1), *p = o;
	if (!o)
		return NULL;
	for (size_t i = 0; i < n; i++) {
		uint32_t c = s[i];
		if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000) {
			c = 0x10000 + ((c - 0xD800) << 10) + (s[i + 1] - 0xDC00);
			i++;
		}
		if (c < 0x80) *p++ = (char)c;
		else if (c < 0x800) { *p++ = (char)(0xC0 | (c >> 6)); *p++ = (char)(0x80 | (c & 63)); }
		else if (c < 0x10000) { *p++ = (char)(0xE0 | (c >> 12)); *p++ = (char)(0x80 | ((c >> 6) & 63)); *p++ = (char)(0x80 | (c & 63)); }
		else { *p++ = (char)(0xF0 | (c >> 18)); *p++ = (char)(0x80 | ((c >> 12) & 63)); *p++ = (char)(0x80 | ((c >> 6) & 63)); *p++ = (char)(0x80 | (c & 63)); }
	}
	*p = 0;
	return o;
}

typedef struct {
	uint8_t *data;
	size_t size, cap, pos;
} Buf;

static int buf_write(Buf *b, const void *p, size_t n)
{
	if (b->pos + n > b->cap) {
		size_t cap = b->cap ? b->cap : 4096;
		while (cap < b->pos + n)
			cap *= 2;
		uint8_t *d = realloc(b->data, cap);
		if (!d)
			return 0;
		b->data = d;
		b->cap = cap;
	}
	memcpy(b->data + b->pos, p, n);
	b->pos += n;
	if (b->pos > b->size)
		b->size = b->pos;
	return 1;
}

/* Reads a whole file, through the redirected I/O while it is set. */
static int read_all(const char *name, Buf *out)
{
	memset(out, 0, sizeof *out);
	if (redirected()) {
		int fd = g_open(name, 0x8000, 0, g_ioUser);
		if (fd < 0)
			return ERROR_FILENOTFOUND;
		int size = g_seek(fd, 0, 2, g_ioUser);
		g_seek(fd, 0, 0, g_ioUser);
		if (size > 0) {
			out->data = malloc((size_t)size);
			if (!out->data) {
				g_close(fd, g_ioUser);
				return ERROR_NO_MEMORY;
			}
			/* like read(), a call may give fewer bytes than asked */
			int n;
			while ((int)out->size < size && (n = g_read(fd, out->data + out->size, size - (int)out->size, g_ioUser)) > 0)
				out->size += (size_t)n;
			if ((int)out->size != size) {
				g_close(fd, g_ioUser);
				return ERROR_FILE_READ;
			}
		}
		g_close(fd, g_ioUser);
		return SUCCESS;
	}
	FILE *f = fopen(name, "rb");
	if (!f)
		return ERROR_FILENOTFOUND;
	uint8_t chunk[65536];
	size_t n;
	while ((n = fread(chunk, 1, sizeof chunk, f)) > 0)
		if (!buf_write(out, chunk, n)) {
			fclose(f);
			return ERROR_NO_MEMORY;
		}
	int bad = ferror(f);
	fclose(f);
	return bad ? ERROR_FILE_READ : SUCCESS;
}

/* read_all for the UTF-16 name of an LPTStr parameter. */
static int read_all16(const uint16_t *file, Buf *out)
{
	char *name = utf8_of(file);
	int ret = name ? read_all(name, out) : ERROR_INV_PARAMETER;
	free(name);
	return ret;
}

/* Writes a whole file, through the redirected I/O while it is set. */
static int write_all(const char *name, const Buf *b)
{
	if (redirected()) {
		int fd = g_open(name, 0x8302, 0, g_ioUser);
		if (fd < 0)
			return ERROR_FILE_WRITE;
		int n = g_write(fd, b->data, (int)b->size, g_ioUser);
		g_close(fd, g_ioUser);
		return n == (int)b->size ? SUCCESS : ERROR_FILE_WRITE;
	}
	FILE *f = fopen(name, "wb");
	if (!f)
		return ERROR_FILE_WRITE;
	size_t n = fwrite(b->data, 1, b->size, f);
	int bad = fclose(f);
	return (n == b->size && !bad) ? SUCCESS : ERROR_FILE_WRITE;
}

/* ------------------------------------------------------------------ the formats */

typedef struct {
	int fmt;              /* FILE_* number */
	const char *name;     /* FILEINFO.Name */
	const char *compression;
	int bpp, order;       /* as stored in the file */
	int pages;
	int globalWidth, globalHeight, animated;
} Probe;

static uint16_t rd16(const uint8_t *p) { return (uint16_t)(p[0] | (p[1] << 8)); }
static uint32_t rd32(const uint8_t *p) { return p[0] | (p[1] << 8) | (p[2] << 16) | ((uint32_t)p[3] << 24); }
static uint16_t get16(const uint8_t *p, int mm) { return mm ? (uint16_t)((p[0] << 8) | p[1]) : rd16(p); }
static uint32_t get32(const uint8_t *p, int mm) { return mm ? ((uint32_t)p[0] << 24) | (p[1] << 16) | (p[2] << 8) | p[3] : rd32(p); }

static int detect(const uint8_t *d, size_t n)
{
	if (n >= 2 && d[0] == 'B' && d[1] == 'M')
		return FILE_BMP;
	if (n >= 4 && ((d[0] == 'I' && d[1] == 'I' && d[2] == 42 && d[3] == 0) || (d[0] == 'M' && d[1] == 'M' && d[2] == 0 && d[3] == 42)))
		return FILE_TIF;
	if (n >= 6 && memcmp(d, "GIF8", 4) == 0)
		return FILE_GIF;
	if (n >= 3 && d[0] == 0xFF && d[1] == 0xD8 && d[2] == 0xFF)
		return FILE_JFIF;
	return 0;
}

/* --- BMP */

static int bmp_decode(const uint8_t *d, size_t n, Img *im, Probe *pr, int keepBottomUp)
{
	if (n < 54)
		return ERROR_FILE_FORMAT;
	uint32_t off = rd32(d + 10), hs = rd32(d + 14);
	int32_t w = (int32_t)rd32(d + 18), h = (int32_t)rd32(d + 22);
	int bpp = rd16(d + 28);
	uint32_t comp = rd32(d + 30), used = rd32(d + 46);
	if (hs < 40 || w <= 0 || h == 0 || comp != 0 || (bpp != 1 && bpp != 4 && bpp != 8 && bpp != 24 && bpp != 32))
		return comp != 0 ? ERROR_FEATURE_NOT_SUPPORTED : ERROR_FILE_FORMAT;
	int bottomUp = h > 0;
	if (h < 0)
		h = -h;
	if (pr) {
		pr->fmt = FILE_BMP;
		pr->name = "BMP";
		pr->compression = "Uncompressed";
		pr->bpp = bpp;
		pr->order = ORDER_BGR;
		pr->pages = 1;
	}
	if (!im)
		return SUCCESS;
	memset(im, 0, sizeof *im);
	if (img_alloc(im, w, h, bpp) != SUCCESS)
		return ERROR_NO_MEMORY;
	im->order = ORDER_BGR;
	im->xres = (int)((rd32(d + 38) * 254 + 5000) / 10000);
	im->yres = (int)((rd32(d + 42) * 254 + 5000) / 10000);
	if (bpp <= 8) {
		im->ncolors = used ? (int)used : (1 << bpp);
		if (im->ncolors > 256 || 14 + hs + 4u * (uint32_t)im->ncolors > n) {
			img_free(im);
			return ERROR_FILE_FORMAT;
		}
		memcpy(im->pal, d + 14 + hs, 4 * (size_t)im->ncolors);
		if (palette_is_gray(im) && bpp == 8)
			im->order = ORDER_GRAY;
	}
	if (off + (size_t)im->bpl * (size_t)h > n) {
		img_free(im);
		return ERROR_FILE_READ;
	}
	int stored_bottom_up = bottomUp && keepBottomUp;
	for (int y = 0; y < h; y++) {
		int fileRow = bottomUp ? h - 1 - y : y;
		int dst = stored_bottom_up ? fileRow : y;
		memcpy(im->data + (size_t)dst * im->bpl, d + off + (size_t)fileRow * im->bpl, (size_t)im->bpl);
	}
	im->vp = stored_bottom_up ? 2 : 0;
	return SUCCESS;
}

static void put16(Buf *b, uint16_t v) { uint8_t p[2] = { (uint8_t)v, (uint8_t)(v >> 8) }; buf_write(b, p, 2); }
static void put32(Buf *b, uint32_t v) { uint8_t p[4] = { (uint8_t)v, (uint8_t)(v >> 8), (uint8_t)(v >> 16), (uint8_t)(v >> 24) }; buf_write(b, p, 4); }

/* im is top-left, BGR. */
static int bmp_encode(const Img *im, Buf *b)
{
	int ncolors = im->bpp <= 8 ? im->ncolors : 0;
	uint32_t off = 54 + 4u * (uint32_t)ncolors, size = off + (uint32_t)im->bpl * (uint32_t)im->h;
	buf_write(b, "BM", 2);
	put32(b, size); put32(b, 0); put32(b, off);
	put32(b, 40); put32(b, (uint32_t)im->w); put32(b, (uint32_t)im->h); put16(b, 1); put16(b, (uint16_t)im->bpp);
	put32(b, 0); put32(b, (uint32_t)im->bpl * (uint32_t)im->h);
	put32(b, (uint32_t)((im->xres * 10000 + 127) / 254)); put32(b, (uint32_t)((im->yres * 10000 + 127) / 254));
	put32(b, (uint32_t)ncolors); put32(b, 0);
	buf_write(b, im->pal, 4 * (size_t)ncolors);
	for (int y = im->h - 1; y >= 0; y--)
		buf_write(b, im->data + (size_t)y * im->bpl, (size_t)im->bpl);
	return SUCCESS;
}

/* --- TIFF, in memory through libtiff's client procedures */

typedef struct {
	Buf *b;
	const uint8_t *rdata;
	size_t rsize, rpos;
} TMem;

static tsize_t t_read(thandle_t h, tdata_t p, tsize_t n)
{
	TMem *m = h;
	if (m->rdata) {
		size_t left = m->rpos < m->rsize ? m->rsize - m->rpos : 0;
		size_t k = (size_t)n < left ? (size_t)n : left;
		memcpy(p, m->rdata + m->rpos, k);
		m->rpos += k;
		return (tsize_t)k;
	}
	size_t left = m->b->pos < m->b->size ? m->b->size - m->b->pos : 0;
	size_t k = (size_t)n < left ? (size_t)n : left;
	memcpy(p, m->b->data + m->b->pos, k);
	m->b->pos += k;
	return (tsize_t)k;
}

static tsize_t t_write(thandle_t h, tdata_t p, tsize_t n)
{
	TMem *m = h;
	if (m->rdata)
		return 0;
	return buf_write(m->b, p, (size_t)n) ? n : 0;
}

static toff_t t_seek(thandle_t h, toff_t off, int whence)
{
	TMem *m = h;
	size_t *pos = m->rdata ? &m->rpos : &m->b->pos;
	size_t size = m->rdata ? m->rsize : m->b->size;
	size_t np = whence == SEEK_SET ? (size_t)off : whence == SEEK_CUR ? *pos + (size_t)off : size + (size_t)off;
	if (!m->rdata && np > m->b->size) {
		size_t old = m->b->pos;
		m->b->pos = m->b->size;
		size_t gap = np - m->b->size;
		uint8_t z[256] = { 0 };
		while (gap) {
			size_t k = gap < sizeof z ? gap : sizeof z;
			buf_write(m->b, z, k);
			gap -= k;
		}
		m->b->pos = old;
	}
	*pos = np;
	return (toff_t)np;
}

static int t_close(thandle_t h) { (void)h; return 0; }
static toff_t t_size(thandle_t h) { TMem *m = h; return (toff_t)(m->rdata ? m->rsize : m->b->size); }
static int t_map(thandle_t h, tdata_t *p, toff_t *n) { (void)h; (void)p; (void)n; return 0; }
static void t_unmap(thandle_t h, tdata_t p, toff_t n) { (void)h; (void)p; (void)n; }

static void t_quiet(const char *m, const char *f, va_list a) { (void)m; (void)f; (void)a; }

static TIFF *tiff_open_read(TMem *m, const uint8_t *d, size_t n)
{
	memset(m, 0, sizeof *m);
	m->rdata = d;
	m->rsize = n;
	TIFFSetErrorHandler(t_quiet);
	TIFFSetWarningHandler(t_quiet);
	return TIFFClientOpen("memory", "rm", (thandle_t)m, t_read, t_write, t_seek, t_close, t_size, t_map, t_unmap);
}

static int tiff_format_of(int compression)
{
	switch (compression) {
	case COMPRESSION_LZW: return FILE_TIFLZW;
	case COMPRESSION_PACKBITS: return FILE_TIF_PACKBITS;
	case COMPRESSION_CCITTFAX4: return FILE_CCITT_GROUP4;
	default: return FILE_TIF;
	}
}

static const char *tiff_compression_name(int compression)
{
	switch (compression) {
	case COMPRESSION_NONE: return "Uncompressed";
	case COMPRESSION_LZW: return "LZW";
	case COMPRESSION_PACKBITS: return "PackBits";
	case COMPRESSION_CCITTFAX3: return "CCITT Group 3";
	case COMPRESSION_CCITTFAX4: return "CCITT Group 4";
	case COMPRESSION_ADOBE_DEFLATE: return "Deflate";
	case COMPRESSION_JPEG: return "JPEG";
	default: return "Other";
	}
}

/* Reads page (0-based) of a TIFF. */
static int tiff_decode(const uint8_t *d, size_t n, int page, Img *im, Probe *pr)
{
	TMem m;
	TIFF *t = tiff_open_read(&m, d, n);
	if (!t)
		return ERROR_FILE_FORMAT;
	int pages = TIFFNumberOfDirectories(t);
	if (page < 0 || page >= pages || !TIFFSetDirectory(t, (tdir_t)page)) {
		TIFFClose(t);
		return ERROR_INV_RANGE;
	}
	uint32_t w = 0, h = 0;
	uint16_t bps = 1, spp = 1, photo = PHOTOMETRIC_MINISWHITE, planar = PLANARCONFIG_CONTIG, comp = COMPRESSION_NONE, unit = RESUNIT_INCH;
	float xr = 0, yr = 0;
	TIFFGetField(t, TIFFTAG_IMAGEWIDTH, &w);
	TIFFGetField(t, TIFFTAG_IMAGELENGTH, &h);
	TIFFGetFieldDefaulted(t, TIFFTAG_BITSPERSAMPLE, &bps);
	TIFFGetFieldDefaulted(t, TIFFTAG_SAMPLESPERPIXEL, &spp);
	TIFFGetField(t, TIFFTAG_PHOTOMETRIC, &photo);
	TIFFGetFieldDefaulted(t, TIFFTAG_PLANARCONFIG, &planar);
	TIFFGetFieldDefaulted(t, TIFFTAG_COMPRESSION, &comp);
	TIFFGetFieldDefaulted(t, TIFFTAG_RESOLUTIONUNIT, &unit);
	TIFFGetField(t, TIFFTAG_XRESOLUTION, &xr);
	TIFFGetField(t, TIFFTAG_YRESOLUTION, &yr);
	if (unit == RESUNIT_CENTIMETER) {
		xr *= 2.54f;
		yr *= 2.54f;
	}
	int simple = !TIFFIsTiled(t) && planar == PLANARCONFIG_CONTIG &&
		((spp == 1 && (bps == 1 || bps == 4 || bps == 8) &&
		  (photo == PHOTOMETRIC_MINISBLACK || photo == PHOTOMETRIC_MINISWHITE || photo == PHOTOMETRIC_PALETTE)) ||
		 ((spp == 3 || spp == 4) && bps == 8 && photo == PHOTOMETRIC_RGB));
	int bpp = simple ? bps * spp : 32;
	if (pr) {
		pr->fmt = tiff_format_of(comp);
		pr->name = "TIFF";
		pr->compression = tiff_compression_name(comp);
		pr->bpp = bps * spp;
		pr->order = (spp == 1 && photo != PHOTOMETRIC_PALETTE) ? ORDER_GRAY : ORDER_RGB;
		pr->pages = pages;
	}
	if (!im) {
		TIFFClose(t);
		return SUCCESS;
	}
	memset(im, 0, sizeof *im);
	if (img_alloc(im, (int)w, (int)h, bpp) != SUCCESS) {
		TIFFClose(t);
		return ERROR_NO_MEMORY;
	}
	im->xres = (int)(xr + 0.5f);
	im->yres = (int)(yr + 0.5f);
	im->fmt = tiff_format_of(comp);
	int ret = SUCCESS;
	if (simple) {
		im->order = ORDER_BGR;
		if (spp == 1 && photo == PHOTOMETRIC_PALETTE) {
			uint16_t *r, *g, *b;
			if (!TIFFGetField(t, TIFFTAG_COLORMAP, &r, &g, &b))
				ret = ERROR_FILE_FORMAT;
			else {
				im->ncolors = 1 << bps;
				for (int i = 0; i < im->ncolors; i++) {
					im->pal[i * 4] = (uint8_t)(b[i] >> 8);
					im->pal[i * 4 + 1] = (uint8_t)(g[i] >> 8);
					im->pal[i * 4 + 2] = (uint8_t)(r[i] >> 8);
				}
			}
		} else if (spp == 1) {
			set_gray_palette(im);
			if (photo == PHOTOMETRIC_MINISWHITE)
				for (int i = 0; i < im->ncolors; i++)
					for (int k = 0; k < 3; k++)
						im->pal[i * 4 + k] = (uint8_t)(255 - im->pal[i * 4 + k]);
			im->order = ORDER_GRAY;
		}
		tsize_t sl = TIFFScanlineSize(t);
		uint8_t *line = malloc((size_t)sl + 4);
		for (uint32_t y = 0; y < h && ret == SUCCESS; y++) {
			if (TIFFReadScanline(t, line, y, 0) < 0) {
				ret = ERROR_FILE_READ;
				break;
			}
			uint8_t *row = im->data + (size_t)y * im->bpl;
			/* RGB(A) as stored, alpha not premultiplied, swapped to BGR(A) */
			memcpy(row, line, (size_t)sl < (size_t)im->bpl ? (size_t)sl : (size_t)im->bpl);
			if (spp > 1)
				for (uint32_t x = 0; x < w; x++) {
					row[x * spp] = line[x * spp + 2];
					row[x * spp + 2] = line[x * spp];
				}
		}
		free(line);
	} else {
		uint32_t *px = malloc(sizeof(uint32_t) * w * h + 4);
		if (!px || !TIFFReadRGBAImageOriented(t, w, h, px, ORIENTATION_TOPLEFT, 0))
			ret = ERROR_FILE_READ;
		else
			for (uint32_t y = 0; y < h; y++)
				for (uint32_t x = 0; x < w; x++) {
					uint32_t p = px[y * w + x];
					raw_set(im, (int)x, (int)y, TIFFGetB(p) | (TIFFGetG(p) << 8) | (TIFFGetR(p) << 16) | (TIFFGetA(p) << 24));
				}
		im->order = ORDER_BGR;
		free(px);
	}
	TIFFClose(t);
	if (ret != SUCCESS)
		img_free(im);
	return ret;
}

/* Writes pages (top-left, BGR) as one TIFF; fmts gives each page's FILE_* number. */
static int tiff_encode(Img **pages, const int *fmts, int n, Buf *b, int pageNumberTag)
{
	TMem m;
	memset(&m, 0, sizeof m);
	m.b = b;
	TIFFSetErrorHandler(t_quiet);
	TIFFSetWarningHandler(t_quiet);
	TIFF *t = TIFFClientOpen("memory", "w", (thandle_t)&m, t_read, t_write, t_seek, t_close, t_size, t_map, t_unmap);
	if (!t)
		return ERROR_FILE_WRITE;
	int ret = SUCCESS;
	for (int p = 0; p < n && ret == SUCCESS; p++) {
		Img *im = pages[p];
		int spp = im->bpp > 8 ? (im->bpp == 32 ? 4 : 3) : 1;
		int comp = fmts[p] == FILE_TIFLZW ? COMPRESSION_LZW : fmts[p] == FILE_TIF_PACKBITS ? COMPRESSION_PACKBITS
			: (fmts[p] == FILE_CCITT_GROUP4 && im->bpp == 1) ? COMPRESSION_CCITTFAX4 : COMPRESSION_NONE;
		int gray = palette_is_ramp(im);
		TIFFSetField(t, TIFFTAG_IMAGEWIDTH, (uint32_t)im->w);
		TIFFSetField(t, TIFFTAG_IMAGELENGTH, (uint32_t)im->h);
		TIFFSetField(t, TIFFTAG_BITSPERSAMPLE, (uint16_t)(im->bpp > 8 ? 8 : im->bpp));
		TIFFSetField(t, TIFFTAG_SAMPLESPERPIXEL, (uint16_t)spp);
		TIFFSetField(t, TIFFTAG_PLANARCONFIG, PLANARCONFIG_CONTIG);
		TIFFSetField(t, TIFFTAG_COMPRESSION, (uint16_t)comp);
		TIFFSetField(t, TIFFTAG_ROWSPERSTRIP, (uint32_t)im->h);
		TIFFSetField(t, TIFFTAG_PHOTOMETRIC, (uint16_t)(spp > 1 ? PHOTOMETRIC_RGB : gray ? PHOTOMETRIC_MINISBLACK : PHOTOMETRIC_PALETTE));
		if (spp == 4) {
			uint16_t extra = EXTRASAMPLE_UNASSALPHA;
			TIFFSetField(t, TIFFTAG_EXTRASAMPLES, 1, &extra);
		}
		if (spp == 1 && !gray) {
			uint16_t r[256] = { 0 }, g[256] = { 0 }, bl[256] = { 0 };
			for (int i = 0; i < im->ncolors && i < 256; i++) {
				r[i] = (uint16_t)(im->pal[i * 4 + 2] * 257);
				g[i] = (uint16_t)(im->pal[i * 4 + 1] * 257);
				bl[i] = (uint16_t)(im->pal[i * 4] * 257);
			}
			TIFFSetField(t, TIFFTAG_COLORMAP, r, g, bl);
		}
		if (im->xres > 0 && im->yres > 0) {
			TIFFSetField(t, TIFFTAG_XRESOLUTION, (float)im->xres);
			TIFFSetField(t, TIFFTAG_YRESOLUTION, (float)im->yres);
			TIFFSetField(t, TIFFTAG_RESOLUTIONUNIT, RESUNIT_INCH);
		}
		if (n > 1) {
			TIFFSetField(t, TIFFTAG_SUBFILETYPE, FILETYPE_PAGE);
			if (pageNumberTag)
				TIFFSetField(t, TIFFTAG_PAGENUMBER, (uint16_t)p, (uint16_t)n);
		}
		uint8_t *line = malloc((size_t)im->bpl + 4);
		for (int y = 0; y < im->h && ret == SUCCESS; y++) {
			const uint8_t *row = im->data + (size_t)y * im->bpl;
			memcpy(line, row, (size_t)im->bpl);
			if (spp > 1)
				for (int x = 0; x < im->w; x++) {
					line[x * spp] = row[x * spp + 2];
					line[x * spp + 2] = row[x * spp];
				}
			if (TIFFWriteScanline(t, line, (uint32_t)y, 0) < 0)
				ret = ERROR_FILE_WRITE;
		}
		free(line);
		if (!TIFFWriteDirectory(t))
			ret = ERROR_FILE_WRITE;
	}
	TIFFClose(t);
	return ret;
}

/* --- GIF through giflib */

static int g_readfn(GifFileType *g, GifByteType *p, int n)
{
	TMem *m = g->UserData;
	size_t left = m->rsize - m->rpos, k = (size_t)n < left ? (size_t)n : left;
	memcpy(p, m->rdata + m->rpos, k);
	m->rpos += k;
	return (int)k;
}

static int gif_decode(const uint8_t *d, size_t n, int page, Img *im, Probe *pr)
{
	TMem m = { 0 };
	m.rdata = d;
	m.rsize = n;
	int err = 0;
	GifFileType *g = DGifOpen(&m, g_readfn, &err);
	if (!g)
		return ERROR_FILE_FORMAT;
	if (DGifSlurp(g) != GIF_OK || g->ImageCount < 1) {
		DGifCloseFile(g, &err);
		return ERROR_FILE_FORMAT;
	}
	if (pr) {
		pr->fmt = FILE_GIF;
		pr->name = "GIF";
		pr->compression = "LZW";
		pr->bpp = 8;
		pr->order = ORDER_RGB;
		pr->pages = g->ImageCount;
		pr->globalWidth = g->SWidth;
		pr->globalHeight = g->SHeight;
		pr->animated = g->ImageCount > 1;
	}
	if (page < 0 || page >= g->ImageCount) {
		DGifCloseFile(g, &err);
		return ERROR_INV_RANGE;
	}
	if (!im) {
		DGifCloseFile(g, &err);
		return SUCCESS;
	}
	SavedImage *s = &g->SavedImages[page];
	ColorMapObject *cm = s->ImageDesc.ColorMap ? s->ImageDesc.ColorMap : g->SColorMap;
	memset(im, 0, sizeof *im);
	if (img_alloc(im, s->ImageDesc.Width, s->ImageDesc.Height, 8) != SUCCESS) {
		DGifCloseFile(g, &err);
		return ERROR_NO_MEMORY;
	}
	im->order = ORDER_BGR;
	im->fmt = FILE_GIF;
	im->left = s->ImageDesc.Left;
	im->top = s->ImageDesc.Top;
	im->ncolors = cm ? cm->ColorCount : 256;
	for (int i = 0; cm && i < cm->ColorCount && i < 256; i++) {
		im->pal[i * 4] = cm->Colors[i].Blue;
		im->pal[i * 4 + 1] = cm->Colors[i].Green;
		im->pal[i * 4 + 2] = cm->Colors[i].Red;
	}
	GraphicsControlBlock gcb;
	if (DGifSavedExtensionToGCB(g, page, &gcb) == GIF_OK)
		im->delay = gcb.DelayTime * 10;
	for (int y = 0; y < im->h; y++)
		memcpy(im->data + (size_t)y * im->bpl, s->RasterBits + (size_t)y * (size_t)im->w, (size_t)im->w);
	DGifCloseFile(g, &err);
	return SUCCESS;
}

static int g_writefn(GifFileType *g, const GifByteType *p, int n)
{
	TMem *m = g->UserData;
	return buf_write(m->b, p, (size_t)n) ? n : 0;
}

/* Pages are 8-bit palette images. */
static int gif_encode(Img **pages, int n, Buf *b, int screenW, int screenH)
{
	TMem m = { 0 };
	m.b = b;
	int err = 0;
	GifFileType *g = EGifOpen(&m, g_writefn, &err);
	if (!g)
		return ERROR_FILE_WRITE;
	if (screenW <= 0 || screenH <= 0)
		for (int p = 0; p < n; p++) {
			if (pages[p]->left + pages[p]->w > screenW) screenW = pages[p]->left + pages[p]->w;
			if (pages[p]->top + pages[p]->h > screenH) screenH = pages[p]->top + pages[p]->h;
		}
	EGifSetGifVersion(g, true);
	int ret = SUCCESS;
	if (EGifPutScreenDesc(g, screenW, screenH, 8, 0, NULL) != GIF_OK)
		ret = ERROR_FILE_WRITE;
	for (int p = 0; p < n && ret == SUCCESS; p++) {
		Img *im = pages[p];
		ColorMapObject *cm = GifMakeMapObject(256, NULL);
		for (int i = 0; i < 256; i++) {
			cm->Colors[i].Blue = im->pal[i * 4];
			cm->Colors[i].Green = im->pal[i * 4 + 1];
			cm->Colors[i].Red = im->pal[i * 4 + 2];
		}
		if (im->delay > 0) {
			GraphicsControlBlock gcb = { 0, false, im->delay / 10, NO_TRANSPARENT_COLOR };
			GifByteType ext[4];
			EGifGCBToExtension(&gcb, ext);
			EGifPutExtension(g, GRAPHICS_EXT_FUNC_CODE, 4, ext);
		}
		if (EGifPutImageDesc(g, im->left, im->top, im->w, im->h, false, cm) != GIF_OK)
			ret = ERROR_FILE_WRITE;
		for (int y = 0; y < im->h && ret == SUCCESS; y++)
			if (EGifPutLine(g, im->data + (size_t)y * im->bpl, im->w) != GIF_OK)
				ret = ERROR_FILE_WRITE;
		GifFreeMapObject(cm);
	}
	if (EGifCloseFile(g, &err) != GIF_OK && ret == SUCCESS)
		ret = ERROR_FILE_WRITE;
	return ret;
}

/* --- JPEG through libjpeg */

typedef struct {
	struct jpeg_error_mgr mgr;
	jmp_buf jump;
} JErr;

static void j_error(j_common_ptr c)
{
	longjmp(((JErr *)c->err)->jump, 1);
}

static void j_quiet(j_common_ptr c, int level) { (void)c; (void)level; }

/* The JFXX thumbnail of APP0 (extension 0x13: width, height, RGB bytes) is the stamp. */
static int jpeg_stamp(struct jpeg_decompress_struct *c, Img *stamp)
{
	for (jpeg_saved_marker_ptr mk = c->marker_list; mk; mk = mk->next) {
		if (mk->marker != JPEG_APP0 || mk->data_length < 8 || memcmp(mk->data, "JFXX", 5) != 0 || mk->data[5] != 0x13)
			continue;
		int w = mk->data[6], h = mk->data[7];
		if (w == 0 || h == 0 || 8u + (unsigned)w * (unsigned)h * 3u > mk->data_length)
			continue;
		memset(stamp, 0, sizeof *stamp);
		if (img_alloc(stamp, w, h, 24) != SUCCESS)
			return ERROR_NO_MEMORY;
		stamp->order = ORDER_BGR;
		for (int y = 0; y < h; y++)
			for (int x = 0; x < w; x++) {
				const uint8_t *p = mk->data + 8 + (y * w + x) * 3;
				raw_set(stamp, x, y, p[2] | (p[1] << 8) | ((uint32_t)p[0] << 16));
			}
		return SUCCESS;
	}
	return ERROR_NO_STAMP;
}

static int jpeg_decode(const uint8_t *d, size_t n, Img *im, Probe *pr, Img *stamp)
{
	struct jpeg_decompress_struct c;
	JErr e;
	c.err = jpeg_std_error(&e.mgr);
	e.mgr.error_exit = j_error;
	e.mgr.emit_message = j_quiet;
	if (setjmp(e.jump)) {
		jpeg_destroy_decompress(&c);
		if (im)
			img_free(im);
		return ERROR_FILE_FORMAT;
	}
	jpeg_create_decompress(&c);
	jpeg_mem_src(&c, d, (unsigned long)n);
	jpeg_save_markers(&c, JPEG_APP0, 0xFFFF);
	jpeg_read_header(&c, TRUE);
	int gray = c.num_components == 1;
	if (pr) {
		pr->fmt = FILE_JFIF;
		pr->name = "JPEG";
		pr->compression = c.progressive_mode ? "Progressive" : "Baseline";
		pr->bpp = gray ? 8 : 24;
		pr->order = gray ? ORDER_GRAY : ORDER_BGR;
		pr->pages = 1;
	}
	int ret = SUCCESS;
	if (stamp)
		ret = jpeg_stamp(&c, stamp);
	if (!im || ret != SUCCESS) {
		jpeg_destroy_decompress(&c);
		return ret;
	}
	c.out_color_space = gray ? JCS_GRAYSCALE : JCS_EXT_BGR;
	jpeg_start_decompress(&c);
	memset(im, 0, sizeof *im);
	if (img_alloc(im, (int)c.output_width, (int)c.output_height, gray ? 8 : 24) != SUCCESS) {
		jpeg_destroy_decompress(&c);
		return ERROR_NO_MEMORY;
	}
	im->order = ORDER_BGR;
	im->fmt = FILE_JFIF;
	if (gray) {
		set_gray_palette(im);
		im->order = ORDER_GRAY;
	}
	if (c.density_unit == 1) {
		im->xres = c.X_density;
		im->yres = c.Y_density;
	} else if (c.density_unit == 2) {
		im->xres = (int)(c.X_density * 2.54 + 0.5);
		im->yres = (int)(c.Y_density * 2.54 + 0.5);
	}
	while (c.output_scanline < c.output_height) {
		JSAMPROW row = im->data + (size_t)c.output_scanline * im->bpl;
		jpeg_read_scanlines(&c, &row, 1);
	}
	jpeg_finish_decompress(&c);
	jpeg_destroy_decompress(&c);
	return SUCCESS;
}

/* The engine's Q factor (2 best .. 255 smallest; 0 and the predefined negative tables taken as
 * their nearest plain quality) as a libjpeg quality. */
static int jpeg_quality(int q)
{
	if (q <= 2)
		return q < 0 ? 75 : 100;
	if (q > 255)
		q = 255;
	return 100 - (q - 2) * 99 / 253;
}

/* im is top-left: 8-bit gray or 24-bit BGR. */
static int jpeg_encode(const Img *im, Buf *b, int q, const Img *stamp, int jfif)
{
	struct jpeg_compress_struct c;
	JErr e;
	unsigned char *out = NULL;
	unsigned long outSize = 0;
	c.err = jpeg_std_error(&e.mgr);
	e.mgr.error_exit = j_error;
	e.mgr.emit_message = j_quiet;
	if (setjmp(e.jump)) {
		jpeg_destroy_compress(&c);
		free(out);
		return ERROR_FILE_WRITE;
	}
	jpeg_create_compress(&c);
	jpeg_mem_dest(&c, &out, &outSize);
	c.image_width = (JDIMENSION)im->w;
	c.image_height = (JDIMENSION)im->h;
	c.input_components = im->bpp == 8 ? 1 : 3;
	c.in_color_space = im->bpp == 8 ? JCS_GRAYSCALE : JCS_EXT_BGR;
	jpeg_set_defaults(&c);
	jpeg_set_quality(&c, jpeg_quality(q), TRUE);
	c.write_JFIF_header = jfif ? TRUE : FALSE;
	if (im->xres > 0 && im->yres > 0) {
		c.density_unit = 1;
		c.X_density = (UINT16)im->xres;
		c.Y_density = (UINT16)im->yres;
	}
	jpeg_start_compress(&c, TRUE);
	if (stamp) {
		size_t len = 8 + (size_t)stamp->w * (size_t)stamp->h * 3;
		uint8_t *mk = malloc(len);
		memcpy(mk, "JFXX", 5);
		mk[5] = 0x13;
		mk[6] = (uint8_t)stamp->w;
		mk[7] = (uint8_t)stamp->h;
		for (int y = 0; y < stamp->h; y++)
			for (int x = 0; x < stamp->w; x++) {
				uint8_t r, g, bl;
				rgb_get(stamp, x, y, &r, &g, &bl);
				uint8_t *p = mk + 8 + (y * stamp->w + x) * 3;
				p[0] = r; p[1] = g; p[2] = bl;
			}
		jpeg_write_marker(&c, JPEG_APP0, mk, (unsigned)len);
		free(mk);
	}
	while (c.next_scanline < c.image_height) {
		JSAMPROW row = im->data + (size_t)c.next_scanline * im->bpl;
		jpeg_write_scanlines(&c, &row, 1);
	}
	jpeg_finish_compress(&c);
	jpeg_destroy_compress(&c);
	int ok = buf_write(b, out, outSize);
	free(out);
	return ok ? SUCCESS : ERROR_NO_MEMORY;
}

/* --- dispatch */

/* --- data of no known format, as the load-info callback describes it */

#pragma pack(push, 1)
typedef struct {
	int32_t Format, Width, Height, BitsPerPixel, XResolution, YResolution, Offset, Flags;
	uint8_t rgbQuad[1024];
	int32_t rgbColorMask[3], uStripSize, nPhotoInt, nPlanarConfig;
} LOADINFO;
#pragma pack(pop)

_Static_assert(sizeof(LOADINFO) == 1080, "LOADINFO");

typedef int (*LOADINFOCALLBACK)(int32_t, LOADINFO *, void *);

static LOADINFOCALLBACK g_loadInfoCallback;
static void *g_loadInfoUser;
static const LOADINFO *g_raw; /* the description of the data being read, while there is one */

#define LOADINFO_TOPLEFT 1
#define LOADINFO_ORDERRGB 2
#define LOADINFO_WHITEONBLACK 4
#define LOADINFO_LSB 8
#define LOADINFO_PAD4 2048
#define LOADINFO_PALETTE 4096
#define LOADINFO_ORDERGRAY 16384

/* Uncompressed rows from Offset: bottom-up unless TOPLEFT, DWORD-padded with PAD4, BGR unless
 * ORDERRGB; 1-bit data is black on white unless WHITEONBLACK; palette images take rgbQuad with
 * PALETTE, else gray levels. */
static int raw_decode(const uint8_t *d, size_t n, const LOADINFO *li, Img *im, Probe *pr)
{
	int w = li->Width, h = li->Height, bpp = li->BitsPerPixel;
	if (w <= 0 || h <= 0 || li->Offset < 0 || (bpp != 1 && bpp != 4 && bpp != 8 && bpp != 24 && bpp != 32))
		return ERROR_INV_PARAMETER;
	size_t rowBytes = (li->Flags & LOADINFO_PAD4) ? (size_t)bpl_of(w, bpp) : ((size_t)w * (size_t)bpp + 7) / 8;
	if ((size_t)li->Offset + rowBytes * (size_t)h > n)
		return ERROR_FILE_READ;
	if (pr) {
		pr->fmt = li->Format;
		pr->name = "RAW";
		pr->compression = "Uncompressed";
		pr->bpp = bpp;
		pr->order = (li->Flags & LOADINFO_ORDERGRAY) ? ORDER_GRAY : (li->Flags & LOADINFO_ORDERRGB) ? ORDER_RGB : ORDER_BGR;
		pr->pages = 1;
	}
	if (!im)
		return SUCCESS;
	memset(im, 0, sizeof *im);
	if (img_alloc(im, w, h, bpp) != SUCCESS)
		return ERROR_NO_MEMORY;
	im->order = (li->Flags & LOADINFO_ORDERRGB) && bpp > 8 ? ORDER_RGB : ORDER_BGR;
	im->xres = li->XResolution;
	im->yres = li->YResolution;
	if (bpp <= 8) {
		if (li->Flags & LOADINFO_PALETTE) {
			im->ncolors = 1 << bpp;
			memcpy(im->pal, li->rgbQuad, 4 * (size_t)im->ncolors);
		} else {
			set_gray_palette(im);
			im->order = ORDER_GRAY;
			if (bpp == 1 && !(li->Flags & LOADINFO_WHITEONBLACK)) {
				memset(im->pal, 255, 3);
				memset(im->pal + 4, 0, 3);
				im->order = ORDER_BGR;
			}
		}
	}
	for (int y = 0; y < h; y++) {
		const uint8_t *src = d + li->Offset + (size_t)((li->Flags & LOADINFO_TOPLEFT) ? y : h - 1 - y) * rowBytes;
		uint8_t *row = im->data + (size_t)y * im->bpl;
		memcpy(row, src, rowBytes);
		if (bpp == 1 && (li->Flags & LOADINFO_LSB))
			for (size_t k = 0; k < rowBytes; k++) {
				uint8_t v = row[k], r = 0;
				for (int b = 0; b < 8; b++)
					if (v & (1 << b))
						r |= (uint8_t)(0x80 >> b);
				row[k] = r;
			}
	}
	return SUCCESS;
}

/* --- codec filters: IgnoreFilters names the formats (as FILEINFO.Name gives them) that no longer load */

static char g_ignored[1024];
static char g_preloaded[1024];

static const char *format_name(int kind)
{
	switch (kind) {
	case FILE_BMP: return "BMP";
	case FILE_TIF: return "TIFF";
	case FILE_GIF: return "GIF";
	case FILE_JFIF: return "JPEG";
	default: return "";
	}
}

static int in_list(const char *list, const char *name)
{
	size_t len = strlen(name);
	for (const char *p = list; *p;) {
		const char *end = strchr(p, ',');
		size_t k = end ? (size_t)(end - p) : strlen(p);
		if (k == len && strncasecmp(p, name, k) == 0)
			return 1;
		p += k + (end ? 1 : 0);
	}
	return 0;
}

static int known_list(const char *list)
{
	char name[64];
	for (const char *p = list; *p;) {
		const char *end = strchr(p, ',');
		size_t k = end ? (size_t)(end - p) : strlen(p);
		snprintf(name, sizeof name, "%.*s", (int)(k < 63 ? k : 63), p);
		if (!in_list("BMP,TIFF,GIF,JPEG", name))
			return 0;
		p += k + (end ? 1 : 0);
	}
	return 1;
}

/* The format of data as the loads see it: 0 when unknown or ignored. */
static int loadable(const uint8_t *d, size_t n)
{
	int kind = detect(d, n);
	return (kind && in_list(g_ignored, format_name(kind))) ? 0 : kind;
}

API int32_t L_IgnoreFilters(const uint16_t *filters)
{
	char *list = utf8_of(filters);
	if (!list || strlen(list) >= sizeof g_ignored || !known_list(list)) {
		free(list);
		return ERROR_INV_PARAMETER;
	}
	strcpy(g_ignored, list);
	free(list);
	return SUCCESS;
}

API int32_t L_PreLoadFilters(int32_t fixedFilters, int32_t cachedFilters, const char *filters)
{
	if (fixedFilters < 0 || cachedFilters < 0 || !filters || strlen(filters) >= sizeof g_preloaded || !known_list(filters))
		return ERROR_INV_PARAMETER;
	strcpy(g_preloaded, filters);
	return SUCCESS;
}

/* Probes a file; page is 0-based. With im, also reads that page. */
static int decode(const uint8_t *d, size_t n, int page, Img *im, Probe *pr, int keepViewPerspective)
{
	Probe local;
	if (!pr)
		pr = &local;
	memset(pr, 0, sizeof *pr);
	int ret;
	switch (loadable(d, n)) {
	case FILE_BMP:
		ret = bmp_decode(d, n, im, pr, keepViewPerspective);
		if (ret == SUCCESS && page != 0) {
			if (im) img_free(im);
			ret = ERROR_INV_RANGE;
		}
		break;
	case FILE_TIF: ret = tiff_decode(d, n, page, im, pr); break;
	case FILE_GIF: ret = gif_decode(d, n, page, im, pr); break;
	case FILE_JFIF:
		ret = page == 0 ? jpeg_decode(d, n, im, pr, NULL) : ERROR_INV_RANGE;
		break;
	default:
		if (!g_raw)
			return ERROR_FILE_FORMAT;
		ret = raw_decode(d, n, g_raw, page == 0 ? im : NULL, pr);
		if (ret == SUCCESS && page != 0)
			ret = ERROR_INV_RANGE;
		break;
	}
	if (ret == SUCCESS && im)
		im->fmt = pr->fmt;
	return ret;
}

static int is_tiff_format(int f) { return f == FILE_TIF || f == FILE_TIFLZW || f == FILE_TIF_PACKBITS || f == FILE_CCITT_GROUP4; }

static int saveable(int f) { return f == FILE_BMP || f == FILE_GIF || f == FILE_JFIF || is_tiff_format(f); }

/* ------------------------------------------------------------------ load */

static uint32_t ifd_offset(const uint8_t *d, size_t n, int page, size_t *link);

/* The page (1-based) a load or info call reads: the TIFF page whose IFD is at loadOptions' IFD with
 * ELO_USEIFD (0 when there is none), else loadOptions' page. */
static int page_of(const uint8_t *d, size_t n, const LOADFILEOPTION *lo, int pages)
{
	if (lo && (lo->Flags & ELO_USEIFD) && loadable(d, n) == FILE_TIF) {
		for (int p = 0; p < pages; p++)
			if (ifd_offset(d, n, p, NULL) == (uint32_t)lo->IFD)
				return p + 1;
		return 0;
	}
	return (lo && lo->PageNumber > 0) ? lo->PageNumber : 1;
}

static void fill_info(FILEINFO *fi, const Probe *pr, const Img *im, size_t sizeDisk, int page, int totalPages)
{
	int keepFormat = (fi->Flags & 4096) ? fi->Format : 0;
	memset(fi, 0, sizeof *fi);
	fi->Format = keepFormat ? keepFormat : pr->fmt;
	snprintf(fi->Name, sizeof fi->Name, "%s", pr->name);
	snprintf(fi->Compression, sizeof fi->Compression, "%s", pr->compression);
	fi->Width = im ? im->w : 0;
	fi->Height = im ? im->h : 0;
	fi->BitsPerPixel = pr->bpp;
	fi->SizeDisk = (int32_t)sizeDisk;
	fi->SizeMem = im ? bpl_of(im->w, pr->bpp) * im->h : 0;
	fi->ViewPerspective = im ? im->vp : 0;
	fi->Order = pr->order;
	fi->PageNumber = page;
	fi->TotalPages = totalPages;
	fi->XResolution = im ? im->xres : 0;
	fi->YResolution = im ? im->yres : 0;
	if (pr->animated)
		fi->Flags |= 32;
	if (im && im->bpp == 32)
		fi->Flags |= 2048;
	fi->GlobalWidth = pr->globalWidth ? pr->globalWidth : fi->Width;
	fi->GlobalHeight = pr->globalHeight ? pr->globalHeight : fi->Height;
}

/* Reads one page (1-based) with the load's view perspective, region, bits and order. */
static int load_page(const uint8_t *d, size_t n, int page, int bits, int order, int keepVp,
	const int *rect, Img *out, Probe *pr)
{
	Img im, t;
	int ret = decode(d, n, page - 1, &im, pr, keepVp);
	if (ret != SUCCESS)
		return ret;
	if (rect) {
		int x0 = rect[0] < 0 ? 0 : rect[0], y0 = rect[1] < 0 ? 0 : rect[1];
		int x1 = rect[0] + rect[2] > im.w ? im.w : rect[0] + rect[2], y1 = rect[1] + rect[3] > im.h ? im.h : rect[1] + rect[3];
		if (x1 <= x0 || y1 <= y0) {
			img_free(&im);
			return ERROR_INV_PARAMETER;
		}
		t = im;
		t.data = NULL;
		if (img_alloc(&t, x1 - x0, y1 - y0, im.bpp) != SUCCESS) {
			img_free(&im);
			return ERROR_NO_MEMORY;
		}
		for (int y = y0; y < y1; y++)
			for (int x = x0; x < x1; x++)
				raw_set(&t, x - x0, y - y0, raw_get(&im, x, y));
		img_free(&im);
		im = t;
	}
	if (bits != 0 || order != ORDER_BGR) {
		int req = order;
		if (req == ORDER_GRAY && bits == 0)
			bits = 8;
		ret = img_convert(&im, &t, bits ? bits : im.bpp, req);
		img_free(&im);
		if (ret != SUCCESS)
			return ret;
		if (req == ORDER_GRAY && t.bpp == 8 && !palette_is_gray(&t)) {
			/* gray asked: luminance with a gray palette */
			Img g = t;
			g.data = NULL;
			img_alloc(&g, t.w, t.h, 8);
			set_gray_palette(&g);
			for (int y = 0; y < t.h; y++)
				for (int x = 0; x < t.w; x++) {
					uint8_t r, gg, b;
					rgb_get(&t, x, y, &r, &gg, &b);
					raw_set(&g, x, y, (uint32_t)((r * 299 + gg * 587 + b * 114) / 1000));
				}
			g.order = ORDER_GRAY;
			img_free(&t);
			t = g;
		}
		im = t;
	}
	*out = im;
	return SUCCESS;
}

/* For data of no known format, asks the load-info callback to describe it; the description holds
 * until the load or info call returns. */
static int describe(const uint8_t *d, size_t n, LOADINFO *li)
{
	if (loadable(d, n))
		return SUCCESS;
	if (!g_loadInfoCallback)
		return ERROR_FILE_FORMAT;
	memset(li, 0, sizeof *li);
	int ret = g_loadInfoCallback(0, li, g_loadInfoUser);
	if (ret == SUCCESS)
		g_raw = li;
	return ret;
}

/* Loads the pages of a whole file held in memory: from loadOptions' page (1 when absent) to the
 * last one with LOADFILE_ALLPAGES. Without a callback the first page goes into *bitmap. With one,
 * each page is delivered in row blocks to the callback, in a bitmap and file info of the
 * stand-in's own; the callback may keep the page (it zeroes the bitmap) or stop the load. */
static int load_known(const uint8_t *d, size_t n, BITMAPHANDLE *bitmap, int bits, int order, int flags,
	FILEREADCALLBACK cb, void *user, const LOADFILEOPTION *lo, FILEINFO *fiIn, const int *rect)
{
	Probe pr;
	int ret = decode(d, n, 0, NULL, &pr, 0);
	if (ret != SUCCESS)
		return ret;
	/* a file info handed in names the format to load the data as */
	if (fiIn && fiIn->Format != pr.fmt && !(is_tiff_format(fiIn->Format) && is_tiff_format(pr.fmt)))
		return ERROR_FILE_FORMAT;
	int first = page_of(d, n, lo, pr.pages);
	if (first < 1 || first > pr.pages)
		return ERROR_INV_RANGE;
	int last = (flags & LOADFILE_ALLPAGES) && cb && !(lo && (lo->Flags & ELO_USEIFD)) ? pr.pages : first;
	int keepVp = lo && (lo->Flags & ELO_ROTATED);
	BITMAPHANDLE own;
	memset(&own, 0, sizeof own);
	static FILEINFO fi;
	for (int p = first; p <= last; p++) {
		Img im;
		ret = load_page(d, n, p, bits, order, keepVp, rect, &im, NULL);
		if (ret != SUCCESS)
			break;
		memset(&fi, 0, sizeof fi);
		fill_info(&fi, &pr, &im, n, p, pr.pages);
		if (loadable(d, n) == FILE_TIF)
			fi.IFD = (int32_t)ifd_offset(d, n, p - 1, NULL);
		fi.BitsPerPixel = pr.bpp;
		if ((ret = store_put(&im, &own)) != SUCCESS)
			break;
		if (!cb) {
			*bitmap = own;
			return SUCCESS;
		}
		int block = own.Height >= 10 ? own.Height / 10 : 1;
		for (int row = 0; row < own.Height; row += block) {
			int lines = row + block > own.Height ? own.Height - row : block;
			int f = 0;
			if (row == 0)
				f |= FILEREAD_FIRSTPASS | FILEREAD_FIRSTROW;
			if (row + lines >= own.Height)
				f |= FILEREAD_LASTPASS | FILEREAD_LASTROW;
			Img *s = store_get(own.hData);
			uint8_t *rows = s ? s->data + (size_t)row * s->bpl : NULL;
			ret = cb(&fi, &own, rows, f, row, lines, user);
			if (ret != SUCCESS) {
				*bitmap = own;
				return ret;
			}
		}
		if (own.Flags & 1) {
			/* the callback kept the page without taking it: it is the caller's now */
			*bitmap = own;
			memset(&own, 0, sizeof own);
		}
	}
	if (ret == SUCCESS && !(bitmap->Flags & 1))
		*bitmap = own;
	return ret;
}

static int load_pages(const uint8_t *d, size_t n, BITMAPHANDLE *bitmap, int bits, int order, int flags,
	FILEREADCALLBACK cb, void *user, const LOADFILEOPTION *lo, FILEINFO *fiIn, const int *rect)
{
	LOADINFO li;
	int ret = describe(d, n, &li);
	if (ret == SUCCESS)
		ret = load_known(d, n, bitmap, bits, order, flags, cb, user, lo, fiIn, rect);
	g_raw = NULL;
	return ret;
}

static int load_file(const uint16_t *file, BITMAPHANDLE *bitmap, int bits, int order, int flags,
	FILEREADCALLBACK cb, void *user, const LOADFILEOPTION *lo, FILEINFO *fi, const int *rect)
{
	Buf b;
	int ret = read_all16(file, &b);
	if (ret != SUCCESS)
		return ret;
	ret = load_pages(b.data, b.size, bitmap, bits, order, flags, cb, user, lo, fi, rect);
	free(b.data);
	return ret;
}

API int32_t L_LoadFile(const uint16_t *file, BITMAPHANDLE *bitmap, int32_t bits, int32_t order, int32_t flags,
	FILEREADCALLBACK cb, void *user, LOADFILEOPTION *lo, FILEINFO *fi)
{
	return load_file(file, bitmap, bits, order, flags, cb, user, lo, INT0_PTR(fi), NULL);
}

API int32_t L_LoadFileTile(const uint16_t *file, BITMAPHANDLE *bitmap, int32_t col, int32_t row, int32_t width,
	int32_t height, int32_t bits, int32_t order, int32_t flags, FILEREADCALLBACK cb, void *user,
	LOADFILEOPTION *lo, FILEINFO *fi)
{
	int rect[4] = { col, row, width, height };
	return load_file(file, bitmap, bits, order, flags, cb, user, lo, INT0_PTR(fi), rect);
}

API int32_t L_LoadMemory(const uint8_t *buffer, BITMAPHANDLE *bitmap, int32_t bits, int32_t order, int32_t flags,
	FILEREADCALLBACK cb, void *user, int32_t size, LOADFILEOPTION *lo, FILEINFO *fi)
{
	if (!buffer || size <= 0)
		return ERROR_INV_PARAMETER;
	return load_pages(buffer, (size_t)size, bitmap, bits, order, flags, cb, user, lo, INT0_PTR(fi), NULL);
}

/* No size is passed: the managed caller pins its byte[] and passes its first element, and CoreCLR
 * keeps the length of an array in the 4 bytes that stand 8 bytes before its first element. */
API int32_t L_LoadMemoryTile(const uint8_t *buffer, BITMAPHANDLE *bitmap, int32_t col, int32_t row, int32_t width,
	int32_t height, int32_t bits, int32_t order, int32_t flags, FILEREADCALLBACK cb, void *user,
	LOADFILEOPTION *lo, FILEINFO *fi)
{
	int rect[4] = { col, row, width, height };
	if (!buffer)
		return ERROR_INV_PARAMETER;
	return load_pages(buffer, *(const uint32_t *)(buffer - 8), bitmap, bits, order, flags, cb, user, lo, INT0_PTR(fi), rect);
}

API int32_t L_LoadBitmapResize(const char *file, BITMAPHANDLE *bitmap, int32_t width, int32_t height, int32_t bits,
	int32_t flags, int32_t order, LOADFILEOPTION *lo, void *info)
{
	(void)info;
	lo = INT0_PTR(lo);
	Buf b;
	int ret = read_all(file, &b);
	if (ret != SUCCESS)
		return ret;
	Img im, r;
	ret = load_page(b.data, b.size, lo && lo->PageNumber > 0 ? lo->PageNumber : 1, 0, ORDER_BGR, 0, NULL, &im, NULL);
	free(b.data);
	if (ret != SUCCESS)
		return ret;
	ret = img_resize(&im, &r, width, height, flags);
	if (ret == SUCCESS) {
		Img c;
		int target = bits ? bits : im.bpp;
		ret = img_convert(&r, &c, target, order);
		img_free(&r);
		if (ret == SUCCESS)
			ret = store_put(&c, bitmap);
	}
	img_free(&im);
	return ret;
}

/* --- file info */

static int info_known(const uint8_t *d, size_t n, FILEINFO *fi, int flags, const LOADFILEOPTION *lo);

static int info_of(const uint8_t *d, size_t n, FILEINFO *fi, int flags, const LOADFILEOPTION *lo)
{
	LOADINFO li;
	int ret = describe(d, n, &li);
	if (ret == SUCCESS)
		ret = info_known(d, n, fi, flags, lo);
	g_raw = NULL;
	return ret;
}

static int info_known(const uint8_t *d, size_t n, FILEINFO *fi, int flags, const LOADFILEOPTION *lo)
{
	Probe pr;
	Img im;
	int ret = decode(d, n, 0, NULL, &pr, 0);
	int page = page_of(d, n, lo, pr.pages);
	if (ret == SUCCESS)
		ret = page < 1 ? ERROR_INV_RANGE : decode(d, n, page - 1, &im, &pr, lo && (lo->Flags & ELO_ROTATED));
	if (ret != SUCCESS)
		return ret;
	if ((fi->Flags & 4096) && fi->Format != pr.fmt && !(is_tiff_format(fi->Format) && is_tiff_format(pr.fmt))) {
		img_free(&im);
		return ERROR_FILE_FORMAT;
	}
	fill_info(fi, &pr, &im, n, page, (flags & 1) ? pr.pages : 0);
	if (loadable(d, n) == FILE_TIF)
		fi->IFD = (int32_t)ifd_offset(d, n, page - 1, NULL);
	img_free(&im);
	return SUCCESS;
}

API int32_t L_FileInfo(const uint16_t *file, FILEINFO *fi, int32_t flags, LOADFILEOPTION *lo)
{
	Buf b;
	int ret = read_all16(file, &b);
	if (ret != SUCCESS)
		return ret;
	ret = info_of(b.data, b.size, fi, flags, INT0_PTR(lo));
	free(b.data);
	return ret;
}

API int32_t L_FileInfoMemory(const uint8_t *buffer, FILEINFO *fi, int32_t size, int32_t flags, LOADFILEOPTION *lo)
{
	if (!buffer || size <= 0)
		return ERROR_INV_PARAMETER;
	return info_of(buffer, (size_t)size, fi, flags, lo);
}

API int32_t L_GetDefaultLoadFileOption(LOADFILEOPTION *lo, int32_t size)
{
	if (!lo || size < (int32_t)sizeof *lo)
		return ERROR_INV_PARAMETER;
	memset(lo, 0, sizeof *lo);
	lo->lSize = size;
	lo->PageNumber = 1;
	return SUCCESS;
}

API void *L_SetLoadInfoCallback(LOADINFOCALLBACK cb, void *user)
{
	void *old = (void *)g_loadInfoCallback;
	g_loadInfoCallback = cb;
	g_loadInfoUser = user;
	return old;
}

/* --- feed load: the data is gathered and loaded as soon as it makes a whole file, or else when the
 * feed stops */

typedef struct {
	Buf data;
	int bits, order, flags;
	FILEREADCALLBACK cb;
	void *user;
	LOADFILEOPTION lo;
	int hasLo, done;
} Feed;

/* True when the data is a whole file of a known format: every page of it reads. */
static int whole(const uint8_t *d, size_t n)
{
	Probe pr;
	switch (loadable(d, n)) {
	case FILE_BMP: if (n < 54 || n < rd32(d + 2)) return 0; break;
	case FILE_JFIF: if (n < 4 || d[n - 2] != 0xFF || d[n - 1] != 0xD9) return 0; break;
	case FILE_GIF: if (d[n - 1] != 0x3B) return 0; break;
	case FILE_TIF: {
		/* every IFD of the chain is there, the last one ending it */
		int mm = d[0] == 'M', pages = 0;
		for (uint32_t off = get32(d + 4, mm); off; pages++) {
			if (pages > 65535 || (size_t)off + 2 > n || (size_t)off + 6 + 12u * get16(d + off, mm) > n)
				return 0;
			off = get32(d + off + 2 + 12 * get16(d + off, mm), mm);
		}
		break;
	}
	default: return 0;
	}
	if (decode(d, n, 0, NULL, &pr, 0) != SUCCESS)
		return 0;
	for (int p = 0; p < pr.pages; p++) {
		Img im;
		if (decode(d, n, p, &im, NULL, 0) != SUCCESS)
			return 0;
		img_free(&im);
	}
	return 1;
}

static int feed_load(Feed *f)
{
	BITMAPHANDLE bitmap;
	memset(&bitmap, 0, sizeof bitmap);
	f->done = 1;
	int ret = load_pages(f->data.data, f->data.size, &bitmap, f->bits, f->order, f->flags, f->cb, f->user,
		f->hasLo ? &f->lo : NULL, NULL, NULL);
	L_FreeBitmap(&bitmap);
	return ret;
}

API int32_t L_StartFeedLoad(BITMAPHANDLE *bitmap, int32_t bits, int32_t order, int32_t flags, FILEREADCALLBACK cb,
	void *user, Feed **phLoad, LOADFILEOPTION *lo, void *fi)
{
	(void)bitmap;
	(void)fi;
	if (!phLoad)
		return ERROR_INV_PARAMETER;
	Feed *f = calloc(1, sizeof *f);
	if (!f)
		return ERROR_NO_MEMORY;
	f->bits = bits;
	f->order = order;
	f->flags = flags;
	f->cb = cb;
	f->user = user;
	lo = INT0_PTR(lo);
	if (lo) {
		f->lo = *lo;
		f->hasLo = 1;
	}
	*phLoad = f;
	return SUCCESS;
}

API int32_t L_FeedLoad(Feed *f, const uint8_t *buffer, int32_t size)
{
	if (!f || size < 0)
		return ERROR_INV_PARAMETER;
	if (size && !buf_write(&f->data, buffer, (size_t)size))
		return ERROR_NO_MEMORY;
	return (!f->done && whole(f->data.data, f->data.size)) ? feed_load(f) : SUCCESS;
}

API int32_t L_StopFeedLoad(Feed *f)
{
	if (!f)
		return ERROR_INV_PARAMETER;
	int ret = f->done ? SUCCESS : f->data.size ? feed_load(f) : ERROR_FILE_READ;
	free(f->data.data);
	free(f);
	return ret;
}

/* ------------------------------------------------------------------ metadata: tags, comments, markers */

/* A TIFF tag as the files and the managed side hold it: id, TIFF type, element count and the
 * little-endian bytes of its values. */
typedef struct {
	int id, type, count, size;
	uint8_t *data;
} Tag;

typedef struct {
	Tag *items;
	int n;
} TagList;

static int type_size(int type)
{
	static const int sizes[13] = { 0, 1, 1, 2, 4, 8, 1, 1, 2, 4, 8, 4, 8 };
	return (type >= 1 && type <= 12) ? sizes[type] : 0;
}

static void tags_clear(TagList *l)
{
	for (int i = 0; i < l->n; i++)
		free(l->items[i].data);
	free(l->items);
	l->items = NULL;
	l->n = 0;
}

static Tag *tags_find(const TagList *l, int id)
{
	for (int i = 0; i < l->n; i++)
		if (l->items[i].id == id)
			return &l->items[i];
	return NULL;
}

/* Sets (or, with no data type, removes) a tag of the list; the data is copied. */
static int tags_set(TagList *l, int id, int type, int count, const void *data)
{
	Tag *t = tags_find(l, id);
	if (t) {
		free(t->data);
		*t = l->items[--l->n];
	}
	if (type == 0)
		return SUCCESS;
	int size = count * type_size(type);
	Tag *items = realloc(l->items, sizeof *items * (size_t)(l->n + 1));
	if (!items)
		return ERROR_NO_MEMORY;
	l->items = items;
	t = &items[l->n];
	t->data = malloc((size_t)size + 1);
	if (!t->data)
		return ERROR_NO_MEMORY;
	if (size)
		memcpy(t->data, data, (size_t)size);
	t->id = id;
	t->type = type;
	t->count = count;
	t->size = size;
	l->n++;
	return SUCCESS;
}

static int tag_cmp(const void *a, const void *b) { return ((const Tag *)a)->id - ((const Tag *)b)->id; }


/* The offset of IFD `page` of a TIFF held in memory, and where the offset is kept; 0 if none. */
static uint32_t ifd_offset(const uint8_t *d, size_t n, int page, size_t *link)
{
	if (n < 8)
		return 0;
	int mm = d[0] == 'M';
	size_t at = 4;
	uint32_t off = get32(d + 4, mm);
	for (int i = 0; i < page && off; i++) {
		if ((size_t)off + 2 > n)
			return 0;
		at = off + 2 + 12u * get16(d + off, mm);
		if (at + 4 > n)
			return 0;
		off = get32(d + at, mm);
	}
	if (link)
		*link = at;
	return ((size_t)off + 2 <= n) ? off : 0;
}

/* Tags of structure that the image writer sets itself; the others are the page's metadata. */
static int structural(int id)
{
	static const int ids[] = { 254, 255, 256, 257, 258, 259, 262, 266, 273, 274, 277, 278, 279, 280, 281, 282,
		283, 284, 286, 287, 296, 297, 317, 320, 322, 323, 324, 325, 338, 339, 340, 341, 347, 530, 531, 532 };
	for (size_t i = 0; i < sizeof ids / sizeof ids[0]; i++)
		if (ids[i] == id)
			return 1;
	return 0;
}

/* Reads the metadata tags of IFD `page`, values in little-endian order. */
static int ifd_read(const uint8_t *d, size_t n, int page, TagList *out)
{
	memset(out, 0, sizeof *out);
	uint32_t off = ifd_offset(d, n, page, NULL);
	if (!off)
		return ERROR_INV_RANGE;
	int mm = d[0] == 'M';
	int entries = get16(d + off, mm);
	for (int i = 0; i < entries; i++) {
		const uint8_t *e = d + off + 2 + 12 * i;
		if ((size_t)(e - d) + 12 > n)
			return ERROR_FILE_FORMAT;
		int id = get16(e, mm), type = get16(e + 2, mm);
		uint32_t count = get32(e + 4, mm);
		int ts = type_size(type);
		if (structural(id) || ts == 0 || count > (1u << 28) / (unsigned)ts)
			continue;
		size_t size = (size_t)count * (size_t)ts;
		const uint8_t *v = size <= 4 ? e + 8 : d + get32(e + 8, mm);
		if (v < d || (size_t)(v - d) + size > n)
			continue;
		uint8_t *copy = malloc(size + 1);
		memcpy(copy, v, size);
		if (mm && ts > 1) {
			/* big-endian values to little-endian, element by element (rationals by halves) */
			int unit = (type == 5 || type == 10) ? 4 : ts;
			for (size_t k = 0; k + unit <= size; k += (size_t)unit)
				for (int a = 0, b = unit - 1; a < b; a++, b--) {
					uint8_t t = copy[k + a];
					copy[k + a] = copy[k + b];
					copy[k + b] = t;
				}
		}
		tags_set(out, id, type, (int)count, copy);
		free(copy);
	}
	return SUCCESS;
}

/* Writes IFD `page` of a little-endian TIFF anew with the tags merged in (a tag of the list replaces
 * the file's tag of the same id); the old IFD is left unreferenced. */
static int ifd_add(Buf *b, int page, const TagList *tags)
{
	if (!tags->n)
		return SUCCESS;
	size_t link;
	uint32_t off = ifd_offset(b->data, b->size, page, &link);
	if (!off || b->data[0] != 'I')
		return ERROR_FILE_FORMAT;
	int old = rd16(b->data + off);
	uint32_t next = rd32(b->data + off + 2 + 12 * old);
	/* entries: the file's (raw) and the list's */
	int total = old + tags->n, count = 0;
	uint8_t (*raw)[12] = calloc((size_t)total, 12);
	Tag *sorted = malloc(sizeof(Tag) * (size_t)tags->n);
	memcpy(sorted, tags->items, sizeof(Tag) * (size_t)tags->n);
	qsort(sorted, (size_t)tags->n, sizeof(Tag), tag_cmp);
	for (int i = 0; i < old; i++) {
		const uint8_t *e = b->data + off + 2 + 12 * i;
		if (!tags_find(tags, rd16(e)))
			memcpy(raw[count++], e, 12);
	}
	/* values longer than 4 bytes go after the old end, then the new IFD */
	b->pos = b->size + (b->size & 1);
	uint8_t zero = 0;
	if (b->size & 1)
		buf_write(b, &zero, 1);
	for (int i = 0; i < tags->n; i++) {
		Tag *t = &sorted[i];
		uint8_t *e = raw[count++];
		e[0] = (uint8_t)t->id; e[1] = (uint8_t)(t->id >> 8);
		e[2] = (uint8_t)t->type; e[3] = 0;
		e[4] = (uint8_t)t->count; e[5] = (uint8_t)(t->count >> 8); e[6] = (uint8_t)(t->count >> 16); e[7] = (uint8_t)(t->count >> 24);
		if (t->size <= 4)
			memcpy(e + 8, t->data, (size_t)t->size);
		else {
			uint32_t at = (uint32_t)b->pos;
			e[8] = (uint8_t)at; e[9] = (uint8_t)(at >> 8); e[10] = (uint8_t)(at >> 16); e[11] = (uint8_t)(at >> 24);
			buf_write(b, t->data, (size_t)t->size);
			if (t->size & 1)
				buf_write(b, &zero, 1);
		}
	}
	free(sorted);
	/* entries sorted by id, as TIFF asks */
	for (int i = 1; i < count; i++)
		for (int j = i; j > 0 && rd16(raw[j - 1]) > rd16(raw[j]); j--) {
			uint8_t t[12];
			memcpy(t, raw[j], 12);
			memcpy(raw[j], raw[j - 1], 12);
			memcpy(raw[j - 1], t, 12);
		}
	uint32_t at = (uint32_t)b->pos;
	put16(b, (uint16_t)count);
	buf_write(b, raw, 12 * (size_t)count);
	put32(b, next);
	free(raw);
	b->data[link] = (uint8_t)at; b->data[link + 1] = (uint8_t)(at >> 8);
	b->data[link + 2] = (uint8_t)(at >> 16); b->data[link + 3] = (uint8_t)(at >> 24);
	return SUCCESS;
}

/* Comments are kept as tags: the ten text comments of TIFF's baseline under their TIFF tags, every
 * other type under the private tag 50000 + type, as its bytes. */
#define COMMENT_LAST 244
static int comment_tag(int type)
{
	static const int baseline[10] = { 315, 33432, 306, 270, 316, 271, 272, 269, 285, 305 };
	return type < 10 ? baseline[type] : 50000 + type;
}

static TagList g_tags;       /* pending tags, L_SetTag */
static TagList g_comments;   /* pending comments, L_SetComment, as their tags */

/* --- JPEG segments */

typedef struct {
	int marker, size;
	const uint8_t *data;
} Segment;

typedef struct {
	Segment *items;
	int n;
	const uint8_t *rest; /* from the first segment that is not APPn or COM, to the end */
	size_t restSize;
} Segments;

static int segments_read(const uint8_t *d, size_t n, Segments *s)
{
	memset(s, 0, sizeof *s);
	if (n < 4 || d[0] != 0xFF || d[1] != 0xD8)
		return ERROR_FILE_FORMAT;
	size_t at = 2;
	s->items = calloc(n / 4 + 1, sizeof(Segment));
	while (at + 4 <= n && d[at] == 0xFF) {
		int marker = d[at + 1];
		if (!((marker >= 0xE0 && marker <= 0xEF) || marker == 0xFE))
			break;
		int len = (d[at + 2] << 8) | d[at + 3];
		if (len < 2 || at + 2 + (size_t)len > n)
			return ERROR_FILE_FORMAT;
		s->items[s->n].marker = marker;
		s->items[s->n].size = len - 2;
		s->items[s->n].data = d + at + 4;
		s->n++;
		at += 2 + (size_t)len;
	}
	s->rest = d + at;
	s->restSize = n - at;
	return SUCCESS;
}

static void segment_write(Buf *b, int marker, const uint8_t *data, int size)
{
	uint8_t h[4] = { 0xFF, (uint8_t)marker, (uint8_t)((size + 2) >> 8), (uint8_t)(size + 2) };
	buf_write(b, h, 4);
	buf_write(b, data, (size_t)size);
}

static int is_exif(const Segment *g) { return g->marker == 0xE1 && g->size >= 6 && memcmp(g->data, "Exif\0\0", 6) == 0; }

/* --- marker lists; their handles are small positive numbers, as the managed side keeps them in Int32 */

typedef struct {
	int marker, size;
	uint8_t *data;
} Marker;

typedef struct {
	Marker *items;
	int n;
} MarkerList;

static MarkerList **g_markerLists;
static int g_nMarkerLists;
static MarkerList *g_markers; /* pending markers, L_SetMarkers */

static MarkerList *markers_of(intptr_t h)
{
	return (h > 0 && h <= g_nMarkerLists) ? g_markerLists[h - 1] : NULL;
}

static int markers_insert(MarkerList *l, int index, int marker, int size, const uint8_t *data)
{
	if (!l || index < 0 || index > l->n || size < 0 || size > 65533 || marker < 0 || marker > 0xFF)
		return ERROR_INV_PARAMETER;
	Marker *items = realloc(l->items, sizeof *items * (size_t)(l->n + 1));
	if (!items)
		return ERROR_NO_MEMORY;
	l->items = items;
	memmove(items + index + 1, items + index, sizeof *items * (size_t)(l->n - index));
	items[index].marker = marker;
	items[index].size = size;
	items[index].data = malloc((size_t)size + 1);
	if (size)
		memcpy(items[index].data, data, (size_t)size);
	l->n++;
	return SUCCESS;
}

static void markers_free(MarkerList *l)
{
	if (!l)
		return;
	for (int i = 0; i < l->n; i++)
		free(l->items[i].data);
	free(l->items);
	free(l);
}

static MarkerList *markers_copy(const MarkerList *l)
{
	MarkerList *c = calloc(1, sizeof *c);
	for (int i = 0; l && i < l->n; i++)
		markers_insert(c, i, l->items[i].marker, l->items[i].size, l->items[i].data);
	return c;
}

static int32_t markers_handle(MarkerList *l)
{
	for (int i = 0; i < g_nMarkerLists; i++)
		if (!g_markerLists[i]) {
			g_markerLists[i] = l;
			return i + 1;
		}
	MarkerList **n = realloc(g_markerLists, sizeof *n * (size_t)(g_nMarkerLists + 16));
	if (!n)
		return 0;
	memset(n + g_nMarkerLists, 0, sizeof *n * 16);
	g_markerLists = n;
	g_markerLists[g_nMarkerLists] = l;
	g_nMarkerLists += 16;
	return g_nMarkerLists - 15;
}

API int32_t L_CreateMarkers(int32_t *h)
{
	MarkerList *l = calloc(1, sizeof *l);
	if (!l || !(*h = markers_handle(l))) {
		free(l);
		return ERROR_NO_MEMORY;
	}
	return SUCCESS;
}

API int32_t L_FreeMarkers(intptr_t h)
{
	MarkerList *l = markers_of(h);
	if (!l)
		return ERROR_INV_PARAMETER;
	markers_free(l);
	g_markerLists[h - 1] = NULL;
	return SUCCESS;
}

API int32_t L_InsertMarker(intptr_t h, int32_t index, int32_t marker, int32_t size, const uint8_t *data)
{
	return markers_insert(markers_of(h), index, marker, size, data);
}

/* Deletes the first count markers with that id; a negative count deletes them all. */
API int32_t L_DeleteMarker(intptr_t h, int32_t marker, int32_t count)
{
	MarkerList *l = markers_of(h);
	if (!l)
		return ERROR_INV_PARAMETER;
	for (int i = 0; i < l->n && count != 0;) {
		if (l->items[i].marker == marker) {
			free(l->items[i].data);
			memmove(l->items + i, l->items + i + 1, sizeof(Marker) * (size_t)(l->n - i - 1));
			l->n--;
			count--;
		} else
			i++;
	}
	return SUCCESS;
}

API int32_t L_GetMarkerCount(intptr_t h, int32_t *count)
{
	MarkerList *l = markers_of(h);
	if (!l)
		return ERROR_INV_PARAMETER;
	*count = l->n;
	return SUCCESS;
}

/* Without a buffer, gives the id and the size of the marker at index; with one, also its data. */
API int32_t L_GetMarker(intptr_t h, int32_t index, int32_t *marker, int32_t *size, uint8_t *data)
{
	MarkerList *l = markers_of(h);
	if (!l || index < 0 || index >= l->n)
		return ERROR_INV_PARAMETER;
	*marker = l->items[index].marker;
	if (data)
		memcpy(data, l->items[index].data, (size_t)(*size < l->items[index].size ? *size : l->items[index].size));
	*size = l->items[index].size;
	return SUCCESS;
}

/* The markers that the next JPEG save writes: a copy of the list, or none for 0. */
API int32_t L_SetMarkers(intptr_t h, int32_t flags)
{
	MarkerList *l = markers_of(h);
	if (h && !l)
		return ERROR_INV_PARAMETER;
	markers_free(g_markers);
	g_markers = l ? markers_copy(l) : NULL;
	return SUCCESS;
}

/* A new list, that the caller frees, with the pending markers; 0 when there are none. */
API int32_t L_GetMarkers(int32_t *h, int32_t flags)
{
	*h = 0;
	if (g_markers && g_markers->n) {
		MarkerList *c = markers_copy(g_markers);
		if (!(*h = markers_handle(c))) {
			markers_free(c);
			return ERROR_NO_MEMORY;
		}
	}
	return SUCCESS;
}

/* --- tags and comments of files */

/* The metadata tags of a page of a file: a TIFF's IFD, or the Exif segment of a JPEG. */
static int file_tags(const uint8_t *d, size_t n, int page, TagList *out)
{
	memset(out, 0, sizeof *out);
	switch (detect(d, n)) {
	case FILE_TIF:
		return ifd_read(d, n, page - 1, out);
	case FILE_JFIF: {
		Segments s;
		int ret = segments_read(d, n, &s);
		for (int i = 0; ret == SUCCESS && i < s.n; i++)
			if (is_exif(&s.items[i])) {
				ret = ifd_read(s.items[i].data + 6, (size_t)s.items[i].size - 6, 0, out);
				break;
			}
		free(s.items);
		return page == 1 ? ret : ERROR_INV_RANGE;
	}
	case 0:
		return ERROR_FILE_FORMAT;
	default:
		return SUCCESS;
	}
}

static int read_file_tags(const uint16_t *file, const LOADFILEOPTION *lo, TagList *out)
{
	Buf b;
	int ret = read_all16(file, &b);
	if (ret != SUCCESS)
		return ret;
	ret = file_tags(b.data, b.size, (lo && lo->PageNumber > 0) ? lo->PageNumber : 1, out);
	free(b.data);
	return ret;
}

/* The two-step read of the managed side: with no buffer, the size; with one, the data. */
static int32_t give(const Tag *t, void *buffer, int32_t length)
{
	if (!t)
		return 0;
	if (!buffer)
		return t->size;
	int32_t k = length < t->size ? length : t->size;
	memcpy(buffer, t->data, (size_t)k);
	return k;
}

API int32_t L_SetComment(int32_t type, const void *data, int32_t length)
{
	if (type < 0 || type > COMMENT_LAST || length < 0)
		return ERROR_INV_PARAMETER;
	return tags_set(&g_comments, comment_tag(type), data ? 7 : 0, data ? length : 0, data);
}

API int32_t L_GetComment(int32_t type, void *buffer, int32_t length)
{
	if (type < 0 || type > COMMENT_LAST)
		return ERROR_INV_PARAMETER;
	return give(tags_find(&g_comments, comment_tag(type)), buffer, length);
}

API int32_t L_ReadFileComment(const uint16_t *file, int32_t type, void *buffer, int32_t length, LOADFILEOPTION *lo)
{
	if (type < 0 || type > COMMENT_LAST)
		return ERROR_INV_PARAMETER;
	TagList l;
	int ret = read_file_tags(file, lo, &l);
	if (ret == SUCCESS)
		ret = give(tags_find(&l, comment_tag(type)), buffer, length);
	tags_clear(&l);
	return ret;
}

/* (id, 0, 0, NULL) removes a pending tag. */
API int32_t L_SetTag(int16_t id, int16_t type, int32_t count, const void *data)
{
	int tag = (uint16_t)id;
	if (type == 0 && count == 0 && !data)
		return tags_set(&g_tags, tag, 0, 0, NULL);
	if (tag == 0 || type_size(type) == 0 || count < 0 || (count > 0 && !data))
		return ERROR_INV_PARAMETER;
	return tags_set(&g_tags, tag, type, count, data);
}

API int32_t L_GetTag(int16_t id, int16_t *type, int32_t *count, void *data)
{
	Tag *t = tags_find(&g_tags, (uint16_t)id);
	if (t) {
		*type = (int16_t)t->type;
		*count = t->count;
	}
	return give(t, data, t ? t->size : 0);
}

API int32_t L_ReadFileTag(const uint16_t *file, int16_t id, int16_t *type, int32_t *count, void *data, LOADFILEOPTION *lo)
{
	TagList l;
	int ret = read_file_tags(file, lo, &l);
	if (ret == SUCCESS) {
		Tag *t = tags_find(&l, (uint16_t)id);
		if (t) {
			*type = (int16_t)t->type;
			*count = t->count;
		}
		ret = give(t, data, t ? t->size : 0);
	}
	tags_clear(&l);
	return ret;
}

/* The pending comments and tags, as the file gets them: comments first, a tag of the same id wins. */
static void pending_tags(TagList *out, int comments, int tags)
{
	memset(out, 0, sizeof *out);
	for (int i = 0; comments && i < g_comments.n; i++) {
		Tag *t = &g_comments.items[i];
		/* the baseline text comments are ASCII tags */
		tags_set(out, t->id, t->id < 50000 ? 2 : 7, t->size, t->data);
	}
	for (int i = 0; tags && i < g_tags.n; i++)
		tags_set(out, g_tags.items[i].id, g_tags.items[i].type, g_tags.items[i].count, g_tags.items[i].data);
}

/* A JPEG with its Exif segment made of the given tags (merged with the one it has) and the
 * markers inserted after its first APP0. */
static int jpeg_with(const uint8_t *d, size_t n, const TagList *tags, const MarkerList *markers, Buf *out)
{
	Segments s;
	int ret = segments_read(d, n, &s);
	if (ret != SUCCESS) {
		free(s.items);
		return ret;
	}
	TagList merged = { 0 };
	int exif = -1;
	for (int i = 0; i < s.n; i++)
		if (is_exif(&s.items[i])) {
			exif = i;
			ifd_read(s.items[i].data + 6, (size_t)s.items[i].size - 6, 0, &merged);
			break;
		}
	for (int i = 0; tags && i < tags->n; i++)
		tags_set(&merged, tags->items[i].id, tags->items[i].type, tags->items[i].count, tags->items[i].data);
	Buf tiff = { 0 };
	if (merged.n) {
		static const uint8_t empty[14] = { 'I', 'I', 42, 0, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0 };
		buf_write(&tiff, empty, sizeof empty);
		ret = ifd_add(&tiff, 0, &merged);
	}
	memset(out, 0, sizeof *out);
	buf_write(out, "\xFF\xD8", 2);
	int i = 0;
	if (s.n && s.items[0].marker == 0xE0)
		for (; i < 1; i++)
			segment_write(out, s.items[i].marker, s.items[i].data, s.items[i].size);
	if (tiff.size && ret == SUCCESS) {
		if (tiff.size + 6 > 65533)
			ret = ERROR_INV_PARAMETER;
		uint8_t *seg = malloc(tiff.size + 6);
		memcpy(seg, "Exif\0\0", 6);
		memcpy(seg + 6, tiff.data, tiff.size);
		segment_write(out, 0xE1, seg, (int)tiff.size + 6);
		free(seg);
	}
	for (int k = 0; markers && k < markers->n; k++)
		segment_write(out, markers->items[k].marker, markers->items[k].data, markers->items[k].size);
	for (; i < s.n; i++)
		if (i != exif || !tiff.size)
			segment_write(out, s.items[i].marker, s.items[i].data, s.items[i].size);
	buf_write(out, s.rest, s.restSize);
	free(tiff.data);
	tags_clear(&merged);
	free(s.items);
	return ret;
}

/* Puts the pending comments, tags or markers (flags 1, 2, 4) into a page of an existing file. */
static int write_metadata(const char *name, int page, int flags)
{
	Buf b, o = { 0 };
	int ret = read_all(name, &b);
	if (ret != SUCCESS)
		return ret;
	TagList tags;
	pending_tags(&tags, flags & 1, flags & 2);
	switch (detect(b.data, b.size)) {
	case FILE_TIF:
		ret = ifd_add(&b, page - 1, &tags);
		o = b;
		b.data = NULL;
		break;
	case FILE_JFIF:
		ret = page == 1 ? jpeg_with(b.data, b.size, &tags, (flags & 4) ? g_markers : NULL, &o) : ERROR_INV_RANGE;
		break;
	case 0:
		ret = ERROR_FILE_FORMAT;
		break;
	default:
		ret = ERROR_FEATURE_NOT_SUPPORTED;
		break;
	}
	if (ret == SUCCESS)
		ret = write_all(name, &o);
	tags_clear(&tags);
	free(b.data);
	free(o.data);
	return ret;
}

static int write_metadata16(const uint16_t *file, const SAVEFILEOPTION *so, int flags)
{
	char *name = utf8_of(file);
	int page = (so && so->PageNumber > 0) ? so->PageNumber : 1;
	int ret = name ? write_metadata(name, page, flags) : ERROR_INV_PARAMETER;
	free(name);
	return ret;
}

API int32_t L_WriteFileComment(const uint16_t *file, SAVEFILEOPTION *so) { return write_metadata16(file, so, 1); }
API int32_t L_WriteFileTag(const uint16_t *file, SAVEFILEOPTION *so) { return write_metadata16(file, so, 2); }

API int32_t L_WriteFileMetaData(const char *file, int32_t flags, SAVEFILEOPTION *so)
{
	(void)so;
	if (!file)
		return ERROR_INV_PARAMETER;
	return write_metadata(file, 1, flags & 7);
}

/* --- extensions of a JPEG: the JFXX thumbnail is its stamp, each APP2 segment that starts with
 * "FPXR\0" holds the bytes of an audio stream */

typedef struct {
	int32_t uSize, uFlags, uCount, aList;
	Img stamp;
	int hasStamp;
	uint8_t **audio;
	int32_t *audioSize;
} ExtensionList;

#define EXTENSION_STAMP 1
#define EXTENSION_AUDIO 2
#define L_ERROR_NO_AUDIO -802

API int32_t L_ReadFileExtensions(const char *file, ExtensionList **list, LOADFILEOPTION *lo)
{
	(void)lo;
	*list = NULL;
	Buf b;
	int ret = read_all(file, &b);
	if (ret != SUCCESS)
		return ret;
	if (detect(b.data, b.size) != FILE_JFIF) {
		ret = detect(b.data, b.size) ? SUCCESS : ERROR_FILE_FORMAT;
		free(b.data);
		return ret;
	}
	ExtensionList *l = calloc(1, sizeof *l);
	l->uSize = 16;
	l->hasStamp = jpeg_decode(b.data, b.size, NULL, NULL, &l->stamp) == SUCCESS;
	Segments s;
	if (segments_read(b.data, b.size, &s) == SUCCESS) {
		l->audio = calloc((size_t)s.n + 1, sizeof *l->audio);
		l->audioSize = calloc((size_t)s.n + 1, sizeof *l->audioSize);
		for (int i = 0; i < s.n; i++)
			if (s.items[i].marker == 0xE2 && s.items[i].size >= 5 && memcmp(s.items[i].data, "FPXR\0", 5) == 0) {
				int size = s.items[i].size - 5;
				l->audio[l->uCount] = malloc((size_t)size + 1);
				memcpy(l->audio[l->uCount], s.items[i].data + 5, (size_t)size);
				l->audioSize[l->uCount++] = size;
			}
	}
	free(s.items);
	free(b.data);
	l->uFlags = (l->hasStamp ? EXTENSION_STAMP : 0) | (l->uCount ? EXTENSION_AUDIO : 0);
	if (!l->uFlags) {
		free(l->audio);
		free(l->audioSize);
		free(l);
		return SUCCESS;
	}
	*list = l;
	return SUCCESS;
}

API int32_t L_FreeExtensions(ExtensionList *l)
{
	if (!l)
		return ERROR_INV_PARAMETER;
	if (l->hasStamp)
		img_free(&l->stamp);
	for (int i = 0; i < l->uCount; i++)
		free(l->audio[i]);
	free(l->audio);
	free(l->audioSize);
	free(l);
	return SUCCESS;
}

API int32_t L_LoadExtensionStamp(ExtensionList *l, BITMAPHANDLE *bitmap)
{
	if (!l || !bitmap)
		return ERROR_INV_PARAMETER;
	if (!l->hasStamp)
		return ERROR_NO_STAMP;
	Img c = l->stamp;
	c.data = malloc((size_t)c.bpl * (size_t)c.h);
	memcpy(c.data, l->stamp.data, (size_t)c.bpl * (size_t)c.h);
	return store_put(&c, bitmap);
}

/* The buffer stays the list's. */
API int32_t L_GetExtensionAudio(ExtensionList *l, int32_t stream, uint8_t **buffer, int32_t *size)
{
	if (!l)
		return ERROR_INV_PARAMETER;
	if (stream < 0 || stream >= l->uCount)
		return L_ERROR_NO_AUDIO;
	*buffer = l->audio[stream];
	*size = l->audioSize[stream];
	return SUCCESS;
}

/* --- transform */

typedef int (*MARKERWRITER)(int32_t, int32_t, const uint8_t *, void *);
typedef int (*TRANSFORMFILECALLBACK)(int32_t, int32_t, const uint8_t *, void *, int32_t, MARKERWRITER, void *);

static void *g_status;
static void *g_statusUser;

API void *L_GetStatusCallBack(void **user)
{
	if (user)
		*user = g_statusUser;
	return g_status;
}

API void *L_SetStatusCallBack(void *cb, void *user)
{
	void *old = g_status;
	g_status = cb;
	g_statusUser = user;
	return old;
}

/* The markers of the transformed file, written by the callback's writer. */
static int transform_writer(int32_t marker, int32_t size, const uint8_t *data, void *user)
{
	MarkerList *l = user;
	return markers_insert(l, l->n, marker, size, data);
}

API int32_t L_MarkerCallbackProxy(MARKERWRITER writer, int32_t marker, int32_t size, const uint8_t *data, void *user)
{
	if (!writer)
		return ERROR_INV_PARAMETER;
	return writer(marker, size, data, user);
}

/* Flip (1) turns the image upside down, reverse (2) mirrors it, then 4, 8 or 12 rotate it by 90,
 * 180 or 270 degrees clockwise. */
static int img_transform(const Img *src, Img *dst, int transform)
{
	int rot = transform & 12;
	int w = (rot == 4 || rot == 12) ? src->h : src->w, h = (rot == 4 || rot == 12) ? src->w : src->h;
	Img d = *src;
	d.data = NULL;
	if (img_alloc(&d, w, h, src->bpp) != SUCCESS)
		return ERROR_NO_MEMORY;
	for (int y = 0; y < src->h; y++)
		for (int x = 0; x < src->w; x++) {
			int fx = (transform & 2) ? src->w - 1 - x : x, fy = (transform & 1) ? src->h - 1 - y : y;
			int tx = fx, ty = fy;
			if (rot == 4) { tx = src->h - 1 - fy; ty = fx; }
			else if (rot == 8) { tx = src->w - 1 - fx; ty = src->h - 1 - fy; }
			else if (rot == 12) { tx = fy; ty = src->w - 1 - fx; }
			raw_set(&d, tx, ty, raw_get(src, x, y));
		}
	*dst = d;
	return SUCCESS;
}


/* ------------------------------------------------------------------ save */

API int32_t L_GetDefaultSaveFileOption(SAVEFILEOPTION *so, int32_t size)
{
	if (!so || size < 1076)
		return ERROR_INV_PARAMETER;
	memset(so, 0, (size_t)size);
	so->lSize = size;
	so->PageNumber = 1;
	return SUCCESS;
}

API int32_t L_SetSaveResolution(int32_t count, void *resolutions)
{
	(void)resolutions;
	/* the formats written here have a single resolution: the sizes asked for are not used */
	return count < 0 ? ERROR_INV_PARAMETER : SUCCESS;
}

/* Encodes pages (already in the file's bits) into b. */
static int encode(int format, Img **pages, int *fmts, int n, int q, const SAVEFILEOPTION *so, const Img *stamp, Buf *b)
{
	switch (format) {
	case FILE_BMP: return bmp_encode(pages[0], b);
	case FILE_JFIF: return jpeg_encode(pages[0], b, q, stamp, 1);
	case FILE_GIF: return gif_encode(pages, n, b, so ? so->GlobalWidth : 0, so ? so->GlobalHeight : 0);
	default: return tiff_encode(pages, fmts, n, b, !(so && (so->Flags & 0x8000)));
	}
}

/* The images as they are written: top-left, BGR, at the bits the format takes. */
static int prepare(const Img *src, int format, int bits, Img *out)
{
	Img t;
	const Img *s = src;
	int ret;
	if (src->vp != 0) {
		if ((ret = img_change_vp(src, &t, 0)) != SUCCESS)
			return ret;
		s = &t;
	}
	if (bits == 0)
		bits = s->bpp;
	if (format == FILE_JFIF)
		bits = (s->bpp <= 8 && palette_is_gray(s) && bits == 8) ? 8 : 24;
	if (format == FILE_GIF)
		bits = 8;
	if (format == FILE_CCITT_GROUP4 && bits != 1)
		bits = 1;
	ret = img_convert(s, out, bits, ORDER_BGR);
	if (s == &t)
		img_free(&t);
	if (ret == SUCCESS && format == FILE_JFIF && out->bpp == 8) {
		/* a gray JPEG holds the gray levels themselves */
		for (int y = 0; y < out->h; y++)
			for (int x = 0; x < out->w; x++)
				raw_set(out, x, y, out->pal[raw_get(out, x, y) * 4]);
	}
	if (ret == SUCCESS && format == FILE_GIF) {
		/* giflib takes a 256-entry map */
		for (int i = out->ncolors; i < 256; i++)
			memset(out->pal + i * 4, 0, 4);
		out->ncolors = 256;
	}
	return ret;
}

/* Saves images to a file name, or with out set, only encodes them there. modify comes from the
 * save options: page 1 with no flag writes a new file; a later page appends; ESO_REPLACEPAGE and
 * ESO_INSERTPAGE replace or insert that page. Multipage formats (TIFF, GIF) keep the other pages. */
static int save_images(const char *name, Img **images, int n, int format, int bits, int q, const SAVEFILEOPTION *so, Buf *out)
{
	if (!saveable(format))
		return ERROR_FEATURE_NOT_SUPPORTED;
	if (bits != 0 && bits != 1 && bits != 4 && bits != 8 && bits != 24 && bits != 32)
		return ERROR_FEATURE_NOT_SUPPORTED;
	int multipage = is_tiff_format(format) || format == FILE_GIF;
	int page = so ? so->PageNumber : 1;
	int flags = so ? so->Flags : 0;
	int modify = multipage && name && (page > 1 || (flags & (ESO_REPLACEPAGE | ESO_INSERTPAGE)));
	Img **all = NULL;
	int *fmts = NULL, total = 0, ret = SUCCESS;
	Img stamp, *pstamp = NULL;
	Buf old = { 0 };
	if (modify) {
		if (read_all(name, &old) == SUCCESS && old.size) {
			Probe pr;
			if (decode(old.data, old.size, 0, NULL, &pr, 0) == SUCCESS && (format == FILE_GIF) == (pr.fmt == FILE_GIF))
				total = pr.pages;
		}
	}
	all = calloc((size_t)(total + n), sizeof *all);
	fmts = calloc((size_t)(total + n), sizeof *fmts);
	TagList *keep = calloc((size_t)(total + n), sizeof *keep), pending = { 0 };
	int at = total;
	if (modify && (flags & (ESO_REPLACEPAGE | ESO_INSERTPAGE))) {
		if (page < 1 || page > total + ((flags & ESO_INSERTPAGE) ? 1 : 0)) {
			ret = ERROR_INV_RANGE;
			goto done;
		}
		at = page - 1;
	}
	/* the file's pages, with room for the new ones at `at` */
	for (int i = 0, k = 0; i < total && ret == SUCCESS; i++) {
		if ((flags & ESO_REPLACEPAGE) && i == at)
			continue;
		int slot = k < at ? k : k + n;
		all[slot] = calloc(1, sizeof(Img));
		ret = decode(old.data, old.size, i, all[slot], NULL, 0);
		fmts[slot] = all[slot]->fmt;
		if (is_tiff_format(format))
			ifd_read(old.data, old.size, i, &keep[slot]);
		k++;
	}
	if ((flags & ESO_REPLACEPAGE) && modify)
		total--;
	for (int i = 0; i < n && ret == SUCCESS; i++) {
		all[at + i] = calloc(1, sizeof(Img));
		ret = prepare(images[i], format, bits, all[at + i]);
		fmts[at + i] = format;
	}
	if (ret == SUCCESS && format == FILE_GIF)
		for (int i = 0; i < total + n && ret == SUCCESS; i++)
			if (all[i]->bpp != 8 || all[i]->ncolors != 256) {
				Img t;
				ret = prepare(all[i], FILE_GIF, 8, &t);
				img_free(all[i]);
				*all[i] = t;
			}
	if (ret == SUCCESS && so && (flags & ESO_SAVEWITHSTAMP)) {
		if (format != FILE_JFIF || so->StampWidth <= 0 || so->StampHeight <= 0 || so->StampWidth > 255 || so->StampHeight > 255) {
			ret = format != FILE_JFIF ? ERROR_FEATURE_NOT_SUPPORTED : ERROR_INV_PARAMETER;
			goto done;
		}
		Img r;
		ret = img_resize(all[at], &r, so->StampWidth, so->StampHeight, 2);
		if (ret == SUCCESS) {
			ret = img_convert(&r, &stamp, 24, ORDER_BGR);
			img_free(&r);
			pstamp = &stamp;
		}
	}
	if (ret == SUCCESS) {
		Buf b = { 0 };
		ret = encode(format, all, fmts, total + n, q, so, pstamp, &b);
		/* a save writes the pending comments and tags into its pages, the pending markers into a
		 * JPEG, and keeps the metadata of the pages a TIFF already had */
		if (so)
			pending_tags(&pending, 1, 1);
		for (int i = 0; ret == SUCCESS && is_tiff_format(format) && i < total + n; i++)
			ret = ifd_add(&b, i, (i >= at && i < at + n) ? &pending : &keep[i]);
		if (ret == SUCCESS && format == FILE_JFIF && so && (pending.n || (g_markers && g_markers->n))) {
			Buf j = b;
			ret = jpeg_with(j.data, j.size, &pending, g_markers, &b);
			free(j.data);
		}
		if (ret == SUCCESS) {
			if (out)
				*out = b;
			else {
				ret = write_all(name, &b);
				free(b.data);
			}
		} else
			free(b.data);
	}
done:
	for (int i = 0; i < total + n; i++) {
		if (all && all[i]) {
			img_free(all[i]);
			free(all[i]);
		}
		tags_clear(&keep[i]);
	}
	free(keep);
	tags_clear(&pending);
	if (pstamp)
		img_free(pstamp);
	free(all);
	free(fmts);
	free(old.data);
	return ret;
}

API int32_t L_SaveBitmap(const uint16_t *file, BITMAPHANDLE *bitmap, int32_t format, int32_t bits, int32_t q, SAVEFILEOPTION *so)
{
	Img *im = handle_img(bitmap);
	if (!im)
		return ERROR_NO_BITMAP;
	char *name = utf8_of(file);
	int ret = name ? save_images(name, &im, 1, format, bits, q, INT0_PTR(so), NULL) : ERROR_INV_PARAMETER;
	free(name);
	return ret;
}

API int32_t L_SaveBitmapList(const uint16_t *file, BitmapList *l, int32_t format, int32_t bits, int32_t q, SAVEFILEOPTION *so)
{
	if (!l || l->count == 0)
		return ERROR_NO_BITMAP;
	Img **images = calloc((size_t)l->count, sizeof *images);
	int ret = SUCCESS;
	for (int i = 0; i < l->count && ret == SUCCESS; i++)
		if (!(images[i] = handle_img(&l->items[i])))
			ret = ERROR_NO_BITMAP;
	char *name = utf8_of(file);
	if (ret == SUCCESS)
		ret = name ? save_images(name, images, l->count, format, bits, q, INT0_PTR(so), NULL) : ERROR_INV_PARAMETER;
	free(name);
	free(images);
	return ret;
}

/* The rows to save come from the callback, in blocks, into a bitmap of the handle's size. */
static int rows_from_callback(BITMAPHANDLE *bitmap, FILESAVECALLBACK cb, void *user, Img *out)
{
	Img *src = handle_img(bitmap);
	if (!src)
		return ERROR_NO_BITMAP;
	Img im = *src;
	im.data = NULL;
	if (img_alloc(&im, src->w, src->h, src->bpp) != SUCCESS)
		return ERROR_NO_MEMORY;
	int block = im.h >= 10 ? im.h / 10 : 1;
	for (int row = 0; row < im.h; row += block) {
		int lines = row + block > im.h ? im.h - row : block;
		int ret = cb(bitmap, im.data + (size_t)row * im.bpl, row, lines, user);
		if (ret != SUCCESS) {
			img_free(&im);
			return ret;
		}
	}
	*out = im;
	return SUCCESS;
}

API int32_t L_SaveFile(const uint16_t *file, BITMAPHANDLE *bitmap, int32_t format, int32_t bits, int32_t q,
	int32_t flags, FILESAVECALLBACK cb, void *user, SAVEFILEOPTION *so)
{
	(void)flags;
	if (!cb)
		return L_SaveBitmap(file, bitmap, format, bits, q, so);
	if (!saveable(format))
		return ERROR_FEATURE_NOT_SUPPORTED;
	Img im;
	int ret = rows_from_callback(bitmap, cb, user, &im);
	if (ret != SUCCESS)
		return ret;
	char *name = utf8_of(file);
	Img *p = &im;
	ret = name ? save_images(name, &p, 1, format, bits, q, INT0_PTR(so), NULL) : ERROR_INV_PARAMETER;
	free(name);
	img_free(&im);
	return ret;
}

/* Writes the file at offset bytes into fd, leaving the bytes before it alone. */
API int32_t L_SaveFileOffset(int32_t fd, int32_t offset, int32_t *written, BITMAPHANDLE *bitmap, int32_t format,
	int32_t bits, int32_t q, int32_t flags, FILESAVECALLBACK cb, void *user, SAVEFILEOPTION *so)
{
	(void)flags;
	if (fd < 0 || offset < 0)
		return ERROR_INV_PARAMETER;
	Img im, *p = handle_img(bitmap);
	if (!p)
		return ERROR_NO_BITMAP;
	int ret = SUCCESS;
	if (cb) {
		if ((ret = rows_from_callback(bitmap, cb, user, &im)) != SUCCESS)
			return ret;
		p = &im;
	}
	SAVEFILEOPTION local;
	if (so) {
		local = *so;
		local.Flags &= ~(ESO_REPLACEPAGE | ESO_INSERTPAGE);
		local.PageNumber = 1;
	}
	Buf b = { 0 };
	ret = save_images(NULL, &p, 1, format, bits, q, so ? &local : NULL, &b);
	if (cb)
		img_free(&im);
	if (ret == SUCCESS) {
		if (pwrite(fd, b.data, b.size, offset) != (ssize_t)b.size)
			ret = ERROR_FILE_WRITE;
		else if (written)
			*written = (int32_t)b.size;
	}
	free(b.data);
	return ret;
}

API int32_t L_ReadFileStamp(const uint16_t *file, BITMAPHANDLE *bitmap, LOADFILEOPTION *lo)
{
	(void)lo;
	Buf b;
	int ret = read_all16(file, &b);
	if (ret != SUCCESS)
		return ret;
	Img stamp;
	if (detect(b.data, b.size) != FILE_JFIF)
		ret = detect(b.data, b.size) ? ERROR_NO_STAMP : ERROR_FILE_FORMAT;
	else
		ret = jpeg_decode(b.data, b.size, NULL, NULL, &stamp);
	free(b.data);
	if (ret == SUCCESS)
		ret = store_put(&stamp, bitmap);
	return ret;
}

API int32_t L_DeletePage(const uint16_t *file, int32_t page, int32_t flags, SAVEFILEOPTION *so)
{
	(void)flags;
	(void)so;
	char *name = utf8_of(file);
	Buf b;
	int ret = name ? read_all(name, &b) : ERROR_INV_PARAMETER;
	if (ret != SUCCESS) {
		free(name);
		return ret;
	}
	Probe pr;
	ret = decode(b.data, b.size, 0, NULL, &pr, 0);
	if (ret == SUCCESS && !(is_tiff_format(pr.fmt) || pr.fmt == FILE_GIF))
		ret = ERROR_FEATURE_NOT_SUPPORTED;
	if (ret == SUCCESS && (page < 1 || page > pr.pages || pr.pages < 2))
		ret = ERROR_INV_RANGE;
	int n = pr.pages - 1, k = 0;
	TagList *keep = calloc((size_t)(n > 0 ? n : 1), sizeof *keep);
	Img *pages = calloc((size_t)(n > 0 ? n : 1), sizeof *pages);
	Img **ptrs = calloc((size_t)(n > 0 ? n : 1), sizeof *ptrs);
	int *fmts = calloc((size_t)(n > 0 ? n : 1), sizeof *fmts);
	for (int i = 0; ret == SUCCESS && i < pr.pages; i++) {
		if (i == page - 1)
			continue;
		ret = decode(b.data, b.size, i, &pages[k], NULL, 0);
		fmts[k] = pages[k].fmt;
		ptrs[k] = &pages[k];
		if (pr.fmt != FILE_GIF)
			ifd_read(b.data, b.size, i, &keep[k]);
		k++;
	}
	if (ret == SUCCESS) {
		Buf o = { 0 };
		ret = pr.fmt == FILE_GIF ? gif_encode(ptrs, n, &o, pr.globalWidth, pr.globalHeight) : tiff_encode(ptrs, fmts, n, &o, 1);
		for (int i = 0; ret == SUCCESS && pr.fmt != FILE_GIF && i < n; i++)
			ret = ifd_add(&o, i, &keep[i]);
		if (ret == SUCCESS)
			ret = write_all(name, &o);
		free(o.data);
	}
	for (int i = 0; i < k; i++) {
		img_free(&pages[i]);
		tags_clear(&keep[i]);
	}
	free(keep);
	free(pages);
	free(ptrs);
	free(fmts);
	free(b.data);
	free(name);
	return ret;
}

API int32_t L_TransformFile(const char *src, const char *dst, int32_t transform, TRANSFORMFILECALLBACK cb, void *user,
	LOADFILEOPTION *lo)
{
	Buf b;
	int ret = read_all(src, &b);
	if (ret != SUCCESS)
		return ret;
	Probe pr;
	Img im, t;
	int page = (lo && lo->PageNumber > 0) ? lo->PageNumber : 1;
	ret = decode(b.data, b.size, page - 1, &im, &pr, 0);
	if (ret != SUCCESS) {
		free(b.data);
		return ret;
	}
	ret = img_transform(&im, &t, transform);
	int format = im.fmt;
	img_free(&im);
	MarkerList out = { 0 };
	if (ret == SUCCESS && format == FILE_JFIF) {
		/* every APPn and COM marker goes through the callback: 1 keeps it, 5 drops it */
		Segments s;
		ret = segments_read(b.data, b.size, &s);
		for (int i = 0; ret == SUCCESS && i < s.n; i++) {
			int r = cb ? cb(s.items[i].marker, s.items[i].size, s.items[i].data, user, transform, transform_writer, &out) : SUCCESS;
			if (r == SUCCESS)
				ret = markers_insert(&out, out.n, s.items[i].marker, s.items[i].size, s.items[i].data);
			else if (r != 5)
				ret = r;
		}
		free(s.items);
	}
	free(b.data);
	if (ret == SUCCESS) {
		Buf o = { 0 }, j = { 0 };
		if (format == FILE_JFIF) {
			ret = jpeg_encode(&t, &j, 2, NULL, 0);
			if (ret == SUCCESS)
				ret = jpeg_with(j.data, j.size, NULL, &out, &o);
			free(j.data);
			if (ret == SUCCESS)
				ret = write_all(dst, &o);
			free(o.data);
		} else {
			Img *p = &t;
			ret = save_images(dst, &p, 1, format, t.bpp, 2, NULL, NULL);
		}
	}
	img_free(&t);
	for (int i = 0; i < out.n; i++)
		free(out.items[i].data);
	free(out.items);
	return ret;
}

/* ------------------------------------------------------------------ format options */

static uint8_t g_j2k[140];
static uint8_t g_pdf[92];
static int g_pcdResolution, g_wmfResolution, g_viewportWidth, g_viewportHeight, g_viewMode;

API int32_t L_GetDefaultJ2KOptions(void *options, int32_t size)
{
	if (!options || size < 4)
		return ERROR_INV_PARAMETER;
	uint8_t d[140] = { 0 };
	int32_t *v = (int32_t *)d;
	v[0] = 140;   /* nSize */
	v[3] = 0;     /* uCompressionControl: lossless */
	float ratio = 1.0f;
	memcpy(&v[4], &ratio, 4);
	v[18] = 5;    /* uDecompLevel */
	v[20] = 64;   /* nCodBlockWidth */
	v[21] = 64;   /* nCodBlockHeight */
	v[23] = 2;    /* uGuardBits */
	memcpy(options, d, (size_t)(size < 140 ? size : 140));
	return SUCCESS;
}

API int32_t L_SetJ2KOptions(const void *options)
{
	if (!options)
		return ERROR_INV_PARAMETER;
	memcpy(g_j2k, options, sizeof g_j2k);
	return SUCCESS;
}

API int32_t L_SetPDFOptions(const void *options)
{
	if (!options)
		return ERROR_INV_PARAMETER;
	memcpy(g_pdf, options, sizeof g_pdf);
	return SUCCESS;
}

API int32_t L_SetPCDResolution(int32_t resolution)
{
	if (resolution < 0 || resolution > 5)
		return ERROR_INV_PARAMETER;
	g_pcdResolution = resolution;
	return SUCCESS;
}

/* The stand-in reads no Photo CD: a file that it can read is refused as not one. */
API int32_t L_GetPCDResolution(const uint16_t *file, int32_t *resolution /* PCDINFO: 6 ints */)
{
	Buf b = { 0 };
	if (!file || !resolution)
		return ERROR_INV_PARAMETER;
	int ret = read_all16(file, &b);
	free(b.data);
	return ret == SUCCESS ? ERROR_FILE_FORMAT : ret;
}

API int32_t L_SetWMFResolution(int32_t resolution)
{
	if (resolution < 0)
		return ERROR_INV_PARAMETER;
	g_wmfResolution = resolution;
	return SUCCESS;
}

API int32_t L_2DGetViewport(int32_t *width, int32_t *height)
{
	*width = g_viewportWidth;
	*height = g_viewportHeight;
	return SUCCESS;
}

API int32_t L_2DSetViewport(int32_t width, int32_t height)
{
	if (width < 0 || height < 0)
		return ERROR_INV_PARAMETER;
	g_viewportWidth = width;
	g_viewportHeight = height;
	return SUCCESS;
}

API int32_t L_2DGetViewMode(void) { return g_viewMode; }

API int32_t L_2DSetViewMode(int32_t mode)
{
	if (mode >= 0 && mode <= 3)
		g_viewMode = mode;
	return g_viewMode;
}

/* ------------------------------------------------------------------ overlays */

static void *g_overlayCallback, *g_overlayUser;
static int32_t g_overlayFlags;

/* The callback that a load calls for a page that needs an overlay. None of the stand-in's formats
 * has overlays, so it is kept and handed back. */
API int32_t L_SetOverlayCallback(void *cb, void *user, int32_t flags)
{
	if (flags < 0 || flags > 4 || (cb && flags == 0))
		return ERROR_INV_PARAMETER;
	g_overlayCallback = cb;
	g_overlayUser = user;
	g_overlayFlags = flags;
	return SUCCESS;
}

API int32_t L_GetOverlayCallback(void **cb, void **user, int32_t *flags)
{
	*cb = g_overlayCallback;
	*user = g_overlayUser;
	*flags = g_overlayFlags;
	return SUCCESS;
}

/* ------------------------------------------------------------------ load resolutions */

typedef struct {
	int format, width, height;
} LoadResolution;

static LoadResolution *g_loadResolutions;
static int g_nLoadResolutions;

/* The sizes a file can be loaded at: one, the size of its first page, for the stand-in's formats. */
API int32_t L_ReadLoadResolutions(const uint16_t *file, DIMENSION *dimensions, int32_t *count, LOADFILEOPTION *lo)
{
	FILEINFO fi;
	memset(&fi, 0, sizeof fi);
	int ret = L_FileInfo(file, &fi, 0, INT0_PTR(lo));
	if (ret != SUCCESS)
		return ret;
	dimensions[0].nWidth = fi.Width;
	dimensions[0].nHeight = fi.Height;
	*count = 1;
	return SUCCESS;
}

API int32_t L_SetLoadResolution(int32_t format, int32_t width, int32_t height)
{
	if (width < 0 || height < 0)
		return ERROR_INV_PARAMETER;
	for (int i = 0; i < g_nLoadResolutions; i++)
		if (g_loadResolutions[i].format == format) {
			g_loadResolutions[i].width = width;
			g_loadResolutions[i].height = height;
			return SUCCESS;
		}
	LoadResolution *n = realloc(g_loadResolutions, sizeof *n * (size_t)(g_nLoadResolutions + 1));
	if (!n)
		return ERROR_NO_MEMORY;
	g_loadResolutions = n;
	n[g_nLoadResolutions].format = format;
	n[g_nLoadResolutions].width = width;
	n[g_nLoadResolutions].height = height;
	g_nLoadResolutions++;
	return SUCCESS;
}

/* The size chosen for a format; 0 x 0, the file's own size, when none was. */
API int32_t L_GetLoadResolution(int32_t format, int32_t *width, int32_t *height, LOADFILEOPTION *lo)
{
	(void)lo;
	*width = *height = 0;
	for (int i = 0; i < g_nLoadResolutions; i++)
		if (g_loadResolutions[i].format == format) {
			*width = g_loadResolutions[i].width;
			*height = g_loadResolutions[i].height;
		}
	return SUCCESS;
}

/* ------------------------------------------------------------------ buffer conversion */

#define CVT_SRCGRAY 1
#define CVT_DSTGRAY 2
#define CVT_SRCUSEBITS 4
#define CVT_DSTUSEBITS 8

typedef struct {
	uint8_t b, g, r, reserved;
} RGBQUAD;

/* Converts a row of width pixels in place between 1, 4, 8, 16, 24 and 32 bits per pixel. Palette
 * pixels take their colors from the palette given (gray levels with the GRAY flags or without a
 * palette); 16-bit pixels are 5-5-5 RGB, or gray levels with the GRAY flags, whose valid bits are
 * lowBit..highBit with the USEBITS flags; 24 and 32-bit pixels are in their order (RGB or BGR). */
API int32_t L_ConvertBufferExt(uint8_t *buffer, int32_t width, int32_t srcBits, int32_t dstBits, int32_t srcOrder,
	int32_t dstOrder, const RGBQUAD *srcPalette, const RGBQUAD *dstPalette, int32_t flags, int32_t lowBit, int32_t highBit)
{
	static const int ok[] = { 1, 4, 8, 16, 24, 32 };
	int srcOk = 0, dstOk = 0;
	for (int i = 0; i < 6; i++) {
		srcOk |= ok[i] == srcBits;
		dstOk |= ok[i] == dstBits;
	}
	if (!buffer || width <= 0 || !srcOk || !dstOk || lowBit < 0 || highBit > 15 || lowBit > highBit)
		return ERROR_INV_PARAMETER;
	int srcGray = (flags & CVT_SRCGRAY) || srcOrder == ORDER_GRAY, dstGray = (flags & CVT_DSTGRAY) || dstOrder == ORDER_GRAY;
	int validBits = highBit - lowBit + 1;
	uint8_t *rgb = malloc((size_t)width * 3);
	if (!rgb)
		return ERROR_NO_MEMORY;
	Img src = { 0 };
	src.w = width;
	src.h = 1;
	src.bpp = srcBits;
	src.bpl = bpl_of(width, srcBits);
	src.data = buffer;
	for (int x = 0; x < width; x++) {
		uint8_t *o = rgb + 3 * x;
		uint32_t v = srcBits == 16 ? (uint32_t)(buffer[2 * x] | (buffer[2 * x + 1] << 8)) : raw_get(&src, x, 0);
		if (srcBits <= 8) {
			int n = 1 << srcBits;
			if (srcPalette && !(flags & CVT_SRCGRAY)) {
				o[0] = srcPalette[v].r; o[1] = srcPalette[v].g; o[2] = srcPalette[v].b;
			} else
				o[0] = o[1] = o[2] = (uint8_t)(v * 255 / (uint32_t)(n - 1));
		} else if (srcBits == 16) {
			if (srcGray) {
				uint32_t max = (1u << validBits) - 1;
				uint32_t level = (flags & CVT_SRCUSEBITS) ? (((v >> lowBit) & max) * 255 + max / 2) / max : v >> 8;
				o[0] = o[1] = o[2] = (uint8_t)level;
			} else {
				o[0] = (uint8_t)(((v >> 10) & 31) * 255 / 31);
				o[1] = (uint8_t)(((v >> 5) & 31) * 255 / 31);
				o[2] = (uint8_t)((v & 31) * 255 / 31);
			}
		} else if (srcOrder == ORDER_RGB) {
			o[0] = (uint8_t)v; o[1] = (uint8_t)(v >> 8); o[2] = (uint8_t)(v >> 16);
		} else {
			o[2] = (uint8_t)v; o[1] = (uint8_t)(v >> 8); o[0] = (uint8_t)(v >> 16);
		}
	}
	Img dst = src;
	dst.bpp = dstBits;
	dst.bpl = bpl_of(width, dstBits);
	if (dstBits <= 8) {
		int n = 1 << dstBits;
		dst.ncolors = n;
		for (int i = 0; i < n; i++) {
			if (dstPalette && !(flags & CVT_DSTGRAY)) {
				dst.pal[i * 4] = dstPalette[i].b; dst.pal[i * 4 + 1] = dstPalette[i].g; dst.pal[i * 4 + 2] = dstPalette[i].r;
			} else
				dst.pal[i * 4] = dst.pal[i * 4 + 1] = dst.pal[i * 4 + 2] = (uint8_t)(i * 255 / (n - 1));
		}
		if (dstBits < 8)
			memset(buffer, 0, (size_t)dst.bpl);
	}
	for (int x = 0; x < width; x++) {
		const uint8_t *c = rgb + 3 * x;
		uint32_t level = (c[0] * 299u + c[1] * 587u + c[2] * 114u + 500) / 1000;
		if (dstBits <= 8)
			raw_set(&dst, x, 0, (uint32_t)nearest_index(&dst, c[0], c[1], c[2]));
		else if (dstBits == 16) {
			uint32_t v = dstGray ? ((flags & CVT_DSTUSEBITS) ? (level * ((1u << validBits) - 1) / 255) << lowBit : level * 257)
				: (uint32_t)(((c[0] >> 3) << 10) | ((c[1] >> 3) << 5) | (c[2] >> 3));
			buffer[2 * x] = (uint8_t)v;
			buffer[2 * x + 1] = (uint8_t)(v >> 8);
		} else if (dstGray)
			raw_set(&dst, x, 0, level | (level << 8) | (level << 16));
		else
			raw_set(&dst, x, 0, dstOrder == ORDER_RGB ? (c[0] | (c[1] << 8) | ((uint32_t)c[2] << 16)) : (c[2] | (c[1] << 8) | ((uint32_t)c[0] << 16)));
	}
	free(rgb);
	return SUCCESS;
}
