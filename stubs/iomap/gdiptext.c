/*
 * gdiptext: mends a Mono difference of libgdiplus (6.1, text by pango), built into libiomap.so beside iomap.c.
 * libgdiplus converts the lines' coordinates and the font's size from the page unit (Graphics.PageUnit) but
 * takes a string's layout rectangle as pixels whatever the unit: the print documents, which draw in
 * millimetres, lost their text (it was drawn far off, or clipped away). GdipDrawString below converts the
 * rectangle from the page unit as libgdiplus does the lines' and calls libgdiplus's own, without its clipping
 * (which libgdiplus does convert, so it would clip the converted text away) but within a clip of the rectangle.
 * On a printer's page (PostScript) libgdiplus draws in points, pixels being 1/100 inch, and the strings' fonts
 * come out 96/72 as large (pango sizes them for 96 dpi): the rectangle of any unit is converted and the string
 * drawn scaled by 72/96.
 * Mono finds libgdiplus's functions by dlsym on the handle of its dlopen: iomap's dlopen loads libgdiplus
 * globally and hands back the handle of the whole process (gdiptext_dlopen), where this preloaded library
 * comes before libgdiplus.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stddef.h>

typedef struct { float X, Y, Width, Height; } RectF;
#define NOCLIP 0x4000   /* StringFormatFlagsNoClip */

static void *gdiplus;

void *gdiptext_dlopen(void *(*real_dlopen)(const char *, int), const char *p, int flags)
{
	void *h = real_dlopen(p, flags | RTLD_GLOBAL);
	if (!h) return NULL;
	gdiplus = h;
	return real_dlopen(NULL, flags);
}

/* whether the graphics draws on a printer's page (PostScript), as libgdiplus tells it: by its cairo surface
 * (a GpGraphics begins with its back end and its cairo_t) */
static int postscript(void *graphics)
{
	static void *(*target)(void *);
	static int (*type)(void *);
	void *ct = ((void **)graphics)[1];
	if (!target)
	{
		target = dlsym(gdiplus, "cairo_get_target");
		type = dlsym(gdiplus, "cairo_surface_get_type");
	}
	return ct && target && type && type(target(ct)) == 2;   /* CAIRO_SURFACE_TYPE_PS */
}

int GdipDrawString(void *graphics, const void *text, int length, const void *font, const RectF *rc, const void *format, void *brush)
{
	static int (*real)(void *, const void *, int, const void *, const RectF *, const void *, void *);
	static int (*unit)(void *, int *);
	static int (*dpix)(void *, float *), (*dpiy)(void *, float *);
	static int (*clone)(const void *, void **), (*create)(int, int, void **), (*del)(void *);
	static int (*getflags)(const void *, int *), (*setflags)(void *, int);
	static int (*save)(void *, unsigned int *), (*restore)(void *, unsigned int);
	static int (*clip)(void *, float, float, float, float, int);
	static int (*scale)(void *, float, float, int);
	int u = 2, flags = 0, status, saved = 0;
	unsigned int state = 0;
	float x = 96, y = 96, per = 0, font_scale = 1;
	void *f = NULL;
	RectF r;
	if (!real)
	{
		clone = dlsym(gdiplus, "GdipCloneStringFormat");
		create = dlsym(gdiplus, "GdipCreateStringFormat");
		del = dlsym(gdiplus, "GdipDeleteStringFormat");
		getflags = dlsym(gdiplus, "GdipGetStringFormatFlags");
		setflags = dlsym(gdiplus, "GdipSetStringFormatFlags");
		save = dlsym(gdiplus, "GdipSaveGraphics");
		restore = dlsym(gdiplus, "GdipRestoreGraphics");
		clip = dlsym(gdiplus, "GdipSetClipRect");
		scale = dlsym(gdiplus, "GdipScaleWorldTransform");
		real = dlsym(gdiplus, "GdipDrawString");
		unit = dlsym(gdiplus, "GdipGetPageUnit");
		dpix = dlsym(gdiplus, "GdipGetDpiX");
		dpiy = dlsym(gdiplus, "GdipGetDpiY");
	}
	unit(graphics, &u);
	switch (u)   /* GpUnit: 3 point, 4 inch, 5 document (1/300 inch), 6 millimetre; the others are pixels */
	{
		case 3: per = 72; break;
		case 4: per = 1; break;
		case 5: per = 300; break;
		case 6: per = 25.4f; break;
	}
	if (postscript(graphics))   /* a printer's page: its points, and 1/100 inch for pixels; pango's fonts on it
	                               are sized for 96 dpi, drawn 72/96 as large */
	{
		x = y = 72;
		if (per == 0) per = 100;
		font_scale = 72 / 96.0f;
	}
	else
	{
		dpix(graphics, &x);
		dpiy(graphics, &y);
	}
	if (per == 0 || rc == NULL) return real(graphics, text, length, font, rc, format, brush);
	r.X = rc->X * x / per / font_scale;
	r.Y = rc->Y * y / per / font_scale;
	r.Width = rc->Width * x / per / font_scale;
	r.Height = rc->Height * y / per / font_scale;
	if (format) clone(format, &f);
	else create(0, 0, &f);
	getflags(f, &flags);
	if (!(flags & NOCLIP) && rc->Width > 0 && rc->Height > 0)
	{
		saved = save(graphics, &state) == 0;
		clip(graphics, rc->X, rc->Y, rc->Width, rc->Height, 1);   /* CombineModeIntersect */
	}
	setflags(f, flags | NOCLIP);
	if (font_scale != 1)
	{
		if (!saved) saved = save(graphics, &state) == 0;
		scale(graphics, font_scale, font_scale, 0);   /* MatrixOrderPrepend */
	}
	status = real(graphics, text, length, font, &r, f, brush);
	if (saved) restore(graphics, state);
	del(f);
	return status;
}
