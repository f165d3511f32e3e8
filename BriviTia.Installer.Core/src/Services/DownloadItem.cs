using System.Net.Http.Headers;
using System.Security.Cryptography;
using BriviTia.Installer.Core.Models;

namespace BriviTia.Installer.Core.Services;

/// <summary>One mod's download request.</summary>
public sealed record DownloadItem(
    string ModId,
    string DisplayName,
    string Url,            // primary URL (CDN)
    string CacheFileName,
    InstallTarget Target,
    string? Sha256 = null,
    IReadOnlyList<string>? Mirrors = null,   // extra fallback URLs
    string? DevUrl = null,                   // dev endpoint, tried first
    string? Version = null);                 // mod version, for the report

/// <summary>A failed download.</summary>
public sealed record DownloadFailure(
    string ModId,
    string DisplayName,
    string Reason,
    string Url = "",
    bool Informational = false);
