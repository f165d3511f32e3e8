using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;

namespace BriviTia.Installer.App.Services;

/// <summary>Lässt ein GIF (auch Cloud-Vorschauen) auf einem <see cref="Image"/> animieren —
/// durchgehend, mit den Bilddelays des GIFs (WPF spielt GIFs sonst nur als erstes Bild ab).
/// Die Teilbilder werden mit ihren Offsets über das jeweils vorige Bild zu vollständigen Frames
/// zusammengesetzt.</summary>
public static class AnimatedGif
{
    public static void Play(Image target, byte[] gifBytes)
    {
        // An active animation overrides a local Source value, so it is removed first; otherwise
        // the new image would stay hidden behind the old animation.
        target.BeginAnimation(Image.SourceProperty, null);          // evtl. laufende Animation beenden

        var frames = BuildFrames(gifBytes, out var delays);
        // An empty or unreadable frame list gives FirstOrDefault() == null, which clears the
        // image.
        if (frames.Count <= 1)                                      // statisches GIF → einfach anzeigen
        {
            target.Source = frames.FirstOrDefault();
            return;
        }

        var anim = new ObjectAnimationUsingKeyFrames();
        var t = TimeSpan.Zero;
        for (var i = 0; i < frames.Count; i++)
        {
            // DiscreteObjectKeyFrame = harter Sprung pro Frame; TimeSpan-Key braucht kein Timeline.BeginTime
            anim.KeyFrames.Add(new DiscreteObjectKeyFrame(frames[i], KeyTime.FromTimeSpan(t)));
            t += delays[i];
        }
        // The duration is the sum of all delays, so the last frame also stays up for its own delay
        // before the loop restarts. Example: delays 100, 50 and 50 ms give keys at 0, 100 and 150
        // ms and a duration of 200 ms.
        anim.Duration = t;
        anim.RepeatBehavior = RepeatBehavior.Forever;

        // The first frame is also the base value, so it stays shown if the animation is removed.
        target.Source = frames[0];
        target.BeginAnimation(Image.SourceProperty, anim);
    }

    public static void Stop(Image target)
    {
        target.BeginAnimation(Image.SourceProperty, null);
        target.Source = null;
    }

    /// <summary>Decoder-Frames (jeweils nur das wechselnde Teilbild) zu vollständigen, kompositen
    /// Bildern in voller Größe: jedes Teilbild wird an seinem Offset über das vorige Gesamtbild gezeichnet.</summary>
    private static List<BitmapSource> BuildFrames(byte[] bytes, out List<TimeSpan> delays)
    {
        var full = new List<BitmapSource>();
        delays = new List<TimeSpan>();
        using var ms = new MemoryStream(bytes);
        // OnLoad reads all frames at once, because the MemoryStream is disposed when this method
        // returns.
        var dec = BitmapDecoder.Create(ms, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad);
        if (dec.Frames.Count == 0)
            return full;

        var w = dec.Frames[0].PixelWidth;
        var h = dec.Frames[0].PixelHeight;

        RenderTargetBitmap? current = null;         // DrawingVisual je Iteration frisch — Visual != Freezable.
        foreach (var f in dec.Frames)
        {
            var meta = f.Metadata as BitmapMetadata;
            var x = ReadInt(meta, "/imgdesc/Left");
            var y = ReadInt(meta, "/imgdesc/Top");
            var delay = ReadInt(meta, "/grctlext/Delay");
            // GIF delays are in hundredths of a second: 5 gives 50 ms. A missing or zero delay
            // gives 100 ms.
            delays.Add(TimeSpan.FromMilliseconds(delay is <= 0 ? 100 : delay * 10));

            var dv = new DrawingVisual();
            using (var dc = dv.RenderOpen())
            {
                if (current != null)
                    dc.DrawImage(current, new Rect(0, 0, w, h));
                dc.DrawImage(f, new Rect(x, y, f.PixelWidth, f.PixelHeight));
            }
            // 96 dpi makes one pixel one device-independent unit, so the pixel rectangles above
            // map 1:1.
            var rt = new RenderTargetBitmap(w, h, 96, 96, PixelFormats.Pbgra32);
            rt.Render(dv);
            rt.Freeze();                            // einfrieren, bevor es in der nächsten Runde als Quelle gezeichnet wird
            current = rt;
            full.Add(rt);
        }
        return full;
    }

    private static int ReadInt(BitmapMetadata? meta, string query)
    {
        // A failed or missing query yields 0, so the offset falls back to the top-left corner and
        // the delay to 100 ms.
        try { return meta?.GetQuery(query) is ushort v ? v : 0; }  // GIF-Metadaten liegen als ushort vor
        catch { return 0; }
    }
}
