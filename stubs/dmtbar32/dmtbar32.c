/*
 * Stand-in for dmtbar32.dll, the Windows barcode renderer that PrintBOL (PDF417) and PrintSkid
 * (Code 128) call to write a barcode image to a file they then draw. That library can't be had
 * here: this one writes a blank white BMP, sized as the barcode would be, where the call names
 * it, so the pages print without the bars. Built by stubs/dmtbar32/dmtbar32.targets as
 * libdmtbar32.so, which Mono finds for DllImport("dmtbar32.dll").
 */
#include <stdio.h>
#include <string.h>

static int WriteBlank(const char *fileName, int width, int height)
{
	int row = (width * 3 + 3) & ~3;
	int size = 54 + row * height;
	unsigned char h[54] = { 'B', 'M' };
	int i;
	FILE *f = fopen(fileName, "wb");
	if (f == NULL)
		return 0;
	for (i = 0; i < 4; i++) {
		h[2 + i] = size >> (8 * i);
		h[18 + i] = width >> (8 * i);
		h[22 + i] = height >> (8 * i);
	}
	h[10] = 54;
	h[14] = 40;
	h[26] = 1;
	h[28] = 24;
	fwrite(h, 1, 54, f);
	for (i = 54; i < size; i++)
		fputc(0xFF, f);
	fclose(f);
	return 1;
}

/* PDF417: 17 modules per codeword column plus start, stop and row indicators; about two
   characters per data codeword and 2^(ecLevel+1) error-correction codewords. */
int PrintPDF417(const char *filename, int ec_level, int ncolumns, const char *mess, int len,
                int modHeight, int modWidth)
{
	int rows = (len / 2 + (2 << ec_level)) / ncolumns + 1;
	if (rows < 3)
		rows = 3;
	return WriteBlank(filename, (17 * (ncolumns + 4) + 1) * modWidth, rows * modHeight);
}

/* Code 128: 11 modules a character plus start, check and stop (35 modules), h pixels high. */
int PrintCode128(const char *fileName, int orient, int h, int width, const char *mess)
{
	return WriteBlank(fileName, (11 * (int)strlen(mess) + 35) * width, h);
}
