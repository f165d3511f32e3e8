/*
 * Builds the main page's fixed list of four servers and checks them all concurrently, once on
 * construction and again through the generated command. Each run first marks every entry as
 * Checking. It then makes one service call per entry and writes that entry's latency and state
 * back. IsChecking covers the whole run and is reset in finally.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using BriviTia.Installer.Core.Services;

namespace BriviTia.Installer.App.ViewModels;

/// <summary>
/// VM der Server-Status-Liste auf der Main-Page.
/// </summary>
public partial class ServerStatusListViewModel : ObservableObject
{
    private readonly ServerStatusService _service = new(BriviTiaHttp.Create());
    [ObservableProperty] private bool _isChecking;

    public ServerStatusListViewModel()
    {
        // Not awaited, so the constructor returns at the first await. Servers is already filled
        // because property initializers run before the constructor body.
        CheckAllAsync();
    }

    /// <summary>UI-bound: alle 4 Server.</summary>
    public ObservableCollection<ServerStatusViewModel> Servers { get; } = new()
    {
        new() { DisplayName = "retroclan.example",          Role = "Frontend - Webseite",              Url = "https://www.retroclan.example/" },
        new() { DisplayName = "brivitia.retroclan.example",   Role = "Backend - offizieller Server",     Url = "https://brivitia.retroclan.example/brivitia/" },
        new() { DisplayName = "mirror-one.example",         Role = "Content Server - Mirror One",      Url = "https://mirror-one.example/brivitia/" },
        new() { DisplayName = "files.mirror-two.example",   Role = "Content Server - Mirror Two",      Url = "https://files.mirror-two.example/files/" },
    };

    /// <summary>Startet parallele Checks aller Server (nicht blockierend).</summary>
    [RelayCommand]
    private async Task CheckAllAsync()
    {
        IsChecking = true;
        // Set before any task starts, so every row shows the spinner at once.
        foreach (var s in Servers) s.State = ServerState.Checking;
        try
        {
            var tasks = Servers.Select(async server =>
            {
                var result = await _service.CheckAsync(server.Url);
                // Latency is written before State, so when State turns Online, StatusText already
                // shows the new milliseconds.
                server.LatencyMs = result.LatencyMs;
                server.State = result.State;
            });
            // Awaited inside try, so IsChecking stays true until the slowest server answers.
            await Task.WhenAll(tasks);
        }
        finally { IsChecking = false; }
    }
}
