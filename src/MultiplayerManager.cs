using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.Networking.Match;

/// <summary>
/// The game's network session. A single-player battle runs on a local host; a dungeon party is
/// joined or opened through the match maker, one match per dungeon type (the match name is the dungeon
/// type's name). Every player object is the player status from PrefabManager.
/// </summary>
public class MultiplayerManager : NetworkManager
{
    /// <summary>
    /// The scene's dungeon generator; it holds the joined dungeon type for every client.
    /// </summary>
    public DungeonEncounterGenerator DungeonGenerator;

    /// <summary>
    /// Players needed in a party before the ready check starts.
    /// </summary>
    public int PartySize = 2;

    /// <summary>
    /// Largest party a dungeon match takes; the dungeon generator knows parties of 2 and 3.
    /// </summary>
    public uint MaxPartySize = 3;

    public int NumberOfEnemies;
    public bool IsLookingForDungeon;
    public bool MultiplayerGameInProgress;

    private static MultiplayerManager _instance;
    public static MultiplayerManager instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<MultiplayerManager>();
            }
            return _instance;
        }
    }

    public void StartSingleplayerGame()
    {
        PlayerManagerCM.instance.IsPlayingMultiplayerGame = false;
        StartHost();
    }

    /// <summary>
    /// Joins an open party of that dungeon type as a client, or opens one and waits for its
    /// players as the host; the status object turns the party panel on.
    /// </summary>
    public void StartLookingForDungeonParty(EncounterGenerator.ENCOUNER_TYPE dungeonType)
    {
        DungeonGenerator.Joined_DungeonType = dungeonType;
        IsLookingForDungeon = true;
        PlayerManagerCM.instance.IsPlayingMultiplayerGame = true;

        if (matchMaker == null)
        {
            StartMatchMaker();
        }
        matchMaker.ListMatches(0, 20, dungeonType.ToString(), true, 0, 0, PartiesListed);
    }

    void PartiesListed(bool success, string extendedInfo, List<MatchInfoSnapshot> matches)
    {
        string dungeonType = DungeonGenerator.Joined_DungeonType.ToString();
        MatchInfoSnapshot party = success ? matches.Find(match => match.name == dungeonType && match.currentSize < match.maxSize) : null;
        if (party != null)
        {
            matchMaker.JoinMatch(party.networkId, "", "", "", 0, 0, OnMatchJoined);
        }
        else
        {
            matchMaker.CreateMatch(dungeonType, MaxPartySize, true, "", "", "", 0, 0, PartyCreated);
        }
    }

    void PartyCreated(bool success, string extendedInfo, MatchInfo matchInfo)
    {
        if (!success)
        {
            Debug.Log("MultiplayerManager - CreateMatch failed: " + extendedInfo);
            GUIManagerCM.instance.PlayerDisconnected();
            return;
        }
        OnMatchCreate(success, extendedInfo, matchInfo);
    }

    /// <summary>
    /// Counts the players waiting in open parties of each dungeon type for the dungeon screen.
    /// </summary>
    public void CheckForOpenedGames()
    {
        if (matchMaker == null)
        {
            StartMatchMaker();
        }
        matchMaker.ListMatches(0, 20, "", true, 0, 0, OpenedGamesListed);
    }

    void OpenedGamesListed(bool success, string extendedInfo, List<MatchInfoSnapshot> matches)
    {
        int first = (int)EncounterGenerator.ENCOUNER_TYPE.DUNGEONnORMAL;
        int[] players = new int[(int)EncounterGenerator.ENCOUNER_TYPE.DUNGEONhARDbOSS1 - first + 1];
        if (success)
        {
            foreach (MatchInfoSnapshot match in matches)
            {
                players[(int)Enum.Parse(typeof(EncounterGenerator.ENCOUNER_TYPE), match.name) - first] += match.currentSize;
            }
        }
        Debug.Log("MultiplayerManager - players in open parties: " + string.Join(", ", players));
        GUIManagerCM.instance.MultiplayerWindow.SetNumberOfPlayersAndParties(players[0], players[1], players[2], players[3], players[4], players[5]);
    }

    /// <summary>
    /// Stops the host at once, so nothing runs as server afterwards, or the client of a joined
    /// party, then resets the party and battle state.
    /// </summary>
    public void DisconnectSelfFromServer()
    {
        if (NetworkServer.active)
        {
            StopHost();
        }
        else
        {
            StopClient();
        }
        GUIManagerCM.instance.PlayerDisconnected();
    }

    /// <summary>
    /// The party's host has gone: the client stops and the party is reset.
    /// </summary>
    public override void OnClientDisconnect(NetworkConnection conn)
    {
        base.OnClientDisconnect(conn);
        GUIManagerCM.instance.PlayerDisconnected();
    }

    public override void OnServerAddPlayer(NetworkConnection conn, short playerControllerId)
    {
        GameObject player = PrefabManager.instance.AddPlayerStatus();
        NetworkServer.AddPlayerForConnection(conn, player, playerControllerId);
    }
}
