/*
 * Enumerates four image formats, Jpeg, Bmp, Png and Gif, numbered from zero.
 */
namespace System.Drawing.Imaging;

public enum ImageFormat
{
	Jpeg = 0,
	Bmp = 1,
	Png = 2,
	Gif = 3
}
