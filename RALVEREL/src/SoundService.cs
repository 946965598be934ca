/*
 * Plays game sound effects. It looks up the clip for a SoundEvent in a table loaded from Resources
 * and passes it to a SoundManager2 playback group. Groups are created lazily for each gc index and
 * kept in _groupDict. A separate always-play group is built in the constructor and never stored in
 * the dictionary, so the Set* methods that mute by key never touch it. All groups share one
 * LongCycleCounter and one parent GameObject that survives scene loads. Play methods return -1
 * when no usable clip is found.
 */
using System.Collections.Generic;
using RALVEREL;
using UnityEngine;

public class SoundService
{
    private const string TablePath = "ScriptableObject/SoundInfoTable";

    /// <summary>
    /// This is the key used when callers pass no gc index. The index-specific mute methods never
    /// mute its group.
    /// </summary>
    private const long GlobalGcIndex = -1L;

    public enum SoundEvent
    {
        Turn = 0,
        Notification_Top_Toast = 1,
        Winner = 2,
        Action_Bet = 3,
        Action_Call = 4,
        Action_Check = 5,
        Action_Fold = 6,
        Action_Raise = 7,
        Card_Dealing = 8,
        Card_Flop = 9,
        Card_Turn_River = 10,
        Card_Showdown = 11,
        Card_Showcard = 12,
        Card_Rabbit = 13,
        Chip_Move_To_Pot = 14,
        Chip_Move_To_Winner = 15,
        Time_Alert = 16,
        buttun_click = 17,
        show_popup = 18,
        splash_aim = 19,
        splash_launch = 20,
        bucket_1_draw = 21,
        bucket_1_water = 22,
        bucket_3_draw = 23,
        bucket_3_water = 24,
        cigarette_fire = 25,
        cigarette_hoo = 26,
        egg_1_draw = 27,
        egg_1_pop = 28,
        egg_3_draw = 29,
        egg_3_pop = 30,
        punch_ring = 31,
        punch_warmup = 32,
        punch_1_appear = 33,
        punch_3_appear = 34,
        /// <summary>
        /// Members from here to symbol_common_01 have no explicit value, so they continue from 34:
        /// FlipCard is 35 and symbol_common_01 is 47. Inserting a member here shifts every implicit
        /// value after it.
        /// </summary>
        FlipCard,
        GetLobbyBackBuildIn,
        PopUpLobby_up,
        TossCard_Showdown,
        buttun_normal,
        call_click,
        FoldCard,
        Hand_Equip,
        popup_open,
        winner_jackpot,
        OpponentResult,
        wait_other_players_action,
        symbol_common_01,
        HeatWin1 = 100,
        HeatWin2 = 101,
        Gunshot = 200,
        BombPot = 201,
        CoinDrop = 300,
        max = 301,
    }

    private static SoundInfoTableObject _table = null;

    private SoundManager _soundInfoTable = null;

    private ITimestampProvider _tokenGeneratorInt = null;

    private SoundManager2 _alwaysPlayGroup = null;

    private Dictionary<long, SoundManager2> _groupDict = new Dictionary<long, SoundManager2>();

    private GameObject _sourceParent = null;

    /// <summary>
    /// This is static, so all instances share one table. It is reloaded from Resources whenever
    /// UnityExtensions.IsValid rejects the cached reference.
    /// </summary>
    private static SoundInfoTableObject Table
    {
        get
        {
            if (!UnityExtensions.IsValid(_table))
            {
                _table = Resources.Load<SoundInfoTableObject>(TablePath);
            }

            return _table;
        }
    }

    public SoundService(bool isSFXEnabled)
    {
        // Order matters here. The counter and _sourceParent must be set before the always-play
        // group is built. SetSFXMixerVolume runs last because it reads _soundInfoTable.
        _soundInfoTable = new SoundManager(Table);
        GameObject _rootObj = new GameObject("AudioSources");
        Object.DontDestroyOnLoad(_rootObj);
        _tokenGeneratorInt = new LongCycleCounter(0L, long.MaxValue);
        _sourceParent = _rootObj;
        _alwaysPlayGroup = new SoundManager2(_tokenGeneratorInt, Table.Mixer, _sourceParent, false);
        SetSFXMixerVolume(isSFXEnabled);
    }

    public void SetSFXMixerVolume(bool isSFXEnabled)
    {
        if (_soundInfoTable == null)
        {
            Logger.LogWarning("SoundService", "_soundInfoTable is null");
            return;
        }

        // On/off becomes a full-scale mixer value: true gives 0 and false gives -80.
        _soundInfoTable.Mixer.SetFloat("MasterVolume", NormalizedVolumeToMixerValue(isSFXEnabled ? 1f : 0f));
    }

    public long PlayInfoData(SoundEvent gameSoundIndex, long gcIndex = GlobalGcIndex)
    {
        // PlayInfoData and PlayInfoDataOneShot differ only in which SoundManager2 method they
        // call.
        if (!IsNotNullInfoClip(gameSoundIndex, out SoundManager.SoundInfo soundInfo))
            return -1;

        return GetGroup(gcIndex).PlayOneShotSound(soundInfo);
    }

    public long PlayInfoDataOneShot(SoundEvent gameSoundIndex, long gcIndex = GlobalGcIndex)
    {
        if (!IsNotNullInfoClip(gameSoundIndex, out SoundManager.SoundInfo soundInfo))
            return -1;

        return GetGroup(gcIndex).PlayOneShot(soundInfo);
    }

    /// <summary>
    /// Any action with no sound returns max. That covers the blind, ante and post flags, which
    /// break out of the switch, and any flag not listed.
    /// </summary>
    public SoundEvent GetActionSoundIndex(CoButtonFlags actionType)
    {
        switch (actionType)
        {
            case CoButtonFlags.CO_BTN_CHECK:
                return SoundEvent.Action_Check;
            case CoButtonFlags.CO_BTN_FOLD:
                return SoundEvent.Action_Fold;
            case CoButtonFlags.CO_BTN_ANTE:
            case CoButtonFlags.CO_BTN_SMALL:
            case CoButtonFlags.CO_BTN_BIG:
            case CoButtonFlags.CO_BTN_POST:
            case CoButtonFlags.CO_BTN_DEAD:
            case CoButtonFlags.CO_BTN_BRINGIN:
                break;
            case CoButtonFlags.CO_BTN_BET:
                return SoundEvent.Action_Bet;
            case CoButtonFlags.CO_BTN_CALL:
            {
                return SoundEvent.Action_Call;
            }
            case CoButtonFlags.CO_BTN_RAISE:
            case CoButtonFlags.CO_BTN_ALLIN:
            case CoButtonFlags.CO_BTN_ALLIN_RAISE:
                return SoundEvent.Action_Raise;
        }

        return SoundEvent.max;
    }

    /// <summary>
    /// This returns false with a warning only when _soundInfoTable is null. A missing table entry
    /// or an entry with a null audioClip also gives false, but silently, and soundInfo may then be
    /// non-null.
    /// </summary>
    private bool IsNotNullInfoClip(SoundEvent gameSoundIndex, out SoundManager.SoundInfo soundInfo)
    {
        if (_soundInfoTable == null)
        {
            Logger.LogWarning("SoundService", "_soundInfoTable is null");
            soundInfo = null;
            return false;
        }

        if (!_soundInfoTable.TryGetSoundInfo(gameSoundIndex, out soundInfo) || soundInfo.audioClip == null)
            return false;

        return true;
    }

    private bool IsCurrentGcOwner(long gcIndex)
    {
        // In a standalone build only the network connection decides the result, whatever gcIndex
        // is.
        if (AppEnvironment.IsStandaloneBuild())
        {
            return NetworkBridge.IsConnected();
        }

        // The global index is never the owner, so GetGroup passes true as the new group's last
        // constructor argument for key -1.
        if (gcIndex == GlobalGcIndex)
            return false;

        return gcIndex == Singleton2<TableManager>.Instance.FocusedGCIndex;
    }

    /// <summary>
    /// GetGroup and GetGroupOne write to the same _groupDict. Whichever first creates a key fixes
    /// that group's mixer and flag, and the other method then reuses it. GetGroup uses
    /// GetMixerAsset, while GetGroupOne uses Mixer. Passing intListCreate as false returns null
    /// instead of creating a group.
    /// </summary>
    private SoundManager2 GetGroup(long gcIndex, bool intListCreate = true)
    {
        if (!_groupDict.ContainsKey(gcIndex))
        {
            if (!intListCreate)
                return null;

            _groupDict.Add(gcIndex, new SoundManager2(_tokenGeneratorInt, Table.GetMixerAsset(), _sourceParent, !IsCurrentGcOwner(gcIndex)));
        }

        return _groupDict[gcIndex];
    }

    public long PlayAlwaysSound(SoundEvent gameSoundIndex)
    {
        if (!IsNotNullInfoClip(gameSoundIndex, out SoundManager.SoundInfo soundInfo))
            return -1;

        return _alwaysPlayGroup.PlayOneShotSound(soundInfo);
    }

    public long PlayAlwaysOneShot(SoundEvent gameSoundIndex)
    {
        if (!IsNotNullInfoClip(gameSoundIndex, out SoundManager.SoundInfo soundInfo))
            return -1;

        return _alwaysPlayGroup.PlayOneShot(soundInfo);
    }

    public void StopAlwaysSound(SoundEvent gameSoundIndex)
    {
        if (!IsNotNullInfoClip(gameSoundIndex, out SoundManager.SoundInfo soundInfo))
            return;

        // The null-conditional call skips the stop if the always-play group was never built.
        _alwaysPlayGroup?.StopOneShot(soundInfo);
    }

    private float NormalizedVolumeToMixerValue(float normalizedVolume)
    {
        // The input is clamped first, so values outside 0 to 1 give -80 or 0. For example, 0.5
        // gives -40.
        normalizedVolume = Mathf.Clamp01(normalizedVolume);
        return Mathf.Lerp(-80f, 0f, normalizedVolume);
    }

    public long PlayInfoDataOne(SoundEvent gameSoundIndex, long gcIndex = GlobalGcIndex)
    {
        if (!IsNotNullInfoClip(gameSoundIndex, out SoundManager.SoundInfo soundInfo))
            return -1;

        return GetGroupOne(gcIndex).PlayOneShotSound(soundInfo);
    }

    public void StopSoundOne(SoundEvent gameSoundIndex, long gcIndex = GlobalGcIndex)
    {
        if (!IsNotNullInfoClip(gameSoundIndex, out SoundManager.SoundInfo soundInfo))
            return;

        // Because creation is disabled, stopping a sound on an index that never played does
        // nothing instead of adding an empty group.
        GetGroupOne(gcIndex, false)?.StopOneShot(soundInfo);
    }

    public void StopSoundOne(SoundEvent gameSoundIndex, long gcIndex, long soundId)
    {
        if (!IsNotNullInfoClip(gameSoundIndex, out SoundManager.SoundInfo soundInfo))
            return;

        GetGroupOne(gcIndex, false)?.StopOneShotAt(soundInfo, soundId);
    }

    private SoundManager2 GetGroupOne(long gcIndex, bool intListCreate = true)
    {
        if (!_groupDict.ContainsKey(gcIndex))
        {
            if (!intListCreate)
                return null;

            _groupDict.Add(gcIndex, new SoundManager2(_tokenGeneratorInt, Table.Mixer, _sourceParent, !IsCurrentGcOne(gcIndex)));
        }

        return _groupDict[gcIndex];
    }

    /// <summary>
    /// This differs from IsCurrentGcOwner only for -1, which returns true here. For the global key,
    /// GetGroupOne therefore passes false where GetGroup passes true.
    /// </summary>
    private bool IsCurrentGcOne(long gcIndex)
    {
        if (AppEnvironment.IsStandaloneBuild())
        {
            return NetworkBridge.IsConnected();
        }

        if (gcIndex == -1)
            return true;

        return gcIndex == Singleton2<TableManager>.Instance.FocusedGCIndex;
    }

    public void SetStopSoundLoopAll(bool mute)
    {
        // The same mute value goes to every stored group. The always-play group is not in the
        // dictionary and keeps playing.
        foreach (var item in _groupDict)
        {
            item.Value.SetMuted(mute);
        }
    }

    public void SetStopSoundLoopSpecific(long gcIndex)
    {
        foreach (var item in _groupDict)
        {
            // Only the global group and the given index stay unmuted. For example, with keys -1, 5
            // and 7 and gcIndex 5, only group 7 is muted.
            item.Value.SetMuted(item.Key != GlobalGcIndex && item.Key != gcIndex);
        }
    }

    public void SetAllSound(bool isOn)
    {
        // This inverts isOn and, unlike SetStopSoundLoopAll, skips null entries.
        foreach (var item in _groupDict)
        {
            if (item.Value != null)
            {
                item.Value.SetMuted(!isOn);
            }
        }
    }

    public void SetAllSoundSpecific(long gcIndex)
    {
        foreach (var item in _groupDict)
        {
            // The rule matches SetStopSoundLoopSpecific: every key other than -1 and gcIndex is
            // muted.
            item.Value.SetMuted(item.Key != GlobalGcIndex && item.Key != gcIndex);
        }
    }
}
