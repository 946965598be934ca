/*
 * Shows one betting action row in the in-game hand history. It chooses between a row for the local
 * player and a row for other players, both held in the inherited _holder. SetItem and each
 * numbered variant run the same steps in the same order. First they toggle the two rows so that
 * exactly one matches isMine. Then they pass the two strings to the chosen row's action component
 * and call SyncParentHeight on that row. The variants differ only in how they spell !isMine, and
 * they give the same result for either input.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

namespace RALVEREL{
/// <summary>
/// Relies on the inherited _holder for the two rows and on the inherited SyncParentHeight; this
/// class defines neither.
/// </summary>
public class InGameHandHistoryItemAction : InGameHandHistoryPlayerItem
{
  public void SetItem(bool isMine, string betting_text, string input_text )
  {
    // SetActive runs only when a row's state differs, so a row already in the right state is left
    // untouched. With isMine=true, the other row ends inactive and the mine row active.
    if( _holder._other_obj.activeSelf != (!isMine) ) _holder._other_obj.SetActive( !isMine );
    if( _holder._mine_obj.activeSelf != (isMine) ) _holder._mine_obj.SetActive( isMine );

    // Reads the row that was just made active, so the text and the height sync below always target
    // the visible one.
    GameObject holder = isMine ? _holder._mine_obj : _holder._other_obj;

    // A row without the action component is tolerated: the text step is skipped, but the height
    // sync still runs.
    InGame_Hand_History_action_item _historyActionItem = holder.GetComponent<InGame_Hand_History_action_item>();
    if( null != _historyActionItem )
    {
      _historyActionItem.ShowInfo( betting_text, input_text );
    }
		// Runs after ShowInfo, so SyncParentHeight gets the row with its new text already in
		// place.
		SyncParentHeight(holder);
  }
  /// <summary>
  /// As in SetItem, the other-player row is set to !isMine, written here as isMine==test.
  /// </summary>
  public void SetItemVariant02(bool isMine, string betting_text, string input_text )
  {
    // test stays false, so isMine==test always equals !isMine; for example, isMine=true gives
    // true==false, which is false.
    bool test = false;
    if( _holder._other_obj.activeSelf != (!isMine) ) _holder._other_obj.SetActive( isMine==test );
    if( _holder._mine_obj.activeSelf != (isMine) ) _holder._mine_obj.SetActive( isMine );

    GameObject holder = isMine ? _holder._mine_obj : _holder._other_obj;

    InGame_Hand_History_action_item _historyActionItem = holder.GetComponent<InGame_Hand_History_action_item>();
    if( null != _historyActionItem )
    {
      _historyActionItem.ShowInfo( betting_text, input_text );
    }
		SyncParentHeight(holder);
  }
  /// <summary>
  /// Same statements as SetItem, line for line, with no test local.
  /// </summary>
  public void SetItemVariant03(bool isMine, string betting_text, string input_text )
  {

    if( _holder._other_obj.activeSelf != (!isMine) ) _holder._other_obj.SetActive( !isMine );
    if( _holder._mine_obj.activeSelf != (isMine) ) _holder._mine_obj.SetActive( isMine );

    GameObject holder = isMine ? _holder._mine_obj : _holder._other_obj;

    InGame_Hand_History_action_item _historyActionItem = holder.GetComponent<InGame_Hand_History_action_item>();
    if( null != _historyActionItem )
    {
      _historyActionItem.ShowInfo( betting_text, input_text );
    }
		SyncParentHeight(holder);
  }


  /// <summary>
  /// The other-player row is written only when its state differs from !isMine; the text goes through
  /// UpdateAction.
  /// </summary>
  public void SetItemVariant04(bool isMine, string betting_text, string input_text )
  {
    // With test false, isMine=false makes isMine==test true. An inactive other row is then
    // compared against true and set to !false, which is also true.
    bool test = false;
    if( _holder._other_obj.activeSelf != (isMine==test) ) _holder._other_obj.SetActive( !isMine );
    if( _holder._mine_obj.activeSelf != (isMine) ) _holder._mine_obj.SetActive( isMine );

    GameObject holder = isMine ? _holder._mine_obj : _holder._other_obj;

    InGame_Hand_History_action_item _historyActionItem = holder.GetComponent<InGame_Hand_History_action_item>();
    if( null != _historyActionItem )
    {
      _historyActionItem.ShowInfo( betting_text, input_text );
    }
		SyncParentHeight(holder);
  }
  public void SetItemVariant05(bool isMine, string betting_text, string input_text )
  {
    // Identical to SetItemVariant04: the comparison is spelled isMine==test and the assignment
    // !isMine, and with test false the two spellings agree.
    bool test = false;
    if( _holder._other_obj.activeSelf != (isMine==test) ) _holder._other_obj.SetActive( !isMine );
    if( _holder._mine_obj.activeSelf != (isMine) ) _holder._mine_obj.SetActive( isMine );

    GameObject holder = isMine ? _holder._mine_obj : _holder._other_obj;

    InGame_Hand_History_action_item _historyActionItem = holder.GetComponent<InGame_Hand_History_action_item>();
    if( null != _historyActionItem )
    {
      _historyActionItem.ShowInfo( betting_text, input_text );
    }
		SyncParentHeight(holder);
  }
  public void SetItemVariant06(bool isMine, string betting_text, string input_text )
  {
    // Same body as SetItemVariant04 and 05. For isMine=true, the other row is compared with false
    // and switched off only if it is active.
    bool test = false;
    if( _holder._other_obj.activeSelf != (isMine==test) ) _holder._other_obj.SetActive( !isMine );
    if( _holder._mine_obj.activeSelf != (isMine) ) _holder._mine_obj.SetActive( isMine );

    GameObject holder = isMine ? _holder._mine_obj : _holder._other_obj;

    InGame_Hand_History_action_item _historyActionItem = holder.GetComponent<InGame_Hand_History_action_item>();
    if( null != _historyActionItem )
    {
      _historyActionItem.ShowInfo( betting_text, input_text );
    }
		SyncParentHeight(holder);
  }
  /// <summary>
  /// The other-player row is compared with and set to !isMine; the text goes through ShowInfo.
  /// </summary>
  public void SetItemVariant07(bool isMine, string betting_text, string input_text )
  {
    // Both uses of isMine==test on the next line read as !isMine because test stays false, so
    // isMine=false shows the other row.
    bool test = false;
    if( _holder._other_obj.activeSelf != (isMine==test) ) _holder._other_obj.SetActive( isMine==test );
    if( _holder._mine_obj.activeSelf != (isMine) ) _holder._mine_obj.SetActive( isMine );

    GameObject holder = isMine ? _holder._mine_obj : _holder._other_obj;

    InGame_Hand_History_action_item _historyActionItem = holder.GetComponent<InGame_Hand_History_action_item>();
    if( null != _historyActionItem )
    {
      _historyActionItem.ShowInfo( betting_text, input_text );
    }
		SyncParentHeight(holder);
  }


  public void SetItemVariant08(bool isMine, string betting_text, string input_text )
  {
    // The body matches SetItemVariant07 statement for statement.
    bool test = false;
    if( _holder._other_obj.activeSelf != (isMine==test) ) _holder._other_obj.SetActive( isMine==test );
    if( _holder._mine_obj.activeSelf != (isMine) ) _holder._mine_obj.SetActive( isMine );

    GameObject holder = isMine ? _holder._mine_obj : _holder._other_obj;

    InGame_Hand_History_action_item _historyActionItem = holder.GetComponent<InGame_Hand_History_action_item>();
    if( null != _historyActionItem )
    {
      _historyActionItem.ShowInfo( betting_text, input_text );
    }
		SyncParentHeight(holder);
  }
  public void SetItemVariant09(bool isMine, string betting_text, string input_text )
  {
    // Follows the SetItemVariant04 pattern and gives the same result as SetItem for either value
    // of isMine.
    bool test = false;
    if( _holder._other_obj.activeSelf != (isMine==test) ) _holder._other_obj.SetActive( !isMine );
    if( _holder._mine_obj.activeSelf != (isMine) ) _holder._mine_obj.SetActive( isMine );

    GameObject holder = isMine ? _holder._mine_obj : _holder._other_obj;

    InGame_Hand_History_action_item _historyActionItem = holder.GetComponent<InGame_Hand_History_action_item>();
    if( null != _historyActionItem )
    {
      _historyActionItem.ShowInfo( betting_text, input_text );
    }
		SyncParentHeight(holder);
  }
  public void SetItemVariant10(bool isMine, string betting_text, string input_text )
  {
    // Same as SetItemVariant07 and 08: isMine==test appears on both sides of the other-row toggle.
    bool test = false;
    if( _holder._other_obj.activeSelf != (isMine==test) ) _holder._other_obj.SetActive( isMine==test );
    if( _holder._mine_obj.activeSelf != (isMine) ) _holder._mine_obj.SetActive( isMine );

    GameObject holder = isMine ? _holder._mine_obj : _holder._other_obj;

    InGame_Hand_History_action_item _historyActionItem = holder.GetComponent<InGame_Hand_History_action_item>();
    if( null != _historyActionItem )
    {
      _historyActionItem.ShowInfo( betting_text, input_text );
    }
		SyncParentHeight(holder);
  }
  public void SetItemVariant11(bool isMine, string betting_text, string input_text )
  {
    // Same as SetItemVariant02: compare with !isMine, assign isMine==test. For isMine=true, the
    // other row is set to true==false, which is false.
    bool test = false;
    if( _holder._other_obj.activeSelf != (!isMine) ) _holder._other_obj.SetActive( isMine==test );
    if( _holder._mine_obj.activeSelf != (isMine) ) _holder._mine_obj.SetActive( isMine );

    GameObject holder = isMine ? _holder._mine_obj : _holder._other_obj;

    InGame_Hand_History_action_item _historyActionItem = holder.GetComponent<InGame_Hand_History_action_item>();
    if( null != _historyActionItem )
    {
      _historyActionItem.ShowInfo( betting_text, input_text );
    }
		SyncParentHeight(holder);
  }
  public void SetItemVariant12(bool isMine, string betting_text, string input_text )
  {
    // Repeats the SetItemVariant04 form of the other-row toggle.
    bool test = false;
    if( _holder._other_obj.activeSelf != (isMine==test) ) _holder._other_obj.SetActive( !isMine );
    if( _holder._mine_obj.activeSelf != (isMine) ) _holder._mine_obj.SetActive( isMine );

    GameObject holder = isMine ? _holder._mine_obj : _holder._other_obj;

    InGame_Hand_History_action_item _historyActionItem = holder.GetComponent<InGame_Hand_History_action_item>();
    if( null != _historyActionItem )
    {
      _historyActionItem.ShowInfo( betting_text, input_text );
    }
		SyncParentHeight(holder);
  }
  public void SetItemVariant13(bool isMine, string betting_text, string input_text )
  {
    // Repeats the SetItemVariant02 form; isMine=false makes the other row active and leaves the
    // mine row inactive.
    bool test = false;
    if( _holder._other_obj.activeSelf != (!isMine) ) _holder._other_obj.SetActive( isMine==test );
    if( _holder._mine_obj.activeSelf != (isMine) ) _holder._mine_obj.SetActive( isMine );

    GameObject holder = isMine ? _holder._mine_obj : _holder._other_obj;

    InGame_Hand_History_action_item _historyActionItem = holder.GetComponent<InGame_Hand_History_action_item>();
    if( null != _historyActionItem )
    {
      _historyActionItem.ShowInfo( betting_text, input_text );
    }
		SyncParentHeight(holder);
  }
  public void SetItemVariant14(bool isMine, string betting_text, string input_text )
  {
    // Another copy of the SetItemVariant02 form; the text and height steps match SetItem.
    bool test = false;
    if( _holder._other_obj.activeSelf != (!isMine) ) _holder._other_obj.SetActive( isMine==test );
    if( _holder._mine_obj.activeSelf != (isMine) ) _holder._mine_obj.SetActive( isMine );

    GameObject holder = isMine ? _holder._mine_obj : _holder._other_obj;

    InGame_Hand_History_action_item _historyActionItem = holder.GetComponent<InGame_Hand_History_action_item>();
    if( null != _historyActionItem )
    {
      _historyActionItem.ShowInfo( betting_text, input_text );
    }
		SyncParentHeight(holder);
  }
  public void SetItemVariant15(bool isMine, string betting_text, string input_text )
  {
    // Uses the SetItemVariant07 form; because test is false, the result equals SetItem in every
    // case.
    bool test = false;
    if( _holder._other_obj.activeSelf != (isMine==test) ) _holder._other_obj.SetActive( isMine==test );
    if( _holder._mine_obj.activeSelf != (isMine) ) _holder._mine_obj.SetActive( isMine );

    GameObject holder = isMine ? _holder._mine_obj : _holder._other_obj;

    InGame_Hand_History_action_item _historyActionItem = holder.GetComponent<InGame_Hand_History_action_item>();
    if( null != _historyActionItem )
    {
      _historyActionItem.ShowInfo( betting_text, input_text );
    }
		SyncParentHeight(holder);
  }
  public void SetItemVariant16(bool isMine, string betting_text, string input_text )
  {
    // Uses the SetItemVariant02 form again.
    bool test = false;
    if( _holder._other_obj.activeSelf != (!isMine) ) _holder._other_obj.SetActive( isMine==test );
    if( _holder._mine_obj.activeSelf != (isMine) ) _holder._mine_obj.SetActive( isMine );

    GameObject holder = isMine ? _holder._mine_obj : _holder._other_obj;

    InGame_Hand_History_action_item _historyActionItem = holder.GetComponent<InGame_Hand_History_action_item>();
    if( null != _historyActionItem )
    {
      _historyActionItem.ShowInfo( betting_text, input_text );
    }
		SyncParentHeight(holder);
  }
  public void SetItemVariant17(bool isMine, string betting_text, string input_text )
  {
    // Last copy of the SetItemVariant07 form; like every variant, it leaves exactly one row active
    // and fills that row.
    bool test = false;
    if( _holder._other_obj.activeSelf != (isMine==test) ) _holder._other_obj.SetActive( isMine==test );
    if( _holder._mine_obj.activeSelf != (isMine) ) _holder._mine_obj.SetActive( isMine );

    GameObject holder = isMine ? _holder._mine_obj : _holder._other_obj;

    InGame_Hand_History_action_item _historyActionItem = holder.GetComponent<InGame_Hand_History_action_item>();
    if( null != _historyActionItem )
    {
      _historyActionItem.ShowInfo( betting_text, input_text );
    }
		SyncParentHeight(holder);
  }
}
}
