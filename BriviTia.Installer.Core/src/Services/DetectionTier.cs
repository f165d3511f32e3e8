/*
 * Ordered ways of finding the game folder, ending with manual entry.
 */
using Microsoft.Win32;

namespace BriviTia.Installer.Core.Services;

public enum DetectionTier
{
    GameCenterLog,
    SteamRegistry,
    Manual
}
