/*
 * Keeps an ordered list of ChoiceOption entries, each built by AddAct with its list position as
 * its index, and finds entries by log code, SubCode1 and first option. FindWinInfo maps a win_info
 * entry to the matching win_info_lo entry.
 */
using System.Collections.Generic;
using System.Linq;

public class ActionCollection
{
	private List<ChoiceOption> _acts = new List<ChoiceOption>();

	public int Count => _acts.Count;

	public ChoiceOption this[int index] => _acts[index];

	/// <summary>
	/// All, GetActs and GetActList return the live list itself, so changes made through them change
	/// this collection.
	/// </summary>
	public List<ChoiceOption> All => _acts;

	public List<ChoiceOption> GetActs()
	{
		return _acts;
	}

	public void ClearActs()
	{
		_acts.Clear();
	}

	public void AddAct(PokerMessages.P_Hnd_Hst_Data._s_data data, params string[] options)
	{
		// The index given is the count before adding, so entries get 0, 1, 2 in insertion order,
		// and numbering restarts at 0 after ClearActs.
		_acts.Add(new ChoiceOption(_acts.Count, data, options));
	}

	public int ActCount()
	{
		return _acts.Count;
	}

	public bool ContainsAct(ChoiceOption act)
	{
		// Options[0] is read on both sides, so each compared entry needs at least one option.
		return _acts.Any((ChoiceOption x) => x.HandData.logCode == PokerMessageType.win_info && object.Equals(x.HandData.SubCode1, act.HandData.SubCode1) && object.Equals(x.Options[0], act.Options[0]));
	}

	public bool HasMatchingAct(ChoiceOption act)
	{
		return _acts.Any((ChoiceOption x) => x.HandData.logCode == PokerMessageType.win_info && object.Equals(x.HandData.SubCode1, act.HandData.SubCode1) && object.Equals(x.Options[0], act.Options[0]));
	}

	public ChoiceOption FindWinInfo(ChoiceOption act)
	{
		if (act.HandData.logCode != PokerMessageType.win_info)
		{
			return null;
		}
		// First throws when no win_info_lo entry matches, so HasWinInfoLo can be checked before
		// this call.
		return _acts.First((ChoiceOption x) => x.HandData.logCode == PokerMessageType.win_info_lo && object.Equals(x.HandData.SubCode1, act.HandData.SubCode1) && object.Equals(x.Options[0], act.Options[0]));
	}

	public List<ChoiceOption> GetActList()
	{
		return _acts;
	}

	public ChoiceOption GetActAt(int index)
	{
		return _acts[index];
	}

	public bool HasWinInfoLo(ChoiceOption act)
	{
		return _acts.Any((ChoiceOption x) => x.HandData.logCode == PokerMessageType.win_info_lo && object.Equals(x.HandData.SubCode1, act.HandData.SubCode1) && object.Equals(x.Options[0], act.Options[0]));
	}
}
