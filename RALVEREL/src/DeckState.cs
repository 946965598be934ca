/*
 * Holds a deck's three card slots, three rabbit slots and counters. Four reset methods clear the
 * slots to empty strings and set Count, DuplicatedCount and IsDouble to fixed values.
 */
using RALVEREL;

public class DeckState {
    public string[] Cards		= new string[3];
    public string[] Rabbits		= new string[3];

    public int 		Count;
    public int 		DuplicatedCount;
    public bool		IsDouble;

	/// <summary>
	/// Clears every slot, sets both counters to 1 and marks the deck as doubled.
	/// </summary>
	public void ResetOnesDoubledFromZero() {
		this.Count = 1;
		this.DuplicatedCount = 1;
		for (int i = 0; i < this.Cards.Length; i++) {
			this.Cards [i] = string.Empty;
		}
		for (int j = 0; j < this.Rabbits.Length; j++) {
			this.Rabbits [j] = string.Empty;
		}
		this.IsDouble = true;
	}

	public void ResetZeroNoDupFromZero() {
		this.Count = 0;
		this.DuplicatedCount = 0;
		for (int i = 0; i < this.Cards.Length; i++) {
			this.Cards [i] = string.Empty;
		}
		for (int j = 0; j < this.Rabbits.Length; j++) {
			this.Rabbits [j] = string.Empty;
		}
		this.IsDouble = false;
	}

	/// <summary>
	/// Both loops start at index 1, so slot 0 of Cards and of Rabbits keeps its current value. Only
	/// slots 1 and 2 are cleared.
	/// </summary>
	public void ResetOnesNoDupFromOne() {
		this.Count = 1;
		this.DuplicatedCount = 0;
		for (int i = 1; i < this.Cards.Length; i++) {
			this.Cards [i] = string.Empty;
		}
		for (int j = 1; j < this.Rabbits.Length; j++) {
			this.Rabbits [j] = string.Empty;
		}
		this.IsDouble = false;
	}

	/// <summary>
	/// Leaves exactly the same state as ResetZeroNoDupFromZero: zero counters, all slots empty, not
	/// doubled.
	/// </summary>
	public void ResetZeroNoDupPlainFromZero() {
		this.Count = 0;
		this.DuplicatedCount = 0;
		for (int i = 0; i < this.Cards.Length; i++) {
			this.Cards [i] = string.Empty;
		}
		for (int j = 0; j < this.Rabbits.Length; j++) {
			this.Rabbits [j] = string.Empty;
		}
		this.IsDouble = false;
	}
}
