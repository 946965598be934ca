/*
 * Tab-key focus cycling across a set of Unity InputFields, shared as a Singleton2 instance. Fields
 * are registered under integer keys; Tab moves focus to the next field in ascending key order and
 * wraps to the first. The cursor is a position in the sorted value list, not a key, so several
 * registration, removal and cursor methods with different names perform the same steps.
 */
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class InputTabController : Singleton2<InputTabController>, IProgressReceiver, IValidatable
{
    /// <summary>
    /// Sorted by key, so Values.ToList() yields tab order; e.g. keys 0, 5, 10 become positions 0,
    /// 1, 2.
    /// </summary>
    private SortedDictionary<int, InputField> _inputs = new SortedDictionary<int, InputField>();
    /// <summary>
    /// Position of the current field in the sorted values list; -1 means none and blocks Tab
    /// cycling.
    /// </summary>
    private int _tab_index = -1;

    /// <summary>
    /// Replaces any field already under this key; the same field may still sit under other keys
    /// too.
    /// </summary>
    public void RegisterFirstInput(int index, InputField input_field)
    {
        if (_inputs.ContainsKey(index))
            _inputs.Remove(index);

        _inputs.Add(index, input_field);

        // Key 0 is treated as the starting field: the cursor resets to it and it takes focus
        // immediately.
        if (index == 0)
        {
            _tab_index = 0;

            // Select is called only when the field has text; ActivateInputField is called either
            // way.
            if (!string.IsNullOrEmpty(input_field.text))
                input_field.Select();
            input_field.ActivateInputField();
        }
    }

    /// <summary>
    /// Removes every entry holding this field, whatever its key; ToList copies the matches first so
    /// the dictionary is not changed while being enumerated.
    /// </summary>
    public void UnregisterInput(InputField input_field)
    {
        foreach (var pair in _inputs.Where(ref_ => ref_.Value == input_field).ToList())
            _inputs.Remove(pair.Key);

        // Only an empty set resets the cursor; otherwise _tab_index keeps its old position.
        if (_inputs.Count == 0)
            _tab_index = -1;
    }

    public void SetProgress(float delta_time)
    {
        // Nothing happens unless Tab was pressed down in this call.
        if (Input.GetKeyDown(KeyCode.Tab))
        {
            List<InputField> list = _inputs.Values.ToList();
            // Advances only when the cursor is in range and its field currently has focus, so Tab
            // typed in an untracked field is ignored.
            if (_tab_index >= 0 && _tab_index < list.Count && list[_tab_index].isFocused)
            {
                List<InputField> input_list = _inputs.Values.ToList();

                // Wraps around: with three fields, position 2 goes to 3, which is reset to 0.
                _tab_index++;
                if (_tab_index >= input_list.Count)
                    _tab_index = 0;


                if (!string.IsNullOrEmpty(input_list[_tab_index].text))
                    input_list[_tab_index].Select();
                input_list[_tab_index].ActivateInputField();
            }
        }
    }


    /// <summary>
    /// Does the same as RegisterFirstInput.
    /// </summary>
    public void AddFirstInput(int index, InputField input_field)
    {
        if (_inputs.ContainsKey(index))
            _inputs.Remove(index);

        _inputs.Add(index, input_field);

        if (index == 0)
        {
            _tab_index = 0;

            if (!string.IsNullOrEmpty(input_field.text))
                input_field.Select();
            input_field.ActivateInputField();
        }
    }

    /// <summary>
    /// Does the same as UnregisterInput.
    /// </summary>
    public void DetachInput(InputField input_field)
    {
        foreach (var pair in _inputs.Where(ref_ => ref_.Value == input_field).ToList())
            _inputs.Remove(pair.Key);

        if (_inputs.Count == 0)
            _tab_index = -1;
    }

    /// <summary>
    /// Does the same as RegisterFirstInput.
    /// </summary>
    public void EnrollPrimaryInput(int index, InputField input_field)
    {
        if (_inputs.ContainsKey(index))
            _inputs.Remove(index);

        _inputs.Add(index, input_field);

        if (index == 0)
        {
            _tab_index = 0;

            if (!string.IsNullOrEmpty(input_field.text))
                input_field.Select();
            input_field.ActivateInputField();
        }
    }

    /// <summary>
    /// Does the same as UnregisterInput.
    /// </summary>
    public void ClearInputSlot(InputField input_field)
    {
        foreach (var pair in _inputs.Where(ref_ => ref_.Value == input_field).ToList())
            _inputs.Remove(pair.Key);

        if (_inputs.Count == 0)
            _tab_index = -1;
    }

    /// <summary>
    /// Does the same as UnregisterInput.
    /// </summary>
    public void ForgetInput(InputField input_field)
    {
        foreach (var pair in _inputs.Where(ref_ => ref_.Value == input_field).ToList())
            _inputs.Remove(pair.Key);

        if (_inputs.Count == 0)
            _tab_index = -1;
    }

    /// <summary>
    /// Does the same as UnregisterInput.
    /// </summary>
    public void RemoveInputEntry(InputField input_field)
    {
        foreach (var pair in _inputs.Where(ref_ => ref_.Value == input_field).ToList())
            _inputs.Remove(pair.Key);

        if (_inputs.Count == 0)
            _tab_index = -1;
    }

    /// <summary>
    /// Does the same as UnregisterInput.
    /// </summary>
    public void EraseInput(InputField input_field)
    {
        foreach (var pair in _inputs.Where(ref_ => ref_.Value == input_field).ToList())
            _inputs.Remove(pair.Key);

        if (_inputs.Count == 0)
            _tab_index = -1;
    }

    /// <summary>
    /// Moves the cursor to the field's position in key order; an unregistered field gives -1, which
    /// stops Tab cycling until the cursor is set again.
    /// </summary>
    public void UpdateTabIndex(InputField input_field)
    {
        var inputArray = _inputs.Values.ToList();
        _tab_index = inputArray.FindIndex(x => x == input_field);
    }

    /// <summary>
    /// Does the same as UpdateTabIndex.
    /// </summary>
    public void SetTabIndexFromField(InputField input_field)
    {
        var inputArray = _inputs.Values.ToList();
        _tab_index = inputArray.FindIndex(x => x == input_field);
    }

    /// <summary>
    /// Does the same as UpdateTabIndex.
    /// </summary>
    public void RefreshTabIndex(InputField input_field)
    {
        var inputArray = _inputs.Values.ToList();
        _tab_index = inputArray.FindIndex(x => x == input_field);
    }

    /// <summary>
    /// Does the same as UpdateTabIndex; it assigns the cursor rather than returning it.
    /// </summary>
    public void FindTabIndex(InputField input_field)
    {
        var inputArray = _inputs.Values.ToList();
        _tab_index = inputArray.FindIndex(x => x == input_field);
    }
}
