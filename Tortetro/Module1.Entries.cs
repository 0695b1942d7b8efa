using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Tortetro;

/// <summary>
/// Entry helpers of the glossary: new entry IDs, the entries' pictures and the comparison of
/// extensions (Glossar._AddEntry).
/// </summary>
public static partial class Module1
{
    /// <summary>
    /// A new entry ID. Every call gives another one, so the callers' loops that draw until an
    /// unused ID turns up end; the terms only make it readable.
    /// </summary>
    public static string _CreateEntryID(string Language1, string Language2, string Comment)
    {
        return Guid.NewGuid().ToString("N").ToUpperInvariant();
    }

    /// <summary>Saves the image as JPEG with the given quality (0 to 100).</summary>
    public static void _WriteBitmapImageToFile(Image image, string FileName, int Quality)
    {
        ImageCodecInfo jpeg = null;
        foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageEncoders())
        {
            if (codec.FormatID == ImageFormat.Jpeg.Guid)
                jpeg = codec;
        }
        Directory.CreateDirectory(Path.GetDirectoryName(FileName));
        using (EncoderParameters parameters = new EncoderParameters(1))
        {
            parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)Quality);
            image.Save(FileName, jpeg, parameters);
        }
    }

    /// <summary>
    /// 1 if both images are equal (both null counts as equal), else 0. Equal means the same size
    /// and, with ComparePixels, the same pixels.
    /// </summary>
    public static int _CompareImages(Image Image1, Image Image2, bool ComparePixels)
    {
        if (Image1 == null || Image2 == null)
            return (Image1 == Image2) ? 1 : 0;
        if (Image1.Size != Image2.Size)
            return 0;
        if (!ComparePixels)
            return 1;
        using (Bitmap bitmap1 = new Bitmap(Image1))
        using (Bitmap bitmap2 = new Bitmap(Image2))
        {
            for (int y = 0; y < bitmap1.Height; y++)
            {
                for (int x = 0; x < bitmap1.Width; x++)
                {
                    if (bitmap1.GetPixel(x, y) != bitmap2.GetPixel(x, y))
                        return 0;
                }
            }
        }
        return 1;
    }

    /// <summary>
    /// True if both extension lists (CRLF lines) and their comments are equal. null counts as
    /// empty, and a missing comment line as an empty comment.
    /// </summary>
    public static bool _CompareExtensions(string Extension1, string ExtensionComment1, string Extension2, string ExtensionComment2)
    {
        if ((Extension1 ?? "") != (Extension2 ?? ""))
            return false;
        string[] separator = new string[] { "\r\n" };
        string[] comments1 = (ExtensionComment1 ?? "").Split(separator, StringSplitOptions.None);
        string[] comments2 = (ExtensionComment2 ?? "").Split(separator, StringSplitOptions.None);
        for (int i = 0; i < Math.Max(comments1.Length, comments2.Length); i++)
        {
            if ((i < comments1.Length ? comments1[i] : "") != (i < comments2.Length ? comments2[i] : ""))
                return false;
        }
        return true;
    }
}
