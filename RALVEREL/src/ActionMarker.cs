/// <summary>
/// Holds a single boolean mark that starts false. Every Mark* method sets it, ClearMark and
/// UnmarkFlag reset it, and IsMarked, IsSet, HasMark, IsFlagged and Marked all read the same field.
/// </summary>
public class ActionMarker
{
  private bool _flag;

  public void MarkSet() => this._flag = true;

  public void MarkSetAlt() => this._flag = true;

  public void ClearMark() => this._flag = false;

  public void MarkSetWait() => this._flag = true;

  public ActionMarker() => this._flag = false;

  public bool IsMarked() => this._flag;

  public void UnmarkFlag() => this._flag = false;

  public void MarkSetNext() => this._flag = true;

  public bool IsSet() => this._flag;

  public void MarkSetLast() => this._flag = true;

  public bool HasMark() => this._flag;

  public bool IsFlagged() => this._flag;

  public bool Marked => this._flag;
}
