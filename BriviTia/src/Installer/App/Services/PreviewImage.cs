/*
 * Pairs a BitmapImage with its raw bytes and a flag for whether it is animated.
 */
using System.Windows.Media.Imaging;

namespace BriviTia.Installer.App.Services;

public sealed record PreviewImage(BitmapImage Bitmap, bool IsAnimated, byte[] Data);
