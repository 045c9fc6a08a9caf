// Stand-in for Photon's networking (PhotonNetwork), a game's server that can't be had here:
// ConnectUsingSettings connects at once, and nothing here joins a room.
using System;

public enum ConnectionState { Disconnected, Connected }

public class Room { }

public static class PhotonNetwork
{
    public static ConnectionState connectionState;
    public static Room room;

    public static void ConnectUsingSettings(string gameVersion)
    {
        connectionState = ConnectionState.Connected;
        Console.WriteLine("Photon: connected, version " + gameVersion);
    }

    public static void LeaveRoom() => room = null;
}
