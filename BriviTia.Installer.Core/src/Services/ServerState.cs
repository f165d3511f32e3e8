/*
 * States a server can be in, starting with Unknown.
 */
namespace BriviTia.Installer.Core.Services;

public enum ServerState { Unknown, Checking, Online, Offline }
