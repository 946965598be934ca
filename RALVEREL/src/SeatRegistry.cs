/*
 * Holds player seat states keyed by an int seat key, plus a cache of label records keyed by user
 * number. ApplyLabels, SetLabelNum and SetNoteExists copy label number and note flag onto the
 * UserInfo of each seated player whose number matches, skipping seats with no Seat or UserInfo.
 * RequestMissingNotes asks the network for labels of seated users not yet cached. Clear empties
 * only the seats, so cached labels carry over to later seatings.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class SeatRegistry
{
    /// <summary>
    /// Seat key to seat state. AddSeat and RegisterSeat use Dictionary.Add, which throws on a
    /// duplicate key.
    /// </summary>
    private Dictionary<int, PlayerSeatState> _dict = new Dictionary<int, PlayerSeatState>();

    /// <summary>
    /// Label cache by user number; Clear does not touch it.
    /// </summary>
    private Dictionary<long, ClubPackets.P_Profile_Player_Label> _labelNotes =
        new Dictionary<long, ClubPackets.P_Profile_Player_Label>();

    public void AddSeat(int key, PlayerSeatState value)
    {
        _dict.Add(key, value);
    }

    public void ApplyLabels(System.Collections.Generic.List<ClubPackets.P_Profile_Player_Label> data)
    {
        foreach (ClubPackets.P_Profile_Player_Label labelNote in data)
            DictionaryExtensions.AddOrUpdate(_labelNotes, labelNote.user_no, labelNote);

        // Walks every seat, not only users in data, so labels cached earlier are reapplied too.
        foreach (var player in Values)
        {
            if (player.Seat == null || player.Seat.UserInfo == null)
                continue;
            if (!_labelNotes.TryGetValue(player.Seat.UserInfo.No, out var note))
                continue;
            player.Seat.UserInfo.LabelNum = note.label_num;
            player.Seat.UserInfo.NoteExists = note.is_exist_note;
        }
    }

    public bool ContainsSeat(int key)
    {
        return _dict.ContainsKey(key);
    }
    
    public void SetNoteExists(long userNo, bool isExists)
    {
        // Unknown users are ignored, so a flag change cannot create a cache entry.
        if (!_labelNotes.TryGetValue(userNo, out var note))
            return;
        note.is_exist_note = isExists;

        foreach (var player in Values)
        {
            if (player.Seat == null || player.Seat.UserInfo == null)
                continue;
            if (player.Seat.UserInfo.No != userNo)
                continue;
            player.Seat.UserInfo.LabelNum = note.label_num;
            player.Seat.UserInfo.NoteExists = note.is_exist_note;
        }
    }


    public bool TryGetSeat(int key, out PlayerSeatState value)
    {
        return _dict.TryGetValue(key, out value);
    }


    public System.Collections.Generic.Dictionary<int, PlayerSeatState>.ValueCollection Values
    {
        get { return _dict.Values; }
    }


    public PlayerSeatState this[int key]
    {
        // A missing key gives null instead of throwing.
        get { return !_dict.ContainsKey(key) ? null : _dict[key]; }
        set
        {
            // The setter only replaces existing seats; it never adds one.
            if (!_dict.ContainsKey(key))
                return;
            _dict[key] = value;
        }
    }


    public void SetLabelNum(long userNo, byte labelNum)
    {
        // Same pattern as SetNoteExists: only cached users are updated, then their seats are
        // refreshed.
        if (!_labelNotes.TryGetValue(userNo, out var note))
            return;
        note.label_num = labelNum;

        foreach (var player in Values)
        {
            if (player.Seat == null || player.Seat.UserInfo == null)
                continue;
            if (player.Seat.UserInfo.No != userNo)
                continue;
            player.Seat.UserInfo.LabelNum = note.label_num;
            player.Seat.UserInfo.NoteExists = note.is_exist_note;
        }
    }

    /// <summary>
    /// Labels survive, so re-seated users are already cached and RequestMissingNotes skips them.
    /// </summary>
    public void Clear()
    {
        _dict.Clear();
    }

    public PlayerSeatState GetSeat(int key)
    {
        if (!_dict.ContainsKey(key))
            return null;
        return _dict[key];
    }


    public bool TryGetOtherinfo(long userNo, out ClubPackets.P_Profile_Player_Label labelNote)
    {
        return _labelNotes.TryGetValue(userNo, out labelNote);
    }

    /// <summary>
    /// Same live collection as Values.
    /// </summary>
    public System.Collections.Generic.Dictionary<int, PlayerSeatState>.ValueCollection GetValueCollection()
    {
        return _dict.Values;
    }

    public void RequestMissingNotes(long requestNo)
    {
        List<long> list = new List<long>();
        
        foreach (var player in Values)
        {
            if (player.Seat != null && player.Seat.UserInfo != null)
            {
                if(!_labelNotes.ContainsKey(player.Seat.UserInfo.No))
                    list.Add(player.Seat.UserInfo.No);
            }
        }

        // Removes duplicates, for example when user 7 is found at seats 1 and 3, so the request
        // lists 7 once.
        list = list.Distinct().ToList();
        
        // With no seats, or every seated user cached, no request is sent.
        if (list.Count>0)
        {
            NetworkHub.Sender.GetProfilePlayerLabel(requestNo,list);
        }
    }

    /// <summary>
    /// Identical to AddSeat and also throws on a duplicate key.
    /// </summary>
    public void RegisterSeat(int key, PlayerSeatState value)
    {
        _dict.Add(key, value);
    }
}
